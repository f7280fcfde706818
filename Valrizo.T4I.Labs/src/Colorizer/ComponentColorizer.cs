using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Inventor;

namespace Valrizo.T4I.Labs.Colorizer
{
    /// <summary>
    /// Colours the components of an assembly through appearance overrides. The appearances are
    /// assets of the assembly named after their colour ("T4ILabs #RRGGBB"), made once and reused.
    /// </summary>
    public static class ComponentColorizer
    {
        public const string AppearanceNamePrefix = "T4ILabs ";

        public static AssemblyDocument ActiveAssembly(Inventor.Application inventor)
        {
            return inventor.ActiveDocument as AssemblyDocument
                ?? throw new InvalidOperationException("Open an assembly to colour its components.");
        }

        /// <summary>
        /// The top level components that show: suppressed and virtual ones have nothing to colour.
        /// </summary>
        public static List<ComponentOccurrence> Components(AssemblyDocument assembly)
        {
            return assembly.ComponentDefinition.Occurrences.Cast<ComponentOccurrence>()
                .Where(o => !o.Suppressed && !(o.Definition is VirtualComponentDefinition))
                .ToList();
        }

        /// <summary>
        /// The names of the properties the components' documents have, in every property set.
        /// </summary>
        public static List<string> PropertyNames(List<ComponentOccurrence> components)
        {
            return components.SelectMany(o => Properties(o).Select(p => p.Name)).Distinct().OrderBy(n => n, StringComparer.CurrentCultureIgnoreCase).ToList();
        }

        /// <summary>
        /// The value of the component's property of that name, from the first property set that has
        /// it; "(none)" when it is missing or empty.
        /// </summary>
        public static string PropertyValue(ComponentOccurrence occurrence, string propertyName)
        {
            var text = Properties(occurrence).FirstOrDefault(p => p.Name == propertyName)?.Value?.ToString();
            return string.IsNullOrEmpty(text) ? "(none)" : text;
        }

        private static IEnumerable<Property> Properties(ComponentOccurrence occurrence)
        {
            var document = occurrence.Definition.Document as Document;
            return document == null ? Enumerable.Empty<Property>() : document.PropertySets.Cast<PropertySet>().SelectMany(s => s.Cast<Property>());
        }

        public static void SetColor(AssemblyDocument assembly, ComponentOccurrence occurrence, System.Drawing.Color color)
        {
            var name = $"{AppearanceNamePrefix}#{color.R:X2}{color.G:X2}{color.B:X2}";
            Asset appearance;
            try
            {
                appearance = assembly.AppearanceAssets[name];
            }
            catch (ArgumentException)
            {
                appearance = assembly.Assets.Add(AssetTypeEnum.kAssetTypeAppearance, "Generic", name, name);
                ((ColorAssetValue)appearance["generic_diffuse"]).Value = assembly.Parent.TransientObjects.CreateColor(color.R, color.G, color.B);
            }

            occurrence.Appearance = appearance;
        }

        /// <summary>
        /// The components of one key share a colour and each key has its own; the legend lists the
        /// keys in order.
        /// </summary>
        public static List<LegendEntry> ColorByKey(AssemblyDocument assembly, List<ComponentOccurrence> components, Func<ComponentOccurrence, string> key, Random random)
        {
            var groups = components.GroupBy(key).OrderBy(g => g.Key, StringComparer.CurrentCultureIgnoreCase).ToList();
            var colors = DistinctColors(groups.Count, random);
            var legend = new List<LegendEntry>();
            for (var i = 0; i < groups.Count; i++)
            {
                foreach (var occurrence in groups[i]) SetColor(assembly, occurrence, colors[i]);
                legend.Add(new LegendEntry(groups[i].Key, colors[i]));
            }

            return legend;
        }

        /// <summary>
        /// Colours each component by its value on a scale from blue (the least) to red (the most);
        /// the legend shows the scale in four equal steps.
        /// </summary>
        public static List<LegendEntry> HeatMap(AssemblyDocument assembly, List<ComponentOccurrence> components, Func<ComponentOccurrence, double> value, string units)
        {
            var values = components.ToDictionary(o => o, value);
            if (values.Count == 0) return new List<LegendEntry>();

            var min = values.Values.Min();
            var range = values.Values.Max() - min;
            foreach (var pair in values) SetColor(assembly, pair.Key, HeatColor(range > 0 ? (pair.Value - min) / range : 0));

            // With all values equal there is one colour to show.
            var steps = range > 0 ? 4 : 0;
            return Enumerable.Range(0, steps + 1)
                .Select(i => new LegendEntry(
                    $"{(min + (steps > 0 ? range * i / steps : 0)).ToString("0.###", CultureInfo.CurrentCulture)} {units}",
                    HeatColor(steps > 0 ? (double)i / steps : 0)))
                .ToList();
        }

        /// <summary>
        /// 0 gives blue, 1 red, with cyan, green and yellow between.
        /// </summary>
        public static System.Drawing.Color HeatColor(double t)
        {
            return FromHsv(240 * (1 - Math.Max(0, Math.Min(1, t))), 1, 1);
        }

        /// <summary>
        /// Random colours that differ from each other: each hue is the last one turned by the golden
        /// angle, so that neighbours stay far apart.
        /// </summary>
        public static List<System.Drawing.Color> DistinctColors(int count, Random random)
        {
            var colors = new List<System.Drawing.Color>();
            var hue = random.NextDouble() * 360;
            while (colors.Count < count)
            {
                hue = (hue + 137.508) % 360;
                var color = FromHsv(hue, 0.45 + random.NextDouble() * 0.5, 0.7 + random.NextDouble() * 0.3);
                if (!colors.Contains(color)) colors.Add(color);
            }

            return colors;
        }

        private static System.Drawing.Color FromHsv(double hue, double saturation, double value)
        {
            var c = value * saturation;
            var x = c * (1 - Math.Abs(hue / 60 % 2 - 1));
            var m = value - c;
            double r, g, b;
            if (hue < 60) { r = c; g = x; b = 0; }
            else if (hue < 120) { r = x; g = c; b = 0; }
            else if (hue < 180) { r = 0; g = c; b = x; }
            else if (hue < 240) { r = 0; g = x; b = c; }
            else if (hue < 300) { r = x; g = 0; b = c; }
            else { r = c; g = 0; b = x; }

            int Byte(double v) => (int)Math.Round((v + m) * 255);
            return System.Drawing.Color.FromArgb(Byte(r), Byte(g), Byte(b));
        }
    }
}
