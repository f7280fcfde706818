/*
 * Contracts for updating a DataMatrix value in a document, plus settings for the source and target
 * properties, save-time update, target creation and scheme.
 */
using DataMatrix.net;

namespace Valrizo.T4I.QRCodeTools.Tools
{
  public interface IDataMatrixUpdator
  {
    void UpdateDataMatrix(Inventor.Document documentObject);
  }

  public interface IDataMatrixUpdatorConfig
  {
    bool DataMatrixUpdateTgtPropertyOnSave { get; set; }
    string DataMatrixSrcPropertyName { get; set; }
    string DataMatrixTgtPropertyName { get; set; }
    bool DataMatrixCreateMissingTgtProperty { get; set; }
    DmtxScheme DataMatrixScheme { get; set; }

  }
}
