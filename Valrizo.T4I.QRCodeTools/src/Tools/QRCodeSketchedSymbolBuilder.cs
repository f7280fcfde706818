using System;
using System.Globalization;
using Inventor;

namespace Valrizo.T4I.QRCodeTools.Tools
{
    //This code sample demonstrates how to generate sketched symbols 
    //that animate QR-codes for an IDW.
    //QR code: http://en.wikipedia.org/wiki/QR_code  

    public class QRCodeSketchedSymbolBuilder
    {
        private string sFontName;
        private double dFontSize;
        private double dLineSpacing;
        private double dWidthScale;

        public string FontName
        { get { return sFontName; } set { sFontName = value; } }

        public double FontSize
        { get { return dFontSize; } set { dFontSize = value; } }

        public double LineSpacing
        { get { return dLineSpacing; } set { dLineSpacing = value; } }

        public double WidthScale
        { get { return dWidthScale; } set { dWidthScale = value; } }

        /// <summary>
        /// Courier New is monospaced, so every block and space has the same width. The line spacing
        /// of 0.1 is twice the 0.05 font size.
        /// </summary>
        public QRCodeSketchedSymbolBuilder()
            : this("Courier New", 0.05d, 0.1d, 1.8d)
        {
        }

        public QRCodeSketchedSymbolBuilder(
            string fontName, double fontSize, double lineSpacing, double widthScale
            )
        {
            FontName = fontName;
            FontSize = fontSize;
            LineSpacing = lineSpacing;
            WidthScale = widthScale;
        }
        
        /////////////////////////////////////////////////////////////////////////
        //Build the symbol with a prompted text box for the code string.
        public SketchedSymbolDefinition BuildSymbol(DrawingDocument oDrwDoc, string qrSymbolName)
        {
            // Requires an active sheet, which is used only to reach the application's geometry
            // factory.
            Application oInvApp = (Application)oDrwDoc.ActiveSheet.Application;

            // Create a new sketched symbol in the symbol document.
            SketchedSymbolDefinition oSketchSymDef =
                oDrwDoc.SketchedSymbolDefinitions.Add(qrSymbolName);

            //Access the sketch edit frame.
            DrawingSketch oEditedSketch = null;
            // The text box must be added between Edit and ExitEdit.
            oSketchSymDef.Edit(out oEditedSketch);

            
            TextBox oTBox;

            // Add a Text Box with default size. Locale dependent.
            try
            {
                // ToString uses the current culture, so with a comma decimal separator the markup
                // gets "0,05". If AddFitted throws for any reason, the retry formats with en-US,
                // giving "0.05"; a second failure propagates.
                string stringFontSizeOverride = FontSize.ToString();
                // The prompted entry is where the code string is supplied for each symbol
                // instance.
                string textValue = string.Format("<StyleOverride Font='{0}' FontSize='{1}'><Prompt ReadOnlyUniqueID='1'>QR Code string</Prompt></StyleOverride>", FontName, stringFontSizeOverride);

                oTBox = oEditedSketch.TextBoxes.AddFitted(oInvApp.TransientGeometry.CreatePoint2d(0, 0), textValue);
            }
            catch (Exception)
            {
                // Add a Text Box with default size. Locale independent.
                string stringFontSizeOverride = FontSize.ToString(new CultureInfo("en-US"));
                string textValue = string.Format("<StyleOverride Font='{0}' FontSize='{1}'><Prompt ReadOnlyUniqueID='1'>QR Code string</Prompt></StyleOverride>", FontName, stringFontSizeOverride);

                oTBox = oEditedSketch.TextBoxes.AddFitted(oInvApp.TransientGeometry.CreatePoint2d(0, 0), textValue);
            }
            
            // And set the line spacing type.
            oTBox.LineSpacingType = TextLineSpacingTypeEnum.kExactSpacing;

            // We don't want to use the default line spacing, 
            // so adjust it such that the character sets are 
            // evenly spaced and match real QR-codes.
            oTBox.LineSpacing = LineSpacing;

            // Widens each character in the text to match QR-code
            oTBox.WidthScale = WidthScale;

            // Allow the string to span multiple lines.
            oTBox.SingleLineText = false;
            // And set the left top corner as the anchor.
            oTBox.VerticalJustification = VerticalTextAlignmentEnum.kAlignTextTop;
            // Anchors the block at its top-left corner, so rows grow downward from the insertion
            // point.
            oTBox.HorizontalJustification = HorizontalTextAlignmentEnum.kAlignTextLeft;

            // Exit the edit mode.
            oSketchSymDef.ExitEdit();

            return oSketchSymDef;
        }

    }
}
