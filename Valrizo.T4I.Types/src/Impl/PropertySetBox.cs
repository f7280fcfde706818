/*
 * A text box that shows a property set's display name while its Text property reads and writes the
 * set's internal id. A value that matches no known entry passes through unchanged in both
 * directions.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Valrizo.T4I.Types.Impl
{
    public class PropertySetBox : TextBox
    {
        protected List<PropertySetInfo> PropertySets = new List<PropertySetInfo>
        {
            new PropertySetInfo("{F29F85E0-4FF9-1068-AB91-08002B27B3D9}", "Inventor Summary"),
            new PropertySetInfo("{D5CDD502-2E9C-101B-9397-08002B2CF9AE}", "Document Summary"),
            new PropertySetInfo("{32853F0F-3444-11D1-9E93-0060B03C1CA6}", "Design Tracking"),
            new PropertySetInfo("{D5CDD505-2E9C-101B-9397-08002B2CF9AE}", "User Defined"),
        };
        
        /// <summary>
        /// Hidden stops the designer from serialising Text into generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                var val = base.Text;
                foreach (var psn in PropertySets)
                {
                    // Matching is exact and case-sensitive. Text typed as a display name also
                    // reads back as the id; any other text is returned as typed.
                    if (psn.DisplayName == val) return psn.InternalName;
                }

                return val;
            }

            set
            {
                foreach (var psn in PropertySets)
                {
                    // For example, setting the User Defined entry's id shows "User Defined", and
                    // reading Text then returns that id again.
                    if (psn.InternalName == value)
                    {
                        base.Text = psn.DisplayName;
                        return;
                    }
                }

                base.Text = value;
            }
        }

        public class PropertySetInfo
        {
            public PropertySetInfo(string internalName, string displayName) 
            {
                InternalName = internalName;
                DisplayName = displayName;
            }

            public string InternalName { get; set; }
            public string DisplayName { get; set; }
        }
    }
}
