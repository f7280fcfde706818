/*
 * Builds the input field for one configured document property. A singleton picks a field class
 * from the property's value type, looks the property up in the document, and disables the field
 * when that lookup fails.
 */
using Inventor;
using System.Windows.Forms;
using System;
namespace Valrizo.T4I.PropertiesEditor.PropertyFields
{
    public class PropertyFieldFactory 
    {
        int labelWidth = 120;

        private PropertyFieldFactory()
        {
        }

        /// <summary>
        /// Created eagerly with the type, so every caller shares one instance and its LabelWidth,
        /// which starts at 120.
        /// </summary>
        private static PropertyFieldFactory inst = new PropertyFieldFactory();
        public static PropertyFieldFactory instance { get { return inst; } }

        public int LabelWidth { get => labelWidth; set => labelWidth = value; }

        public PropertyFieldBase GetiPropertyField(Document document, iPropertyInfo p)
        {
            // Material fields skip the property-set lookup and receive only the display name,
            // label width and document.
            if (p.ValueType==iPropertyInfo.ValueTypeEnum.material)
                return GetMaterialField(document, p);

            bool active = true;
            Property prop = null;
            try
            {
                // A missing property set or property throws here; the field is then built with a
                // null property and disabled instead of failing.
                prop = document.PropertySets[p.PropertySet][p.PropertyName];
            }
            catch
            {
                active = false;
            }

                PropertyFieldBase pf = null;
                switch (p.ValueType)
                {
                case iPropertyInfo.ValueTypeEnum.bln:
                        pf = new PropertyFieldBoolean(prop, LabelWidth, p, document);
                        break;
                    case iPropertyInfo.ValueTypeEnum.date:
                        pf = new PropertyFieldDate(prop, LabelWidth, p, document);
                        break;
                    case iPropertyInfo.ValueTypeEnum.number:
                        pf = new PropertyFieldNumber(prop, LabelWidth, p, document);
                        break;
                    case iPropertyInfo.ValueTypeEnum.text:
                        pf = new PropertyFieldText(prop, LabelWidth, p, document);
                        break;
                    case iPropertyInfo.ValueTypeEnum.values:
                        pf = new PropertyFieldSelect(prop, LabelWidth, p.Values, p, document);
                        break;
                    // Any value type not listed above falls back to a text field.
                    default:
                        pf = new PropertyFieldText(prop, LabelWidth, p, document);
                        break;
                }
            if (!active) pf.ControlEnabled = false;
            // Only an empty label is replaced by the display name; a null label is left as it is.
            if (pf.Label == "") pf.Label = p.DisplayName;
            return pf;
        }

        private PropertyFieldBase GetMaterialField(Document document, iPropertyInfo p)
        {
            return new MaterialField(p.DisplayName, LabelWidth, document);
        }

    }
}
