// Stand-in for the CAD program's API (namespace Inventor): a document's appearance assets, colours
// and the appearance override of assembly occurrences, on the document's XML. It is not the CAD
// program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public enum AssetTypeEnum { kAssetTypeAppearance = 99073, kAssetTypeMaterial = 99074, kAssetTypePhysicalProperties = 99075, kAssetTypeUnknown = 99076 }

    public enum AppearanceSourceTypeEnum { kPartAppearance = 100353, kMaterialAppearance = 100354, kOverrideAppearance = 100355, kAssemblyAppearance = 100356 }

    public partial class Document
    {
        /// <summary>The document's own assets: &lt;Assets&gt;&lt;Asset type name displayName category color="r,g,b"/&gt;.</summary>
        public Assets Assets => XmlView.Of(Xml.Child("Assets"), e => new Assets(e));

        public AssetsEnumerator AppearanceAssets => new AssetsEnumerator(Assets.Where(a => a.AssetType == AssetTypeEnum.kAssetTypeAppearance));
    }

    public partial class Assets : ElementList<Asset>
    {
        internal Assets(XElement parent) : base(parent, "Asset", e => new Asset(e)) { }

        public Asset Add(AssetTypeEnum AssetType, string CategoryName, string Name = null, string DisplayName = null)
        {
            if (Name != null && this.Any(a => a.Name == Name)) throw new ArgumentException($"Asset '{Name}' exists.");
            // Any type other than appearance or material is stored as "other" and reads back as
            // kAssetTypeUnknown, so an asset added as physical properties loses its type in this
            // stub; the host reports the type it was created with.
            var type = AssetType == AssetTypeEnum.kAssetTypeAppearance ? "appearance" : AssetType == AssetTypeEnum.kAssetTypeMaterial ? "material" : "other";
            var asset = AddElement(new XElement("Asset", new XAttribute("type", type), new XAttribute("name", Name ?? Guid.NewGuid().ToString()),
                new XAttribute("displayName", DisplayName ?? Name ?? ""), new XAttribute("category", CategoryName ?? ""), new XAttribute("color", "128,128,128")));
            asset.MarkDirty();
            return asset;
        }
    }

    /// <summary>Assets by name; a missing name throws, as in the host.</summary>
    public partial class AssetsEnumerator : ObjectList<Asset>
    {
        internal AssetsEnumerator(IEnumerable<Asset> assets) { Items.AddRange(assets); }

        [System.Runtime.CompilerServices.IndexerName("Entry")]
        public Asset this[string name] => Items.FirstOrDefault(a => a.Name == name) ?? throw new ArgumentException($"No asset '{name}'.");
    }

    public partial class Asset
    {
        internal readonly XElement X;

        internal Asset(XElement x) { X = x; }

        public string Name => X.Attr("name");
        public string DisplayName => X.Attr("displayName");
        public string CategoryName => X.Attr("category");

        public AssetTypeEnum AssetType =>
            X.Attr("type") == "appearance" ? AssetTypeEnum.kAssetTypeAppearance : X.Attr("type") == "material" ? AssetTypeEnum.kAssetTypeMaterial : AssetTypeEnum.kAssetTypeUnknown;

        /// <summary>Used when an occurrence of the document shows it.</summary>
        public bool IsUsed => X.AncestorsAndSelf().Last().Descendants("Occurrence").Any(o => o.Attr("appearance") == Name);

        /// <summary>The asset's values by name: the stand-in keeps the colour ("generic_diffuse").</summary>
        [System.Runtime.CompilerServices.IndexerName("Entry")]
        public AssetValue this[object index] =>
            index as string == "generic_diffuse" ? new ColorAssetValue(this) : throw new ArgumentException($"No value '{index}' in asset '{Name}'.");

        /// <summary>
        /// As with the indexer, only the name generic_diffuse gives a value here, and any other
        /// name or a numeric position throws. The host's asset holds many named values and can also
        /// be read by index.
        /// </summary>
        public AssetValue Item(object index) => this[index];

        public void Delete()
        {
            if (IsUsed) throw new InvalidOperationException($"Asset '{Name}' is in use.");
            MarkDirty();
            X.Remove();
        }

        internal void MarkDirty() => X.MarkDirty();

        public override string ToString() => Name;
    }

    public partial class AssetValue
    {
        protected readonly Asset Asset;

        internal AssetValue(Asset asset, string name)
        {
            Asset = asset;
            Name = name;
        }

        public string Name { get; }
    }

    public partial class ColorAssetValue : AssetValue
    {
        internal ColorAssetValue(Asset asset) : base(asset, "generic_diffuse") { }

        public Color Value
        {
            get
            {
                var rgb = Asset.X.Attr("color", "0,0,0").Split(',').Select(v => byte.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                return new Color(rgb[0], rgb[1], rgb[2]);
            }
            set
            {
                Asset.X.SetAttr("color", $"{value.Red},{value.Green},{value.Blue}");
                Asset.MarkDirty();
            }
        }
    }

    public partial class Color
    {
        internal Color(byte red, byte green, byte blue, double opacity = 1)
        {
            Red = red;
            Green = green;
            Blue = blue;
            Opacity = opacity;
        }

        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }
        public double Opacity { get; set; }
    }

    public partial class TransientObjects
    {
        public Color CreateColor(int Red, int Green, int Blue, double Opacity = 1) => new Color((byte)Red, (byte)Green, (byte)Blue, Opacity);
    }

    /// <summary>An occurrence's appearance override is the asset named by its appearance attribute.</summary>
    public partial class ComponentOccurrence
    {
        public Asset Appearance
        {
            get
            {
                var name = X.Attr("appearance");
                return name == null ? null : Owner.AppearanceAssets.FirstOrDefault(a => a.Name == name);
            }
            set
            {
                X.SetAttr("appearance", value.Name);
                Owner.MarkDirty();
            }
        }

        /// <summary>Set to the part's (or the material's) appearance, the override goes.</summary>
        public AppearanceSourceTypeEnum AppearanceSourceType
        {
            get => X.Attribute("appearance") != null ? AppearanceSourceTypeEnum.kOverrideAppearance : AppearanceSourceTypeEnum.kPartAppearance;
            set
            {
                if (value == AppearanceSourceTypeEnum.kOverrideAppearance || X.Attribute("appearance") == null) return;
                X.SetAttributeValue("appearance", null);
                Owner.MarkDirty();
            }
        }

        public MassProperties MassProperties => Definition.MassProperties;
    }
}
