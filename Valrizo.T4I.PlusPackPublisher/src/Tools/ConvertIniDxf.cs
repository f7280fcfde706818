/*
 * Reads a key=value settings file line by line into a DXFARGSINIfile. Recognised keys set yes/no
 * flags, the AutoCAD version, the customize file and a normalised chord tolerance. Each layer key
 * is turned into a DXFLayer by CreateLayer, which splits the layer name from its
 * semicolon-separated options and maps the line pattern code to a DxfLinePattern value. Lines with
 * unknown keys are skipped, and any error while reading or parsing, including one from
 * CreateLayer, is rethrown as a single exception.
 */
using System;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using log4net;
using System.Globalization;

namespace Valrizo.T4I.PlusPackPublisher.Tools
{
    public static class ConvertIniDxf
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        public static DXFARGSINIfile ReadIniFile(string path)
        {
            try
            {

                DXFARGSINIfile ini = new DXFARGSINIfile();
                using (var sr = new StreamReader(path))
                {
                    // layers is a fresh list on every successful read, so a file with no layer
                    // keys returns an empty list rather than null.
                    ini.layers = new List<DXFLayer>();
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // The key is the text before the first '=', and a line without '=' is its
                        // own key. The value is the line with "key=" removed, e.g. "USE
                        // CUSTOMIZE=Yes" gives key "USE CUSTOMIZE" and value "Yes".
                        var key = line.Split(new char[] { '=' })[0];
                        var value = line.Replace(key + "=", string.Empty);

                        // Keys must match exactly, including case and spaces. A repeated layer key
                        // adds another layer, while a repeated setting key overwrites the earlier
                        // value.
                        switch (key)
                        {
                            case "AUTOCAD VERSION":
                                // Only the "AutoCAD " prefix is removed; the rest of the value is
                                // kept as text.
                                ini.acadVersion = value.Replace("AutoCAD ", string.Empty);

                                break;

                            case "USE CUSTOMIZE":
                                // These yes/no flags are true only for "yes" in any letter case;
                                // any other text, including an empty value, gives false.
                                ini.useCustomize = value.ToLower().Equals("yes");

                                break;

                            case "CUSTOMIZE FILE":
                                ini.customizeFile = value;

                                break;

                            case "Tangent Lines":
                                ini.layers.Add(CreateLayer(value, "TangentLayer"));

                                break;

                            case "Outer Profile":
                                ini.layers.Add(CreateLayer(value, "OuterProfileLayer"));

                                break;

                            case "Arc Centers":
                                ini.layers.Add(CreateLayer(value, "ArcCentersLayer"));

                                break;

                            case "Inner Profile":
                                ini.layers.Add(CreateLayer(value, "InteriorProfilesLayer"));

                                break;

                            case "Bend Lines (Front)":
                                ini.layers.Add(CreateLayer(value, "BendUpLayer"));

                                break;

                            case "Bend Lines (Back)":
                                ini.layers.Add(CreateLayer(value, "BendDownLayer"));

                                break;

                            case "Tool Centers (Front)":
                                ini.layers.Add(CreateLayer(value, "ToolCenterUpLayer"));

                                break;

                            case "Tool Centers (Back)":
                                ini.layers.Add(CreateLayer(value, "ToolCenterDownLayer"));

                                break;

                            case "Feature Profile (Front)":
                                ini.layers.Add(CreateLayer(value, "FeatureProfilesUpLayer"));

                                break;

                            case "Feature Profile (Back)":
                                ini.layers.Add(CreateLayer(value, "FeatureProfilesDownLayer"));

                                break;

                            case "Alternate Rep (Front)":
                                ini.layers.Add(CreateLayer(value, "AltRepFrontLayer"));

                                break;

                            case "Alternate Rep (Back)":
                                ini.layers.Add(CreateLayer(value, "AltRepBackLayer"));

                                break;

                            case "Unconsumed Sketches":
                                ini.layers.Add(CreateLayer(value, "UnconsumedSketchesLayer"));

                                break;

                            case "Tangent Roll Lines":
                                ini.layers.Add(CreateLayer(value, "TangentRollLinesLayer"));

                                break;

                            case "Roll Lines":
                                ini.layers.Add(CreateLayer(value, "RollLinesLayer"));

                                break;

                            case "REBASE GEOMETRY":
                                ini.rebaseGeometry = value.ToLower().Equals("yes");

                                break;

                            case "GROUP GEOMETRY":
                                ini.groupGeometry = value.ToLower().Equals("yes");

                                break;

                            case "REPLACE SPLINE":
                                ini.replaceSpline = value.ToLower().Equals("yes");

                                break;

                            case "SPLINE SIMPLIFICATION METHOD":
                                // True only for exactly "Linear", case-sensitive; every other
                                // value gives false.
                                if (value.Equals("Linear"))
                                {
                                    ini.splineSimplMethod = true;
                                }
                                else
                                {
                                    ini.splineSimplMethod = false;
                                }

                                break;

                            case "CHORD_TOLERANCE":
                                Logger.Debug(value);
                                // Keeps only digits, dots and commas, so units and spaces drop
                                // out. Trace: "0,01 mm" becomes "0,01", then "0.01", parses as
                                // 0.01 under en-US rules, and is written back with nl-BE's comma
                                // separator as "0,01 mm".
                                value = Regex.Replace(value, @"[^\d\.\,]", string.Empty);
                                Logger.Debug(value);
                                ini.chordTolerance = value.Replace(',', '.');
                                Logger.Debug(ini.chordTolerance);
                                // A value with no digits left is an empty string here, so
                                // double.Parse throws and the catch below reports the file as
                                // unreadable.
                                var valueNum = double.Parse(ini.chordTolerance, CultureInfo.CreateSpecificCulture("en-US"));
                                Logger.Debug(valueNum);
                                ini.chordTolerance = valueNum.ToString(CultureInfo.CreateSpecificCulture("nl-BE")) + " mm";
                                Logger.Debug(ini.chordTolerance);


                                break;
                        }
                    }
                }

                return ini;
            }
            catch (Exception e)
            {
                // Every failure, from opening the file to a layer entry with too few options,
                // becomes a plain Exception whose message carries the original exception's text.
                throw new System.Exception("File could not be read: " + e);
            }
        }

        /// <summary>
        /// argOptions must be "name:Visibility=..;LinePattern=..;LineWeight=..;Color=.." and the
        /// options are read by position, so fewer than four parts throw. Example:
        /// "Outer:Visibility=ON;LinePattern=28104;LineWeight=0,35;Color=255,0,0" gives layer
        /// "Outer", visible, Dashed's number as text, weight "0.35" and color "255;0;0".
        /// </summary>
        public static DXFLayer CreateLayer(string argOptions, string dxfLayerName)
        {
            // The name is everything before the first ':'; every "name:" occurrence is then
            // removed before the rest is split on ';'.
            var layerName = argOptions.Split(new char[] { ':' })[0];
            var layerOptions = argOptions.Replace(layerName + ":", string.Empty).Split(new char[] { ';' });
            // Visibility counts as on only for "on" in any letter case.
            var modelViewsVisible = layerOptions[0].Replace("Visibility=", string.Empty).ToLower().ToLower().Equals("on");

            var lineType = layerOptions[1].Replace("LinePattern=", string.Empty);

            // Each listed pattern code is replaced by the matching DxfLinePattern member's
            // integer, kept as a string.
            if (lineType.Equals("28100"))
            {
                // The line pattern's number is written in decimal form.
                lineType = ((int)DxfLinePattern.Continuous).ToString();
            }
            else if (lineType.Equals("28101"))
            {
                lineType = ((int)DxfLinePattern.Dotted).ToString();
            }
            else if (lineType.Equals("28104"))
            {
                lineType = ((int)DxfLinePattern.Dashed).ToString();
            }
            else if (lineType.Equals("28106"))
            {
                lineType = ((int)DxfLinePattern.LongDash).ToString();
            }
            else if (lineType.Equals("28108"))
            {
                lineType = ((int)DxfLinePattern.LongDash2).ToString();
            }
            else if (lineType.Equals("28110"))
            {
                lineType = ((int)DxfLinePattern.DashDot2x2).ToString();
            }
            else if (lineType.Equals("28112"))
            {
                lineType = ((int)DxfLinePattern.DashDot2x3).ToString();
            }
            else if (lineType.Equals("28114"))
            {
                lineType = ((int)DxfLinePattern.DashDotDot).ToString();
            }
            else if (lineType.Equals("28103"))
            {
                lineType = ((int)DxfLinePattern.DashDot).ToString();
            }
            else if (lineType.Equals("28105"))
            {
                lineType = ((int)DxfLinePattern.MDash).ToString();
            }
            else if (lineType.Equals("28107"))
            {
                lineType = ((int)DxfLinePattern.MDash2).ToString();
            }
            else if (lineType.Equals("28109"))
            {
                lineType = ((int)DxfLinePattern.ShortDash).ToString();
            }
            else if (lineType.Equals("28111"))
            {
                lineType = ((int)DxfLinePattern.ShortDash2).ToString();
            }
            else if (lineType.Equals("28113"))
            {
                lineType = ((int)DxfLinePattern.ShortDotted).ToString();
            }
            else
            {
                // Unlisted or empty pattern codes fall back to Continuous, the same result as
                // 28100.
                lineType = ((int)DxfLinePattern.Continuous).ToString();
            }


            var lineWeight = layerOptions[2].Replace("LineWeight=", string.Empty);
            // A decimal comma becomes a dot, e.g. "0,35" becomes "0.35"; otherwise the weight is
            // passed on as text without parsing.
            lineWeight = lineWeight.Replace(',', '.');

            var lineColor = layerOptions[3].Replace("Color=", string.Empty);
            // Commas between colour components become semicolons, e.g. "255,0,0" becomes
            // "255;0;0".
            lineColor = lineColor.Replace(',', ';');

            // dxfLayerName comes from ReadIniFile's mapping of the key, and layerName comes from
            // the file.
            return new DXFLayer(dxfLayerName, layerName, modelViewsVisible, lineType, lineWeight, lineColor);
        }
    }
}
