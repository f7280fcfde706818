/*
 * Toggles the visibility of each user coordinate system in the current selection. Hiding hides
 * only the UCS itself. Showing it also sets its three axes, three planes and origin from the
 * configured show flags. Selected objects that are not UCSs are ignored.
 */
using Valrizo.T4I.CommandsExtension.Configuration;
using Valrizo.T4I.Types.Impl;
using Inventor;

namespace Valrizo.T4I.CommandsExtension.Commands
{
    internal class UssVisibilityCmd : T4ICommand
    {
        private readonly CommandExtensionsConfig config;

        public UssVisibilityCmd(
            Types.Interfaces.IModuleServer moduleServer,
            CommandExtensionsConfig config)
            : base(moduleServer, true)
        {
            this.config = config;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            _Document doc = ThisApplication.ActiveEditDocument;
            if (doc == null) return;

            // Each UCS toggles from its own state, so a mixed selection swaps: visible ones are
            // hidden and hidden ones are shown.
            foreach (var item in doc.SelectSet)
            {
                if (item is UserCoordinateSystem ucs)
                {
                    SetVisibility(ucs);
                }
            }
        }

        private void SetVisibility(UserCoordinateSystem ucs)
        {
            // Hiding leaves the sub-element visibility flags as they are. They are only reapplied
            // from config when the UCS is shown again.
            if (ucs.Visible)
            {
                ucs.Visible = false;
            }
            else
            {
                ucs.Visible = true;
                ucs.XAxis.Visible = config.UssVisibilityShowAxes;
                ucs.YAxis.Visible = config.UssVisibilityShowAxes;
                ucs.ZAxis.Visible = config.UssVisibilityShowAxes;

                ucs.XYPlane.Visible = config.UssVisibilityShowPlanes;
                ucs.XZPlane.Visible = config.UssVisibilityShowPlanes;
                ucs.YZPlane.Visible = config.UssVisibilityShowPlanes;

                ucs.Origin.Visible = config.UssVisibilityShowOrigin;
            }
        }

        /// <summary>
        /// Returns true as soon as any UCS is found in the selection, and false for an empty
        /// selection or one without any UCS.
        /// </summary>
        public static bool IsValidSelection(SelectSet selectSet)
        {
            foreach (object o in selectSet)
            {
                if (o is UserCoordinateSystem)
                    return true;
            }
            return false;
        }
    }
}
