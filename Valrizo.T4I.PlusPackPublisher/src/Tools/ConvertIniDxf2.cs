/*
 * Reads a key=value settings file describing flat-pattern DXF export options and turns it into a
 * single option string. The public ReadIniFile first tries the cached encoding and layer-name
 * language. If that fails, it tries every encoding and language pair and accepts the first pass
 * that yields exactly fifteen layer lines, storing that pair in static fields for the next call.
 * Each layer line goes through CreateLayer, which formats colour, weight and pattern as text.
 * DXFARGSINIfile.ToString then joins all settings into an ampersand-separated query, while
 * DxfArgsIniLayer only maps positional name arrays to the fifteen layer keys.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using log4net;

namespace Valrizo.T4I.PlusPackPublisher.Tools
{
    public static class ConvertIniDxf2
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Encoding and language scheme of the last read that produced fifteen layers. Both are
        /// static, so every caller in the process shares them, and they are tried first on the next
        /// call; a file in the same language as the previous one is therefore read in a single
        /// pass.
        /// </summary>
        private static Encoding lastSuccessfulEncoding = Encoding.UTF8;
        private static string[] lastSuccessfulLanguageScheme = DxfArgsIniLayer.En;
        
        /// <summary>
        /// Returns the first parse whose layer count is fifteen. The worst case is one read with
        /// the cached pair plus 3 × 8 = 24 fallback reads. When none fits, a fresh DXFARGSINIfile
        /// is returned, whose default layers also number fifteen, so the result cannot be told
        /// apart from a successful read by count. Any exception from a single read escapes wrapped
        /// and ends the search.
        /// </summary>
        public static DXFARGSINIfile ReadIniFile(string path)
        {
            // This matches the fifteen keys a DxfArgsIniLayer reads and the fifteen layers the
            // DXFARGSINIfile constructor adds.
            var layersCount = 15; // number of layers in ini file
            var iniLayer = new DxfArgsIniLayer(lastSuccessfulLanguageScheme);
            var inifile = ReadIniFile(path, iniLayer, lastSuccessfulEncoding);

            // Each matching line adds one layer, so a file with a missing or repeated layer line
            // misses the count. It then goes to the fallback search even when the cached scheme
            // was the right one.
            if (inifile.layers.Count == layersCount)
            {
                return inifile;
            }
            else
            {
                // The cached encoding and scheme appear again in this grid, so one combination may
                // be read twice.
                Encoding[] encodings = {Encoding.UTF8, Encoding.GetEncoding(1250), Encoding.GetEncoding(1252)};
                // Within each encoding the order is Cs, De, En, Es, Fr, It, Pl, Pt. Es repeats the
                // English names except for the unconsumed-sketches entry, so an English file
                // containing that line matches En, which comes earlier.
                string[][] names = {DxfArgsIniLayer.Cs, DxfArgsIniLayer.De, DxfArgsIniLayer.En, DxfArgsIniLayer.Es, DxfArgsIniLayer.Fr, DxfArgsIniLayer.It, DxfArgsIniLayer.Pl, DxfArgsIniLayer.Pt};
                // encoding is the outer loop because more frequently used encodings are more likely to work
                foreach (var encoding in encodings)
                {
                    foreach (var langNames in names)
                    {
                        iniLayer = new DxfArgsIniLayer(langNames);
                        inifile = ReadIniFile(path, iniLayer, encoding);
                        if (inifile.layers.Count == layersCount)
                        {
                            // The pair is remembered only on success; failed attempts leave the
                            // cache unchanged.
                            lastSuccessfulEncoding = encoding;
                            lastSuccessfulLanguageScheme = langNames;
                            return inifile;
                        }
                    }
                }
                
                // give up
                return new DXFARGSINIfile();
            }
        }

        /// <summary>
        /// Parses the file once with a fixed encoding and layer-name scheme. Keys are compared
        /// exactly and case-sensitively with no trimming, so 'USE CUSTOMIZE = yes' has the key 'USE
        /// CUSTOMIZE ' and is ignored. Unknown keys and lines without '=' are skipped, and settings
        /// not found keep the constructor defaults.
        /// </summary>
        private static DXFARGSINIfile ReadIniFile(string path, DxfArgsIniLayer dxfArgsIniLayer, Encoding encoding)
        {
            try
            {
                var inifile = new DXFARGSINIfile();
                // Drops the fifteen default layers added by the constructor, so the count checked
                // by the caller reflects only layer lines found in the file.
                inifile.layers.Clear();
                // With this overload a byte order mark in the file, if present, takes precedence
                // over the given encoding. For such files only the language scheme changes between
                // attempts.
                var lines = File.ReadAllLines(path, encoding);
                {
                    foreach (var line in lines)
                    {
                        //line parsing
                        var split = line.Split("=".ToCharArray(), 2);
                        if (split.Length < 2)
                        {
                            continue;
                        }

                        // The line is split at its first '=' only, so the value may itself contain
                        // '=' characters, which CreateLayer needs for its properties.
                        var key = split[0];
                        var value = split[1];
                        if (key == "AUTOCAD VERSION")
                        {
                            // Removes every occurrence of 'AutoCAD ' including its trailing space,
                            // so 'AutoCAD 12' becomes '12'. A value without that text is kept as
                            // is.
                            inifile.acadVersion = value.Replace("AutoCAD ", string.Empty);
                        }
                        else if (key == "USE CUSTOMIZE")
                        {
                            // ToLower makes this case-insensitive: 'Yes' and 'YES' give true,
                            // while any other text, including 'true', gives false.
                            inifile.useCustomize = value.ToLower().Equals("yes");
                        }
                        else if (key == "CUSTOMIZE FILE")
                        {
                            inifile.customizeFile = value;
                        }
                        else if (key == dxfArgsIniLayer.Tangent)
                        {
                            // Layer keys come from the chosen scheme, so only names in that
                            // language match. Layers are added in file order, not in the order of
                            // the default list.
                            inifile.layers.Add(CreateLayer(value, "TangentLayer"));
                        }
                        else if (key == dxfArgsIniLayer.OuterProfile)
                        {
                            inifile.layers.Add(CreateLayer(value, "OuterProfileLayer"));
                        }
                        else if (key == dxfArgsIniLayer.ArcCenters)
                        {
                            inifile.layers.Add(CreateLayer(value, "ArcCentersLayer"));
                        }
                        else if (key == dxfArgsIniLayer.InnerProfile)
                        {
                            inifile.layers.Add(CreateLayer(value, "InteriorProfilesLayer"));
                        }
                        else if (key == dxfArgsIniLayer.BendUp)
                        {
                            inifile.layers.Add(CreateLayer(value, "BendUpLayer"));
                        }
                        else if (key == dxfArgsIniLayer.BendDown)
                        {
                            inifile.layers.Add(CreateLayer(value, "BendDownLayer"));
                        }
                        else if (key == dxfArgsIniLayer.ToolCenterUp)
                        {
                            inifile.layers.Add(CreateLayer(value, "ToolCenterUpLayer"));
                        }
                        else if (key == dxfArgsIniLayer.ToolCenterDown)
                        {
                            inifile.layers.Add(CreateLayer(value, "ToolCenterDownLayer"));
                        }
                        else if (key == dxfArgsIniLayer.FeatureProfileUp)
                        {
                            inifile.layers.Add(CreateLayer(value, "FeatureProfilesUpLayer"));
                        }
                        else if (key == dxfArgsIniLayer.FeatureProfileDown)
                        {
                            inifile.layers.Add(CreateLayer(value, "FeatureProfilesDownLayer"));
                        }
                        else if (key == dxfArgsIniLayer.AltRepFront)
                        {
                            inifile.layers.Add(CreateLayer(value, "AltRepFrontLayer"));
                        }
                        else if (key == dxfArgsIniLayer.AltRepBack)
                        {
                            inifile.layers.Add(CreateLayer(value, "AltRepBackLayer"));
                        }
                        else if (key == dxfArgsIniLayer.UnconsumedSketches)
                        {
                            inifile.layers.Add(CreateLayer(value,"UnconsumedSketchesLayer"));
                        }
                        else if (key == dxfArgsIniLayer.TangentRollLines)
                        {
                            inifile.layers.Add(CreateLayer(value, "TangentRollLinesLayer"));
                        }
                        else if (key == dxfArgsIniLayer.RollLines)
                        {
                            inifile.layers.Add(CreateLayer(value, "RollLinesLayer"));
                        }
                        else if (key == "REBASE GEOMETRY")
                        {
                            inifile.rebaseGeometry = value.ToLower().Equals("yes");
                        }
                        else if (key == "GROUP GEOMETRY")
                        {
                            inifile.groupGeometry = value.ToLower().Equals("yes");
                        }
                        else if (key == "REPLACE SPLINE")
                        {
                            inifile.replaceSpline = value.ToLower().Equals("yes");
                        }
                        else if (key == "SPLINE SIMPLIFICATION METHOD")
                        {
                            // The comparison is exact and case-sensitive: only 'Linear' gives
                            // true. Any other method, including 'linear', gives false, which turns
                            // SimplifySplines off in ToString.
                            inifile.splineSimplMethod = value.Equals("Linear");
                        }
                        else if (key == "CHORD_TOLERANCE")
                        {
                            // Splits the value into a number and an optional unit at the first run
                            // of spaces, so '0.005 mm' gives ['0.005', 'mm']. An empty or
                            // all-space value yields no elements, so the indexing below throws and
                            // the whole read fails.
                            var chordTolerance = value.Split(" ".ToCharArray(), 2, StringSplitOptions.RemoveEmptyEntries);
                            // An unparsable number falls back to 0.01.
                            var chord = ParseDouble(chordTolerance[0], 0.01);

                            // N4 uses the current culture, so 0.005 becomes '0.0050 mm' under an
                            // English culture and '0,0050 mm' under a German one. Values of a
                            // thousand or more gain group separators, so 1234.5 gives
                            // '1,234.5000'. Without a unit, only the number is stored.
                            inifile.chordTolerance = chordTolerance.Length < 2 ? 
                                $"{chord:N4}" : 
                                $"{chord:N4} {chordTolerance[1]}";
                        }
                    }
                }

                return inifile;
            }
            catch (Exception exc)
            {
                // Any failure is rethrown wrapped, including a missing file, a layer value without
                // ':' or an empty chord tolerance. The public overload does not catch it, so one
                // bad line stops the whole encoding and language search.
                throw new Exception("File could not be read: ", exc);
            }
        }
        
        /// <summary>
        /// Turns a layer value of the form 'name:Key=value;Key=value' into a DXFLayer under the
        /// given dxfLayerName. For 'IV_BEND:Visibility=Off;Color=255,0,0;LineWeight=0.1', the
        /// result has name 'IV_BEND', visibility false, colour '255;0;0', weight '0.1000' under an
        /// English culture and the continuous pattern. Keys are case-sensitive, unknown keys and
        /// parts without '=' are ignored, and absent properties keep the defaults set below.
        /// </summary>
        public static DXFLayer CreateLayer(string argOptions, string dxfLayerName)
        {
            // Splitting at the first ':' only means the layer name cannot contain ':', while
            // property values can.
            var split = argOptions.Split(":".ToCharArray(), 2);
            if (split.Length < 2)
            {
                throw new ArgumentException("Invalid layer format", argOptions);
            }

            var name = split[0];
            var visibility = true;
            // The default colour goes through GetColor, giving '0;0;0', and the weight defaults to
            // 0.05 formatted with N4, such as '0.0500'.
            var color = GetColor("0,0,0");
            var lineWeight = $"{0.05:N4}";
            var linePattern = ((int) DxfLinePattern.Continuous).ToString();

            // Properties are separated by ';', so a colour written here cannot use ';' between its
            // components even though GetColor accepts it. 'Color=255;0;0' arrives as 'Color=255'
            // plus two parts without '=', so it falls back to black with a warning.
            var layerProperties = split[1].Split(";".ToCharArray());
            foreach (var layerProperty in layerProperties)
            {
                var layerPropertySplit = layerProperty.Split("=".ToCharArray(), 2);
                if (layerPropertySplit.Length < 2)
                {
                    continue;
                }

                var key = layerPropertySplit[0];
                var propertyValue = layerPropertySplit[1];

                switch (key)
                {
                    case "Visibility":
                        // Only 'on', in any letter case, makes the layer visible; any other value
                        // hides it.
                        visibility = propertyValue.ToLowerInvariant() == "on";
                        break;
                    case "Color":
                        color = GetColor(propertyValue);
                        break;
                    case "LinePattern":
                        linePattern = GetLinePattern(propertyValue);
                        break;
                    case "LineWeight":
                        lineWeight = GetLineWeight(propertyValue);
                        break;
                }
            }

            return new DXFLayer(dxfLayerName, name, visibility, linePattern, lineWeight, color);
        }
        
        /// <summary>
        /// Normalises a colour to components joined by ';', with commas and semicolons both
        /// accepted as separators, so '10,20,30' becomes '10;20;30'. Fewer than three parts log a
        /// warning and give '0;0;0', while more than three are all kept, so '1,2,3,4' gives
        /// '1;2;3;4'. Components are not checked as numbers. The DXFARGSINIfile constructor joins
        /// its default colours with the culture list separator instead.
        /// </summary>
        private static string GetColor(string propertyValue)
        {
            var joinChar = ";";
            var colors = propertyValue.Split(",;".ToCharArray());
            if (colors.Length < 3)
            {
                Logger.Warn("Invalid color '" + propertyValue + "'");
                return string.Join(joinChar, "0", "0", "0");
            }
            else
            {
                return string.Join(joinChar, colors);
            }
        }

        /// <summary>
        /// Parses with ParseDouble's 0.05 fallback and formats with N4 in the current culture, so
        /// '0.25' gives '0.2500' under an English culture.
        /// </summary>
        private static string GetLineWeight(string propertyValue)
        {
            var lineWeight = ParseDouble(propertyValue);
            return $"{lineWeight:N4}";
        }

        /// <summary>
        /// The invariant culture is tried first and the current culture second. With the default
        /// number styles, group separators are accepted. So under an English culture "0,25" parses
        /// as 25, while under a German culture it parses as 0.25. Unparsable input gives
        /// defaultValue and a warning that mentions lineWeight even when the value is a chord
        /// tolerance.
        /// </summary>
        private static double ParseDouble(string propertyValue, double defaultValue = 0.05)
        {
            if (!double.TryParse(propertyValue, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) && 
                !double.TryParse(propertyValue, out value))
            {
                Logger.Warn("Invalid lineWeight value '" + propertyValue + "'");
                value = defaultValue;
            }

            return value;
        }
        
        /// <summary>
        /// Maps a pattern code from the file to the numeric value of DxfLinePattern, returned as a
        /// string. Matching is on the exact text, so a code with spaces or leading zeros, an empty
        /// value or any unlisted code falls back to Continuous.
        /// </summary>
        private static string GetLinePattern(string value)
        {
            switch (value)
            {
                case "28100": return ((int) DxfLinePattern.Continuous).ToString();
                case "28101": return ((int) DxfLinePattern.Dotted).ToString();
                case "28103": return ((int) DxfLinePattern.DashDot).ToString();
                case "28104": return ((int) DxfLinePattern.Dashed).ToString();
                case "28106": return ((int) DxfLinePattern.LongDash).ToString();
                case "28108": return ((int) DxfLinePattern.LongDash2).ToString();
                case "28110": return ((int) DxfLinePattern.DashDot2x2).ToString();
                case "28112": return ((int) DxfLinePattern.DashDot2x3).ToString();
                case "28114": return ((int) DxfLinePattern.DashDotDot).ToString();
                case "28105": return ((int) DxfLinePattern.MDash).ToString();
                case "28107": return ((int) DxfLinePattern.MDash2).ToString();
                case "28109": return ((int) DxfLinePattern.ShortDash).ToString();
                case "28111": return ((int) DxfLinePattern.ShortDash2).ToString();
                case "28113": return ((int) DxfLinePattern.ShortDotted).ToString();
                default: return ((int) DxfLinePattern.Continuous).ToString();
            }
        }
    }

    /// <summary>
    /// Holds the fifteen layer names of one language, which ReadIniFile compares with the keys in
    /// the file. Names are taken by position, so every language array must keep the order the
    /// constructor reads.
    /// </summary>
    class DxfArgsIniLayer
    {
        public DxfArgsIniLayer(string[] layerNames)
        {
            // Reads indexes 0 to 14 in this order, and an array shorter than fifteen throws
            // IndexOutOfRangeException. Each array has seventeen entries, and the last two, at
            // indexes 15 and 16, are never read.
            int i = 0;
            this.Tangent = layerNames[i++];

            this.BendUp = layerNames[i++];
            this.BendDown = layerNames[i++];
            
            this.ToolCenterUp = layerNames[i++];
            this.ToolCenterDown = layerNames[i++];
            
            this.ArcCenters = layerNames[i++];
            
            this.OuterProfile = layerNames[i++];
            this.InnerProfile = layerNames[i++];
            
            this.FeatureProfileUp = layerNames[i++];
            this.FeatureProfileDown = layerNames[i++];
            
            this.AltRepFront = layerNames[i++];
            this.AltRepBack = layerNames[i++];
            this.UnconsumedSketches = layerNames[i++];
            this.TangentRollLines = layerNames[i++];
            this.RollLines = layerNames[i++];
        }

        public string Tangent { get; set; }
        public string BendUp { get; set; }
        public string BendDown { get; set; }
        public string ToolCenterUp { get; set; }
        public string ToolCenterDown { get; set; }
        public string ArcCenters { get; set; }
        public string OuterProfile { get; set; }
        public string InnerProfile { get; set; }
        public string FeatureProfileUp { get; set; }
        public string FeatureProfileDown { get; set; }
        public string AltRepFront { get; set; }
        public string AltRepBack { get; set; }
        public string UnconsumedSketches { get; set; }
        public string TangentRollLines { get; set; }
        public string RollLines { get; set; }

        /// <summary>
        /// Front entries map to the Up properties and Back entries to the Down properties, so 'Bend
        /// Lines (Front)' fills BendUp and 'Tool Centers (Back)' fills ToolCenterDown.
        /// </summary>
        public static readonly string[] En = new string[]
            {
                "Tangent Lines", 
                "Bend Lines (Front)", "Bend Lines (Back)", 
                "Tool Centers (Front)", "Tool Centers (Back)", 
                "Arc Centers", 
                "Outer Profile", 
                "Inner Profile",
                "Feature Profile (Front)", "Feature Profile (Back)", 
                "Alternate Rep (Front)", "Alternate Rep (Back)",
                "Unconsumed Sketches", 
                "Tangent Roll Lines", 
                "Roll Lines",
                "Mark Surface (Front)", 
                "Mark Surface (Back)"
            };
        
        /// <summary>
        /// Names must equal the file's keys character for character, including case and accented
        /// letters, which is why the encoding matters. 'Außenprofil' read with the wrong code page
        /// no longer matches.
        /// </summary>
        public static readonly string[] De = new[]
            {
                "Tangentenlinien", 
                "Biegungslinien (vorne)", "Biegungslinien (hinten)", 
                "Werkzeugmittelpunkte (vorne)", "Werkzeugmittelpunkte (hinten)", 
                "Bogenmittelpunkte", 
                "Außenprofil", 
                "Innenprofil",
                "Elementprofil (vorne)", "Elementprofil (hinten)", 
                "Alternative Darstellung (vorne)", "Alternative Darstellung (hinten)",
                "Nicht einbezogene Skizze", 
                "Tangentiale Rolllinien", 
                "Rolllinien",
                "Fläche markieren (Vorne)", 
                "Fläche markieren (Hinten)"
            };
        
        public static readonly string[] Cs = new[]
            {
                "Tečny", 
                "Čáry ohybu (přední)", "Čáry ohybu (zadní)", 
                "Středy nástrojů (přední)", "Středy nástrojů (zadní)", 
                "Středy oblouků",
                "Vnější profil", 
                "Vnitřní profil",
                "Profil prvku (přední)", "Profil prvku (zadní)", 
                "Alternativní reprezentace (přední)", "Alternativní reprezentace (zadní)", 
                "Nepoužité náčrty",
                "Tečny svinutí", 
                "Přímky svinutí",
                "Označit povrch (Přední)", 
                "Označit povrch (Zadní)"
            };
        
        public static readonly string[] Pl = new[]
            {
                "Linie styczne", 
                "Linie gięcia (przednie)", "Linie gięcia (tylne)", 
                "Środki narzędzi (przednie)", "Środki narzędzi (tylne)", 
                "Środki łuków",
                "Profil zewnętrzny", 
                "Profil wewnętrzny",
                "Profil elementu (przedni)", "Profil elementu (tylny)",
                "Alternatywna reprezentacja (przednia)", "Alternatywna reprezentacja (tylna)",
                "Szkice nieużywane",
                "Styczne linie zawijania", 
                "Zwiń linie",
                "Oznacz powierzchnię (przód)", 
                "Oznacz powierzchnię (Tył)"
            };
        
        public static readonly string[] Fr = new[]
            {
                "Lignes tangentes", 
                "Lignes de cintrage (avant)", "Lignes de cintrage (arriere)", 
                "Centre d'outils (avant)", "Centres d'outils (précédent)", 
                "Centres d'arc", 
                "Contour externe", 
                "Contour interne",
                "Contour de la fonction (avant)", "Contour de la fonction (arriere)", 
                "Rep. alternative (avant)", "Rep. alternative (arriere)",
                "Esquisses non utilisées", 
                "Lignes de rotation tangentes", 
                "Lignes de rotation",
                "Marquer la surface (Avant)", 
                "Marquer la surface (Arriere)"
            };
        
        /// <summary>
        /// Among the fifteen names read, only index 12 differs from En, so this scheme matches only
        /// files that use this unconsumed-sketches name.
        /// </summary>
        public static readonly string[] Es = new[]
            {
                "Tangent Lines", 
                "Bend Lines (Front)", "Bend Lines (Back)", 
                "Tool Centers (Front)", "Tool Centers (Back)", 
                "Arc Centers", 
                "Outer Profile", 
                "Inner Profile",
                "Feature Profile (Front)", "Feature Profile (Back)", 
                "Alternate Rep (Front)", "Alternate Rep (Back)",
                "Bocetos no consumido", 
                "Tangent Roll Lines", 
                "Roll Lines",
                "Marcar la superficie (Frontal)", 
                "Marcar la superficie (Posterior)"
            };
        
        public static readonly string[] Pt = new[]
            {
                "Linhas tangentes", 
                "Linhas de vergadura (frontal)", "Linhas de vergadura (posterior)", 
                "Centros de ferramentas (frontal)", "Centros de ferramentas (posterior)", 
                "Centros de arco", 
                "Perfil exterior", 
                "Perfil interior", 
                "Perfil de operaçao (frontal)", "Perfil de operaçao (posterior)", 
                "Representaçao alternativa (frontal)", "Representaçao alternativa (posterior)", 
                "Esboços nao consumido", 
                "Linhas de curva tangentes", 
                "Linhas de curva", 
                "Marcar superfície (Frontal)", 
                "Marcar superfície (Posterior)"
            };
        
        public static readonly string[] It = new[]
            {
                "Linee tangenti", 
                "Linee della piega (anteriore)", "Linee della piega (posteriore)", 
                "Centri strumento (anteriore)", "Centri strumento (posteriore)", 
                "Centri arco",
                "Profilo esterno", 
                "Profilo interno",  
                "Profilo lavorazione (anteriore)", "Profilo lavorazione (posteriore)", 
                "Rappresentazione alternativa (anteriore)", "Rappresentazione alternativa (posteriore)", 
                "Schizzi non incorporati", 
                "Linee profilatura tangenti", 
                "Linee profilatura", 
                "Contrassegna superficie (Anteriore)", 
                "Contrassegna superficie (Posteriore)" 
            };
    }

    /// <summary>
    /// Export settings whose defaults come from the constructor. ReadIniFile overwrites the fields
    /// it finds in the file, and ToString serialises them. The fields are public and set directly
    /// without validation.
    /// </summary>
    public class DXFARGSINIfile
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        
        public string acadVersion;
        public bool useCustomize;
        public string customizeFile;
        public List<DXFLayer> layers = new List<DXFLayer>();
        public bool rebaseGeometry;
        public bool groupGeometry;
        public bool replaceSpline;
        public bool splineSimplMethod;
        /// <summary>
        /// Holds the number and unit as text, such as '0.0100 mm', which ToString writes verbatim
        /// as SplineTolerance.
        /// </summary>
        public string chordTolerance;

        /// <summary>
        /// Fills every setting with a default, including fifteen layers in the same order as the
        /// DxfArgsIniLayer keys. These defaults are what ReadIniFile returns when no encoding and
        /// scheme fit; a successful read clears the layers first.
        /// </summary>
        public DXFARGSINIfile()
        {
            // default values.  Use the inventor flatpattern .ini file to override these
            this.acadVersion = "2004";
            this.useCustomize = false;
            this.customizeFile =
                "c:\\program files\\autodesk\\inventor 2018\\Design Data\\DWG-DXF\\FlatPattern.xml";

            // The defaults depend on the current culture: the colour uses its list separator and
            // the numbers use its decimal separator. Under English this gives colour '0,0,0' and
            // weight '0.05'; under German it gives '0;0;0' and '0,05'.
            var numberListSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            var lineWeight = $@"{0.05}";
            var color = string.Join(numberListSeparator, 0, 0, 0);
            var colorFrozen = string.Join(numberListSeparator, -255, -255, -255);
            
            // Current-culture formatting gives '0.01 mm' or '0,01 mm'.
            this.chordTolerance = $"{0.01} mm";
            
            // default layers
            this.layers.Add(new DXFLayer("TangentLayer",               "IV_TANGENT",                  true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("BendUpLayer",                "IV_BEND",                     true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("BendDownLayer",              "IV_BEND_DOWN",                true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("ToolCenterUpLayer",          "IV_TOOL_CENTER",              true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("ToolCenterDownLayer",        "IV_TOOL_CENTER_DOWN",         true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("ArcCentersLayer",            "IV_ARC_CENTERS",              true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("OuterProfileLayer",          "IV_OUTER_PROFILE",            true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("InteriorProfilesLayer",      "IV_INTERIOR_PROFILES",        true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("FeatureProfilesUpLayer",     "IV_FEATURE_PROFILES",         true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("FeatureProfilesDownLayer",   "IV_FEATURE_PROFILES_DOWN",    true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("AltRepFrontLayer",           "IV_ALTREP_FRONT",             true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("AltRepBackLayer",            "IV_ALTREP_BACK",              true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            // Unlike the other layers, this one gets weight '-1' and the -255 colour components.
            this.layers.Add(new DXFLayer("UnconsumedSketchesLayer",    "IV_UNCONSUMED_SKETCHES",      true, ((int)DxfLinePattern.Continuous).ToString(), "-1", colorFrozen));
            this.layers.Add(new DXFLayer("TangentRollLinesLayer",      "IV_ROLL_TANGENT",             true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));
            this.layers.Add(new DXFLayer("RollLinesLayer",             "IV_ROLL",                     true, ((int)DxfLinePattern.Continuous).ToString(), lineWeight, color));

            // default geometry options
            this.rebaseGeometry = false;
            this.groupGeometry = false;
            this.replaceSpline = true;
            this.splineSimplMethod = true;
        }

        /// <summary>
        /// Builds 'FLAT PATTERN DXF?AcadVersion=…' followed by '&amp;Key=value' pairs, with four
        /// pairs per layer named after its dxfName, such as
        /// '&amp;TangentLayer=IV_TANGENT&amp;TangentLayerColor=0;0;0'. Values are appended as
        /// stored, so their culture-dependent formats reach the output unchanged.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("FLAT PATTERN DXF?");
            sb.Append("AcadVersion=" + acadVersion);
            if (this.useCustomize)
            {
                // The customize file is written only when useCustomize is true.
                sb.Append("&CustomizeFilename=" + customizeFile);
            }

            var invisibleLayers = string.Empty;
            foreach (var layer in layers)
            {
                sb.Append("&" + layer.dxfName + "=" + layer.name);
                sb.Append("&" + layer.dxfName + "Color=" + layer.color);
                sb.Append("&" + layer.dxfName + "LineType=" + layer.linePattern);
                sb.Append("&" + layer.dxfName + "LineWeight=" + layer.lineWeight);
                if (!layer.visibility)
                {
                    // Hidden layers are collected by name, each followed by ';'.
                    invisibleLayers = invisibleLayers + layer.name + ";";
                }
            }
            if (!String.IsNullOrEmpty(invisibleLayers))
            {
                // Drops the trailing ';', so hidden layers A and B give 'InvisibleLayers=A;B'. The
                // key is omitted when every layer is visible.
                invisibleLayers = invisibleLayers.Substring(0, invisibleLayers.Length - 1);
                sb.Append("&InvisibleLayers=" + invisibleLayers);
            }
            // Convert.ToString of a bool yields 'True' or 'False', which is lowered to 'true' or
            // 'false'.
            sb.Append("&RebaseGeometry=" + Convert.ToString(this.rebaseGeometry).ToLower());
            sb.Append("&MergeProfilesIntoPolyline=" + Convert.ToString(this.groupGeometry).ToLower());
            // SimplifySplines is true only when spline replacement is on and the method is
            // 'Linear'; if either is false, it is false.
            sb.Append("&SimplifySplines=" + Convert.ToString(this.replaceSpline && this.splineSimplMethod).ToLower());
            sb.Append("&SplineTolerance=" + chordTolerance);
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Plain holder for one layer: dxfName is the key prefix used in ToString, and name is the
    /// layer name written as its value. The remaining fields hold text already formatted for
    /// output.
    /// </summary>
    public class DXFLayer
    {
        public string dxfName;
        public string name;
        public bool visibility;
        public string linePattern;
        public string lineWeight;
        public string color;

        public DXFLayer(string dxfName, string name, bool visibility, string linePattern, string lineWeight, string color)
        {
            this.dxfName = dxfName;
            this.name = name;
            this.visibility = visibility;
            this.linePattern = linePattern;
            this.lineWeight = lineWeight;
            this.color = color;
        }
    }
}
