/*
 * A combo box over DmtxScheme values that can drop the two automatic schemes from its list.
 */
using System.Collections.Generic;
using DataMatrix.net;
using Valrizo.EvneRa.MfgCommon.Forms;

namespace Valrizo.T4I.QRCodeTools.Configuration
{
  internal class DataMatrixSchemeEnumComboBox : EnumComboBox<DmtxScheme>
  {
    /// <summary>
    /// Removes the automatic schemes from the list
    /// </summary>
    public void RemoveUnsupportedSchemes()
    {
      try
      {
        // Items are matched by the scheme's name string, and any exception thrown during removal
        // is ignored.
        Items.Remove(DmtxScheme.DmtxSchemeAutoBest.ToString());
        Items.Remove(DmtxScheme.DmtxSchemeAutoFast.ToString());
      }
      catch { }
    }
  }
}
