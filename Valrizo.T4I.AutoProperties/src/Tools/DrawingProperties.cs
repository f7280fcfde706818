/*
 * Writes view scales and the paper format of a drawing into title-block prompt text boxes and into
 * user properties, each part switched on by its own configuration flag. SetScaleAndFormat first
 * fills the prompts on every sheet's title block and then sets the document-level properties from
 * the first sheet and first view. Each pass builds a DrawingInfo with the configured scale
 * separator, and all scale text comes from it. Failures are logged: a failing sheet does not stop
 * the other sheets, and a failing property does not stop the other properties.
 */
using System;
using System.Reflection;
using System.Text;
using Inventor;
using Valrizo.T4I.AutoProperties.PaperSize;
using log4net;
using DrwDoc = Inventor.DrawingDocument;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public class DrawingProperties : ToolBase, IDrawingProperties
    {
        private readonly IDrawingPropertiesConfig drawingPropertiesConfig;

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public DrawingProperties(IDrawingPropertiesConfig drawingPropertiesConfig)
        {
            this.drawingPropertiesConfig = drawingPropertiesConfig;
        }

        public void SetScaleAndFormat(DrwDoc drwDoc)
        {
            log.Debug("Start");
            var oDrwDocInfo = new DrawingInfo(drwDoc);

            // Set before any scale is formatted, because the separator is part of every returned
            // scale string.
            oDrwDocInfo.ScaleSeparator = drawingPropertiesConfig.ScaleSepparator;

            foreach (Sheet oSheet in drwDoc.Sheets)
            {
                // Any exception from this sheet, including those rethrown by SetTextboxPrompts, is
                // logged and the loop moves on to the next sheet.
                try
                {
                    var titleBlock = oSheet.TitleBlock;

                    if (titleBlock == null)
                    {
                        continue;
                    }

                    SetTextboxPrompts(titleBlock, oDrwDocInfo);
                }
                catch (Exception e)
                {
                    log.Error(String.Format("Processing sheet {0} failed", oSheet.Name), e);
                    continue;
                }
            }

            // Runs once after all sheets are done, and uses its own DrawingInfo.
            SetScaleAndFormatProperties(drwDoc);
        }

        /// <summary>
        /// Builds the other-scales text for the whole drawing when sheet is null, or else for one
        /// sheet. Example: scales "1:2", "1:5", "1:10" with the first scale included, prefix " (",
        /// separator ", " and suffix ")" give "1:2 (1:5, 1:10)". The loop leaves a trailing ", ",
        /// and the Replace removes it.
        /// </summary>
        private string SetOtherViewsScales(DrawingInfo oDrwDocInfo, Sheet sheet = null)
        {
            string[] aScales;

            try
            {
                if (sheet is null)
                {
                    aScales = oDrwDocInfo.AllViewScales(drawingPropertiesConfig.IncludeFirstViewScale);
                }
                else
                {
                    aScales = oDrwDocInfo.AllViewScales(sheet, drawingPropertiesConfig.IncludeFirstViewScale);
                }
            }
            catch (Exception e)
            {
                log.Error("Set scales collection failed.", e);
                return "";
            }

            bool noOtherScales = true;

            foreach (string s in aScales)
            {
                if (s != "")
                {
                    noOtherScales = false;
                    break;
                }
            }

            if (noOtherScales)
            {
                return "";
            }

            try
            {
                var scalesSb = new StringBuilder();

                // Index 0 is added apart from the others; when it is excluded, AllViewScales has
                // already set it to null, and the loop starts at 1 either way.
                if (drawingPropertiesConfig.IncludeFirstViewScale)
                {
                    scalesSb.Append(aScales[0]);
                }

                scalesSb.Append(drawingPropertiesConfig.OtherScalesPrefix);

                for (int i = 1; i < aScales.Length; i++)
                {
                    if (!string.IsNullOrEmpty(aScales[i]))
                    {
                        scalesSb.AppendFormat("{0}{1}", aScales[i], drawingPropertiesConfig.OtherScalesSepparator);
                    }
                }

                // Limited to the last separator-length characters, so only a trailing separator is
                // removed and separators inside the scale strings are kept.
                scalesSb.Replace(drawingPropertiesConfig.OtherScalesSepparator, string.Empty, scalesSb.Length - drawingPropertiesConfig.OtherScalesSepparator.Length, drawingPropertiesConfig.OtherScalesSepparator.Length);

                scalesSb.Append(drawingPropertiesConfig.OtherScalesSuffix);

                log.Debug(String.Format("Return {0}", scalesSb));

                return scalesSb.ToString();
            }
            catch (Exception e)
            {
                log.Error("Build return value failed", e);
                return "";
            }
        }

        /// <summary>
        /// The three properties are set in separate try blocks, so a failure in one is logged and
        /// the next is still attempted.
        /// </summary>
        private void SetScaleAndFormatProperties(DrwDoc drwDoc)
        {
            var drwDocInfo = new DrawingInfo(drwDoc);
            drwDocInfo.ScaleSeparator = drawingPropertiesConfig.ScaleSepparator;

            // FirstViewScaleInProp
            if (drawingPropertiesConfig.UseFirstViewScaleInProp)
            {
                log.Debug("Start FirstViewScaleInProp");

                try
                {
                    // Inventor collections are indexed from 1, so this is the first view of the
                    // first sheet. Its ScaleString is reformatted rather than its numeric Scale.
                    DrawingView oFirstView = drwDoc.Sheets[1].DrawingViews[1];
                    SetUserPropertyValue(drwDoc as Document, drawingPropertiesConfig.FirstViewScalePropName, drwDocInfo.GetStringScale(oFirstView.ScaleString), drawingPropertiesConfig.AlwaysCreateProperty);
                }
                catch (Exception e)
                {
                    log.Error("Set first scale failed", e);
                }
            }

            // OtherViewScalesInProp
            if (drawingPropertiesConfig.UseOtherViewScalesInProp)
            {
                log.Debug("Start OtherViewScalesInProp");

                try
                {
                    // With no sheet given, the scales are collected across every sheet of the
                    // drawing.
                    SetUserPropertyValue(drwDoc as Document, drawingPropertiesConfig.OtherViewScalesPropName, SetOtherViewsScales(drwDocInfo), drawingPropertiesConfig.AlwaysCreateProperty);
                }
                catch (Exception e)
                {
                    log.Error("Set other scales failed", e);
                }
            }

            // FormatInProp
            if (drawingPropertiesConfig.UseFormatInProp)
            {
                log.Debug("Start FormatInProp");

                try
                {
                    // The document property always describes the first sheet, whatever sizes the
                    // other sheets have.
                    SetUserPropertyValue(drwDoc as Document, drawingPropertiesConfig.FormatPropName, GetSheetFormat(drwDoc.Sheets[1], drwDocInfo), drawingPropertiesConfig.AlwaysCreateProperty);
                }
                catch (Exception e)
                {
                    log.Error("Set paper size failed", e);
                }
            }
        }

        /// <summary>
        /// A text box is matched when its definition text equals a configured prompt, and then the
        /// prompt result on this title block is set. Scale failures are rethrown, which ends the
        /// caller's work on this whole sheet. A format failure only skips this box.
        /// </summary>
        private void SetTextboxPrompts(TitleBlock titleBlock, DrawingInfo drwDocInfo)
        {
            foreach (TextBox tbox in titleBlock.Definition.Sketch.TextBoxes)
            {
                if (tbox.Text == drawingPropertiesConfig.FirstViewScaleTextboxPrompt && drawingPropertiesConfig.UseFirstViewScaleOnSheet)
                {
                    log.Debug("Start FirstViewScaleOnSheet");

                    try
                    {
                        // The title block's parent is its sheet, so the scale comes from that
                        // sheet's first view.
                        string scale = drwDocInfo.GetStringScale(titleBlock.Parent.DrawingViews[1].ScaleString);
                        titleBlock.SetPromptResultText(tbox, scale);
                    }
                    catch (Exception e)
                    {
                        log.Error("Set scale failed", e);
                        throw;
                    }
                }

                if (tbox.Text == drawingPropertiesConfig.OtherViewScalesTextboxPrompt && drawingPropertiesConfig.UseOtherViewScalesOnSheet)
                {
                    log.Debug("Start OtherViewScalesOnSheet");

                    try
                    {
                        string scale = SetOtherViewsScales(drwDocInfo, titleBlock.Parent);
                        titleBlock.SetPromptResultText(tbox, scale);
                    }
                    catch (Exception e)
                    {
                        log.Error("Set scale failed", e);
                        throw;
                    }
                }

                if (tbox.Text == drawingPropertiesConfig.FormatTextboxPrompt && drawingPropertiesConfig.UseFormatOnSheet)
                {
                    log.Debug("Start FormatOnSheet");

                    try
                    {
                        titleBlock.SetPromptResultText(tbox, GetSheetFormat(titleBlock.Parent, drwDocInfo));
                    }
                    catch (Exception e)
                    {
                        log.Error("Set paper size failed", e);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the paper size of the sheet.
        /// </summary>
        /// <param name="sheet"></param>
        /// <returns>Size of paper with respect to the <see cref="IDrawingPropertiesConfig"/> parameter values.</returns>
        private string GetSheetFormat(Sheet sheet, DrawingInfo drwDocInfo)
        {
            // The custom table is parsed again on every call and is consulted only for custom
            // sheet sizes. Width and height are passed in millimetres; every other case falls back
            // to the ISO and letter naming in DrawingInfo.
            if (drawingPropertiesConfig.UseCustomPaperSizeTable && sheet.Size == DrawingSheetSizeEnum.kCustomDrawingSheetSize)
            {
                var paperSizeTable = PaperSizeTable.Parse(drawingPropertiesConfig.CustomPaperSizeTable);
                var paperSizeSelector = new PaperSizeSelector(paperSizeTable.PaperSizes, drawingPropertiesConfig.CustomPaperSizeFormat);
                return paperSizeSelector.GetPaperSize(sheet.Width * 10.0, sheet.Height * 10.0);
            }

            return drwDocInfo.Format(sheet);
        }
    }
}
