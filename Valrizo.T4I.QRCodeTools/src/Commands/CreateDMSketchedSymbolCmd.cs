/*
 * Places a DataMatrix sketched symbol on the active sheet of a drawing. ExecuteCommand stops
 * unless the active edit document is a drawing. It then shows a dialog, seeded with the configured
 * scheme, until DataMatrixCalculator returns a string or the user gives up. The string becomes the
 * single prompt value of a symbol placed at the sheet origin. Its definition is looked up by the
 * configured marker name and built when missing. The source text and scheme are kept in an
 * attribute set on the new symbol.
 */
using System;
using System.Windows.Forms;
using Inventor;
using Valrizo.T4I.Types.Interfaces;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.QRCodeTools.Configuration;
using Valrizo.T4I.QRCodeTools.Properties;
using Valrizo.T4I.QRCodeTools.Tools;
using Valrizo.T4I.QRCodeTools.UI;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using DataMatrix.net;

namespace Valrizo.T4I.QRCodeTools.Commands
{
  /// <summary>
  /// Command to create a dm-symbol
  /// </summary>
  internal class CreateDMSketchedSymbolCmd : T4ICommand
  {
    #region pvt data             //------------------------------------------------------------
    /// <summary>
    /// Supplies the dialog's initial scheme and the marker name, font name, font size, line spacing
    /// and width scale used to find or build the symbol definition.
    /// </summary>
    QRCodeConfig c;     // configuration
    #endregion

    #region Life cycle               //------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="moduleServer"></param>
    /// <param name="config"></param>
    public CreateDMSketchedSymbolCmd(IModuleServer moduleServer,
                                    QRCodeConfig config)
      : base(moduleServer, true)
    {
      c = config;
    }
    #endregion

    #region Private implementation      //------------------------------------------------------------

    /// <summary>
    /// A field rather than a local, so it keeps the scheme chosen in the last dialog round of this
    /// command instance until it is overwritten.
    /// </summary>
    private DmtxScheme dmtxScheme;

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
      CreateDMSymbolDlg f = new CreateDMSymbolDlg();
      // Only the starting value; the scheme actually used is read back from the dialog after each
      // OK.
      f.DmtxScheme = c.DataMatrixScheme;
      string dataString = "";
      bool doRetry = true;
      string text = null;
      // The loop ends when encoding succeeds, when the dialog returns anything other than OK (the
      // command quits at once), or when the user answers No to the retry prompt.
      while (doRetry)
      {
        if (f.ShowDialog(InventorMainWindow) != DialogResult.OK) return;

        text = f.ContentText;
        dmtxScheme = f.DmtxScheme;

        try
        {
          dataString = DataMatrixCalculator.CalcuateDataMatrix(text, dmtxScheme);
          doRetry = false;
        }
        catch (Exception ex)
        {
          // Yes reopens the same dialog instance; No ends the loop with dataString still empty, so
          // the check below quits without touching the drawing.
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

      // The symbol itself holds only the encoded string, so the unencoded input is stored next to
      // it under a fixed set name.
      AttributeSet symbolData = sketchedSymbol.AttributeSets.Add("Valrizo.T4I.DataMatrix");

      // add
      symbolData.Add("TextValue", ValueTypeEnum.kStringType, text);
      // The scheme is stored as its integer enum value, not its name.
      symbolData.Add("DmtxScheme", ValueTypeEnum.kIntegerType, (int)dmtxScheme);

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
      // The QR-code command reads the same config key, so both commands share one definition when
      // given the same config.
      string markerName = c.QRMarkName;
      try
      {
        // The indexer throws when no definition has this name; any exception here leads to
        // building one under that name with the configured font settings.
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
