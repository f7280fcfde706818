using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using Inventor;
using TextBox = System.Windows.Forms.TextBox;
using System.Globalization;
namespace Valrizo.T4I.PropertiesEditor.PropertyFields
{
    /// <summary>
    /// tridy pro reprezentaci hodnot s UI.
    /// Pouzite pro nastaveni jednotlivych hodnot ve formulari pri zobrazeni.
    /// </summary>
    public class PropertyFieldNumber : PropertyFieldBase
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private double lastValidValue;

        private TextBox numBox;

        public PropertyFieldNumber(Property prop, int labelWidth, iPropertyInfo propInfo, Document document) : 
            base(prop, labelWidth, propInfo, document)
        {            
        }

        /// <summary>
        /// Validates the text of the number box and keeps the last valid value
        /// </summary>
        private void checkNumBox()
        {
            // Parses with the current culture first, then with US English, so "1.5" is accepted
            // where the culture expects "1,5". Text that fails both is replaced with the last
            // valid value, so the box never keeps unparsable input.
            string orgText = numBox.Text;
            double value;
            // if number is valid
            if (Double.TryParse(orgText, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                lastValidValue = value;
                numBox.Text = value.ToString();
            }
            else
            {
                //for broader compatibility try Double.Parse with English culture
                try 
                {
                    value = Double.Parse(orgText,CultureInfo.GetCultureInfo(0x0409));
                    lastValidValue = value;
                    numBox.Text = value.ToString();
                }
                catch (Exception)
                {
                    //everythig else has failed so set the last valid value
                    numBox.Text = lastValidValue.ToString();
                }            
            }
        }

        /// <summary>
        /// Saves field value to parameter
        /// </summary>
        public override void Save()
        {
            // A missing property or a disabled field is never written.
            if (oProp == null) return;
            if (!ControlEnabled) return;
            // Validates again before writing, because Validated may not have fired if focus never
            // left the box.
            checkNumBox();
            oProp.Value = lastValidValue;
        }

        /// <summary>
        /// Contains textbox control
        /// </summary>
        protected override Control PropertyControl 
        {
            get 
            {                
                // Created on first access, so the Validated handler is attached exactly once.
                if (numBox == null) createNumBox();
                return numBox; 
            }
        }

        protected override void SetControlValue(Property prop)
        {
            try
            {
                // Any parse failure lands in the outer catch, shows "0", and keeps the previous
                // lastValidValue.
                lastValidValue = double.Parse(prop.Value.ToString());
                string text = lastValidValue.ToString();
                // Only read-only fields use the display format. Editable text must stay parseable
                // by checkNumBox.
                if (propertyInfo.ReadOnly)
                {
                    try
                    {
                        // A null format becomes "", which gives the default number format.
                        text = lastValidValue.ToString(propertyInfo?.StringFormat ?? "");
                    }
                    catch
                    {
                        log.Error("Invalid number format '" + propertyInfo?.StringFormat + "'");
                    }
                }
                numBox.Text = text;
            }
            catch
            {
                numBox.Text = "0";
            }
        }

        /// <summary>
        /// Creates the number textbox and hooks its validation
        /// </summary>
        private void createNumBox()
        {
            numBox = new TextBox();
            numBox.Validated += numBox_Validated;
        }

        /// <summary>
        /// Actual validation of numeric field appear here
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numBox_Validated(object sender, EventArgs e)
        {
            checkNumBox();            
        }



    }
}
