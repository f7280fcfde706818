/*
 * Keeps a user-defined target property in step with a source property. When the config flag is on
 * and the source exists, DataMatrixCalculator renders the source value as character art and the
 * result is stored in the target. A missing target is first created empty, but only if the config
 * allows it.
 */
using System;
using Valrizo.EvneRa.InventorCommon;
using Inventor;

namespace Valrizo.T4I.QRCodeTools.Tools
{
    public class DataMatrixUpdator : IDataMatrixUpdator
    {
        readonly IDataMatrixUpdatorConfig config;

        public DataMatrixUpdator(IDataMatrixUpdatorConfig config)
        {
            this.config = config;
        }

        public void UpdateDataMatrix(Inventor.Document documentObject)
        {
            if (!this.config.DataMatrixUpdateTgtPropertyOnSave)
                return;

            var properties = new ComponentProperties(documentObject);
            var srcProp = properties.UserDefinedProperties.GetProperty(this.config.DataMatrixSrcPropertyName);
            if (srcProp == null)
                return;

            var tgtProp = properties.UserDefinedProperties.GetProperty(this.config.DataMatrixTgtPropertyName);
            if (tgtProp == null)
            {
                if (!this.config.DataMatrixCreateMissingTgtProperty)
                    return;

                tgtProp = properties.UserDefinedProperties.CreateProperty(this.config.DataMatrixTgtPropertyName, "");
            }

            var symMatrix = DataMatrixCalculator.CalcuateDataMatrix(srcProp.Value.ToString(), this.config.DataMatrixScheme);

            // An empty result leaves the target as it is, and an identical result is not
            // reassigned.
            if (!String.IsNullOrEmpty(symMatrix) && tgtProp.Value.ToString() != symMatrix)
                tgtProp.Value = symMatrix;
        }
    }
}
