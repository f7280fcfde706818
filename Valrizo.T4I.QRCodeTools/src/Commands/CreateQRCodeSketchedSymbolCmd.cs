/*
 * Places a QR code sketched symbol on the active sheet of a drawing. ExecuteCommand stops unless
 * the active edit document is a drawing. It then shows a dialog seeded with the configured level,
 * encode mode and error correction. The dialog repeats until QRCodeCalculator produces a string or
 * the user gives up. The text encoding comes from the configured code page on each attempt, so a
 * bad code page surfaces through the same retry prompt as an encoding error. The result is placed
 * at the origin through a definition that is found or built by the configured marker name. The
 * inputs are saved in an attribute set on the symbol.
 */
using System;
using System.Windows.Forms;
using Inventor;
using System.Globalization;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Valrizo.T4I.QRCodeTools.Configuration;
using Valrizo.T4I.QRCodeTools.UI;
using Valrizo.T4I.QRCodeTools.Properties;
using Valrizo.T4I.QRCodeTools.Tools;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using ThoughtWorks.QRCode.Codec;

using System.Text;


namespace Valrizo.T4I.QRCodeTools.Commands
{
  /// <summary>
  /// Command to create a symbol
  /// </summary>
  internal class CreateQRCodeSketchedSymbolCmd : T4ICommand
  {
    #region pvt data             //------------------------------------------------------------
    /// <summary>
    /// Supplies the dialog defaults, the code page, and the marker name and font settings for the
    /// symbol definition.
    /// </summary>
    QRCodeConfig c;     // configuration
    /// <summary>
    /// A field, so it keeps the level from the last accepted dialog round; it is overwritten on
    /// every round and written to the symbol's attributes.
    /// </summary>
    int level = 1;
    CultureInfo cultureInfo;
    IModule module;
    #endregion

    #region Life cycle               //------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="moduleServer"></param>
    /// <param name="config"></param>
    public CreateQRCodeSketchedSymbolCmd(IModuleServer moduleServer,
                                    QRCodeConfig config, CultureInfo cultureInfo, IModule module)
      : base(moduleServer, true)
    {
      c = config;
      this.cultureInfo = cultureInfo;
      this.module = module;
    }
    #endregion

    #region Private implementation      //------------------------------------------------------------

    /// <summary>
    /// implements the ExecuteCommand interface
    /// </summary>
    /// <param name="Context"></param>
    protected override void ExecuteCommand(NameValueMap Context)
    {
      Document doc = ThisApplication.ActiveEditDocument;
      // only valid in a drawing session
      if (doc.DocumentType != DocumentTypeEnum.kDrawingDocumentObject)
      {
        PromptBox.Show(ThisApplication,
                                  Resources.Msg_CommandIsValidOnlyInDrawing);
        return;
      }

      // ask for the text
      CreateQRSymbolDlg f = new CreateQRSymbolDlg(c.QRCodeLevel, c.QREncodeMode, c.QRErrorCorrection);
      string dataString = "";
      bool doRetry = true;
      string SourceText = null;
      // These are declared outside the loop so the values from the final, successful round can
      // still be stored as attributes after it.
      ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION ErrorCorrection = default(QRCodeEncoder.ERROR_CORRECTION);
      ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE EncodeMode = default(QRCodeEncoder.ENCODE_MODE);


      // The loop ends on a successful encode, on any dialog result other than OK (the command
      // quits), or on No at the retry prompt.
      while (doRetry)
      {
        if (f.ShowDialog(InventorMainWindow) != DialogResult.OK) return;

        SourceText = f.SourceText;
        ErrorCorrection = f.ErrorCorrection;
        EncodeMode = f.EncodeMode;

        level = f.CodeLevel;

        try
        {
          // Get the proper encoding from configuration
          System.Text.Encoding textEncoding = GetTextEncoding();

          dataString = QRCodeCalculator.CalculateQrCodeAsString(SourceText, EncodeMode, ErrorCorrection, level, textEncoding);
          doRetry = false;
        }
        catch (Exception ex)
        {
          // Yes shows the dialog again; No leaves dataString empty, so the check below ends the
          // command without changes.
          doRetry = (PromptBox.Show(ThisApplication,
            ex.Message + "\r\n" + Resources.Msg_ChangeEntries, "", MessageBoxButtons.YesNo,
            MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
            PromptMessageRestrictionsEnum.kNonSpecific) == DialogResult.Yes);
        }
      }
      if (string.IsNullOrEmpty(dataString))
        return;

      // Get a drawing Document Object
      DrawingDocument doc2 = doc as DrawingDocument;

      // get symbol definition
      SketchedSymbolDefinition symbol = GetQRCodeSketchedSymbolDefinition(doc2);

      // Create a sketched symbol using the symbol definition
      // no position for now
      SketchedSymbol sketchedSymbol =
        doc2.ActiveSheet.SketchedSymbols.Add(symbol,
        ThisApplication.TransientGeometry.CreatePoint2d(0, 0), 0, 1, new string[] { dataString });

      // The symbol holds only the encoded string, so the parameters needed to produce it again are
      // kept beside it under a fixed set name.
      AttributeSet symbolData = sketchedSymbol.AttributeSets.Add("Valrizo.T4I.QRCode");

      // add
      symbolData.Add("TextValue", ValueTypeEnum.kStringType, SourceText);
      // Both enums are stored as their integer values.
      symbolData.Add("ErrorCorrection", ValueTypeEnum.kIntegerType, (int)ErrorCorrection);
      symbolData.Add("EncodeMode", ValueTypeEnum.kIntegerType, (int)EncodeMode);
      symbolData.Add("Level", ValueTypeEnum.kIntegerType, level);

    }

    /// <summary>
    /// Gets the encoding for a codepage ,read from configuration
    /// Throws an ArgumentException, if the codepage is invalid
    /// </summary>
    /// <returns></returns>
    private System.Text.Encoding GetTextEncoding()
    {
      try
      {
        // The configured value is treated as a code page number; for example, 65001 yields UTF-8.
        return System.Text.Encoding.GetEncoding(c.QRTextCodePage);
      }
      catch (System.Exception ex)
      {
        // Any lookup failure is rethrown as an ArgumentException that names the setting and keeps
        // the original as inner exception; its message reaches the user through the retry prompt.
        throw new ArgumentException("Invalid codepage configuration QRTextCodePage", "QRTextCodePage", ex);
      }
    }


    /// <summary>
    /// Get the sketched symbol defintion from the drawing
    /// Create it if not existent
    /// </summary>
    /// <param name="drw"></param>
    /// <returns></returns>
    SketchedSymbolDefinition GetQRCodeSketchedSymbolDefinition(DrawingDocument drw)
    {
      SketchedSymbolDefinition symbol;
      string markerName = c.QRMarkName;
      try
      {
        // The indexer throws when no definition has this name; any exception leads to building one
        // under that name from the configured font, size, spacing and width scale.
        symbol = drw.SketchedSymbolDefinitions[markerName];
      }
      catch (System.Exception)
      {
        symbol = (new QRCodeSketchedSymbolBuilder(c.QRMarkFontName, c.QRMarkFontSize, c.QRMarkLineSpacing, c.QRMarkWidthScale)).BuildSymbol(drw, markerName);
      }
      return symbol;
    }
    #endregion


  }
}
