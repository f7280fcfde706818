// Stand-in for the CAD program's API (namespace Inventor): a drawing's sheets, views, hatch
// regions, curves and general dimensions, as views on the drawing's XML (README, "Documents");
// the highlight set. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Inventor
{
    /// <summary>
    /// Each object here wraps one element of the drawing's XML and is reached from Sheet through
    /// DrawingViews or DrawingDimensions down to a GeneralDimension. Wrappers are built through
    /// XmlView.Of, so asking twice for the same element gives the same object. The text, tolerance
    /// and style of a dimension read and write attributes and child elements of that dimension's
    /// element. At module load, a finder is registered that looks up views and dimensions by name
    /// across every sheet.
    /// </summary>
    public enum ToleranceTypeEnum
    {
        kBasicTolerance = 31233, kDefaultTolerance = 31234, kDeviationTolerance = 31235, kLimitLinearTolerance = 31236,
        kLimitsFitsLinearTolerance = 31237, kLimitsFitsShowSizeTolerance = 31238, kLimitsFitsShowTolerance = 31239,
        kLimitsFitsStackedTolerance = 31240, kLimitsStackedTolerance = 31241, kMaxTolerance = 31242, kMinTolerance = 31243,
        kReferenceTolerance = 31244, kSymmetricTolerance = 31245
    }

    public partial class DrawingDocument
    {
        public HighlightSet CreateHighlightSet() => new HighlightSet();

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterDrawingFinder() => ObjectFinders.Add((document, name) =>
            document is DrawingDocument drawing
                ? drawing.Sheets.SelectMany(s => s.DrawingViews.Cast<object>().Concat(s.DrawingDimensions.GeneralDimensions))
                    .FirstOrDefault(o => o.ToString() == name)
                : null);
    }

    public partial class Sheet
    {
        public DrawingViews DrawingViews => XmlView.Of(X.Child("DrawingViews"), e => new DrawingViews(e));
        public DrawingDimensions DrawingDimensions => XmlView.Of(X.Child("DrawingDimensions"), e => new DrawingDimensions(e));
    }

    public partial class DrawingViews : ElementList<DrawingView>
    {
        internal DrawingViews(XElement parent) : base(parent, "DrawingView", e => new DrawingView(e)) { }
    }

    /// <summary>A view of a model file (its file attribute, relative to the drawing's folder).</summary>
    public partial class DrawingView
    {
        internal readonly XElement X;
        internal DrawingView(XElement x) { X = x; }
        public string Name => X.Attr("name");
        public Sheet Parent => XmlView.Of(X.Parent.Parent, e => new Sheet(e, (DrawingDocument)e.Document.Root.Annotation<Document>()));
        public DrawingViewHatchRegions HatchRegions => XmlView.Of(X.Child("HatchRegions"), e => new DrawingViewHatchRegions(e, this));

        internal Document ModelDocument => Parent.Parent.OpenReferenced(X.Attr("file"));

        /// <summary>The view's curves, or those that show the given occurrence (and what is inside it).</summary>
        public DrawingCurvesEnumerator get_DrawingCurves(object ModelObject = null)
        {
            var path = ModelObject?.ToString();
            return new DrawingCurvesEnumerator(X.Elements("DrawingCurves").Elements("DrawingCurve")
                .Where(c => path == null || c.Attr("occurrence") == path || c.Attr("occurrence", "").StartsWith(path + "/"))
                .Select(c => XmlView.Of(c, e => new DrawingCurve(e))));
        }

        public override string ToString() => Name;
    }

    public partial class DrawingViewHatchRegions : ElementList<DrawingViewHatchRegion>
    {
        internal DrawingViewHatchRegions(XElement parent, DrawingView view) : base(parent, "HatchRegion", e => new DrawingViewHatchRegion(e, view)) { }
    }

    /// <summary>A hatched cut: body names the occurrence path of the cut body in the view's assembly; angle in radians.</summary>
    public partial class DrawingViewHatchRegion
    {
        internal readonly XElement X;
        private readonly DrawingView view;

        internal DrawingViewHatchRegion(XElement x, DrawingView view)
        {
            X = x;
            this.view = view;
        }

        public double Angle { get => X.AttrDouble("angle"); set => X.SetAttr("angle", value); }
        public double Scale { get => X.AttrDouble("scale", 1); set => X.SetAttr("scale", value); }

        public SurfaceBody SurfaceBody =>
            view.ModelDocument is AssemblyDocument assembly
                ? new SurfaceBodyProxy { Name = X.Attr("body"), ContainingOccurrence = ComponentOccurrence.FromPath(assembly, X.Attr("body")) }
                : new SurfaceBody { Name = X.Attr("body") };
    }

    public partial class DrawingCurvesEnumerator : ObjectList<DrawingCurve>
    {
        internal DrawingCurvesEnumerator(System.Collections.Generic.IEnumerable<DrawingCurve> curves) { Items.AddRange(curves); }
    }

    public partial class DrawingCurve
    {
        internal readonly XElement X;
        internal DrawingCurve(XElement x) { X = x; }
        public override string ToString() => X.Attr("name") ?? X.Attr("occurrence");
    }

    /// <summary>What the host highlights on screen; the stand-in writes each item added to stdout.</summary>
    public partial class HighlightSet : ObjectList<object>
    {
        public new void AddItem(object Item)
        {
            Items.Add(Item);
            HostOutput.Write($"[highlight] {Item}");
        }

        public void Clear() => Items.Clear();

        /// <summary>
        /// Delete only empties the list here, whereas in the host it deletes the highlight set
        /// itself, so the object cannot be used afterwards.
        /// </summary>
        public void Delete() => Items.Clear();
    }

    public partial class DrawingDimensions
    {
        private readonly XElement x;
        internal DrawingDimensions(XElement x) { this.x = x; }
        public GeneralDimensions GeneralDimensions => XmlView.Of(x, e => new GeneralDimensions(e));
    }

    public partial class GeneralDimensions : ElementList<GeneralDimension>
    {
        internal GeneralDimensions(XElement parent) : base(parent, "GeneralDimension", GeneralDimension.Create) { }
    }

    /// <summary>
    /// A general dimension: type Linear, Angular, Radius or Diameter; modelValue in database units
    /// (cm); formattedText, hideValue; &lt;Text x y/&gt;, &lt;DimensionLine x1 y1 x2 y2/&gt; and
    /// &lt;Tolerance type upper lower hole shaft/&gt; children.
    /// </summary>
    public partial class GeneralDimension
    {
        internal readonly XElement X;
        internal GeneralDimension(XElement x) { X = x; }

        internal static GeneralDimension Create(XElement x)
        {
            switch (x.Attr("type"))
            {
                case "Angular": return new AngularGeneralDimension(x);
                case "Radius": return new RadiusGeneralDimension(x);
                case "Diameter": return new DiameterGeneralDimension(x);
                default: return new LinearGeneralDimension(x);
            }
        }

        public string Name => X.Attr("name");
        public double ModelValue => X.AttrDouble("modelValue");
        public bool HideValue { get => X.AttrBool("hideValue"); set => X.SetAttr("hideValue", value); }
        public DimensionText Text => XmlView.Of(X, e => new DimensionText(this));
        public DimensionTolerance Tolerance => XmlView.Of(X, e => new DimensionTolerance(e));
        public DimensionStyle Style => new DimensionStyle(X);

        public object DimensionLine =>
            X.Element("DimensionLine") is XElement l
                ? new LineSegment2d { StartPoint = new Point2d { X = l.AttrDouble("x1"), Y = l.AttrDouble("y1") }, EndPoint = new Point2d { X = l.AttrDouble("x2"), Y = l.AttrDouble("y2") } }
                : null;

        /// <summary>Keeps the text's offset from the dimension line and slides it to the line's middle.</summary>
        internal void CenterTextOnLine()
        {
            if (!(DimensionLine is LineSegment2d line)) return;
            var origin = Text.Origin;
            var closest = line.ClosestPoint(origin);
            Text.Origin = new Point2d { X = line.MidPoint.X + origin.X - closest.X, Y = line.MidPoint.Y + origin.Y - closest.Y };
        }

        public override string ToString() => Name;
    }

    public partial class LinearGeneralDimension : GeneralDimension
    {
        internal LinearGeneralDimension(XElement x) : base(x) { }
        public void CenterText() => CenterTextOnLine();
    }

    public partial class AngularGeneralDimension : GeneralDimension
    {
        internal AngularGeneralDimension(XElement x) : base(x) { }
        public void CenterText() => CenterTextOnLine();
    }

    public partial class RadiusGeneralDimension : GeneralDimension
    {
        internal RadiusGeneralDimension(XElement x) : base(x) { }
    }

    public partial class DiameterGeneralDimension : GeneralDimension
    {
        internal DiameterGeneralDimension(XElement x) : base(x) { }
    }

    /// <summary>The dimension's text; Text is what it shows: the formatted text with its value put in and the tags left out.</summary>
    public partial class DimensionText
    {
        private readonly GeneralDimension dimension;
        internal DimensionText(GeneralDimension dimension) { this.dimension = dimension; }

        private XElement X => dimension.X;

        public string FormattedText { get => X.Attr("formattedText", "<DimensionValue/>"); set => X.SetAttr("formattedText", value); }

        public string Text
        {
            get
            {
                var units = dimension.Style.LinearUnits;
                // The host formats the value with the dimension style's precision, while this stub
                // always writes at most three decimals with an invariant decimal point.
                var value = dimension.HideValue ? "" : new UnitsOfMeasure().ConvertUnits(dimension.ModelValue, UnitsTypeEnum.kDatabaseLengthUnits, units).ToString("0.###", CultureInfo.InvariantCulture);
                return Regex.Replace(FormattedText.Replace("<DimensionValue/>", value), "<[^>]*>", "");
            }
        }

        public Point2d Origin
        {
            get => new Point2d { X = X.Element("Text")?.AttrDouble("x") ?? 0, Y = X.Element("Text")?.AttrDouble("y") ?? 0 };
            set
            {
                var text = X.Child("Text");
                text.SetAttr("x", value.X);
                text.SetAttr("y", value.Y);
            }
        }
    }

    /// <summary>The tolerance, values in database units; the default one has no &lt;Tolerance&gt; element.</summary>
    public partial class DimensionTolerance
    {
        private readonly XElement x;
        internal DimensionTolerance(XElement x) { this.x = x; }

        private XElement T => x.Element("Tolerance");

        public ToleranceTypeEnum ToleranceType => T == null ? ToleranceTypeEnum.kDefaultTolerance : (ToleranceTypeEnum)Enum.Parse(typeof(ToleranceTypeEnum), T.Attr("type"));
        public double Upper => T?.AttrDouble("upper") ?? 0;
        public double Lower => T?.AttrDouble("lower") ?? 0;
        public string HoleTolerance => T?.Attr("hole") ?? "";
        public string ShaftTolerance => T?.Attr("shaft") ?? "";

        public void SetToDefault() => T?.Remove();

        public void SetToSymmetric(double Value) => Set(ToleranceTypeEnum.kSymmetricTolerance, new XAttribute("upper", Value), new XAttribute("lower", -Value));

        public void SetToDeviation(double Upper, double Lower) => Set(ToleranceTypeEnum.kDeviationTolerance, new XAttribute("upper", Upper), new XAttribute("lower", Lower));

        /// <summary>Takes ISO fit classes only: a hole class as H7, a shaft class as g6; an unknown one throws.</summary>
        public void SetToFits(ToleranceTypeEnum ToleranceType, string HoleTolerance, string ShaftTolerance)
        {
            if ((HoleTolerance ?? "") == "" && (ShaftTolerance ?? "") == ""
                || (HoleTolerance ?? "") != "" && !Regex.IsMatch(HoleTolerance, "^[A-Z]{1,2}[0-9]{1,2}$")
                || (ShaftTolerance ?? "") != "" && !Regex.IsMatch(ShaftTolerance, "^[a-z]{1,2}[0-9]{1,2}$"))
                throw new ArgumentException($"No fit '{HoleTolerance}/{ShaftTolerance}'.");
            Set(ToleranceType, new XAttribute("hole", HoleTolerance ?? ""), new XAttribute("shaft", ShaftTolerance ?? ""));
        }

        private void Set(ToleranceTypeEnum type, params XAttribute[] values)
        {
            T?.Remove();
            x.Add(new XElement("Tolerance", new XAttribute("type", type), values.Select(v => new XAttribute(v.Name, v.Value))));
        }
    }

    /// <summary>The dimension style; its length unit is the nearest linearUnits attribute up from the dimension (millimeters when none).</summary>
    public partial class DimensionStyle
    {
        private readonly XElement x;
        internal DimensionStyle(XElement x) { this.x = x; }

        public UnitsTypeEnum LinearUnits =>
            (UnitsTypeEnum)Enum.Parse(typeof(UnitsTypeEnum), x.AncestorsAndSelf().Select(e => e.Attr("linearUnits")).FirstOrDefault(u => u != null) ?? "kMillimeterLengthUnits");
    }
}
