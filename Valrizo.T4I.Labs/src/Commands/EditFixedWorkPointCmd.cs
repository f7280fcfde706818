using System.Linq;
using Inventor;
using Valrizo.T4I.Labs.Configuration;
using Valrizo.T4I.Labs.UI.CreateFixedWorkPoint;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Moves a work point: the selected one, else the one the user picks. The mini toolbar shows
    /// its coordinates; OK or Apply fixes it at the ones entered.
    /// </summary>
    public class EditFixedWorkPointCmd : LabsCommand
    {
        /// <summary>
        /// The extension hands the Labs settings to the command; it reads none of them.
        /// </summary>
        public EditFixedWorkPointCmd(Inventor.Application inventor, PrileLinConfig config) : base(inventor)
        {
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            var document = ThisApplication.ActiveEditDocument;
            var workPoint = document.SelectSet.OfType<WorkPoint>().FirstOrDefault()
                ?? ThisApplication.CommandManager.Pick(SelectionFilterEnum.kWorkPointFilter, "Select a work point") as WorkPoint;
            // Nothing picked: the user canceled.
            if (workPoint == null) return;

            var units = document.UnitsOfMeasure;
            ICreateFixedWorkPointUI ui = new CreateFixedWorkPointMiniToolbar(ThisApplication);
            ui.X = units.GetStringFromValue(workPoint.Point.X, UnitsTypeEnum.kDefaultDisplayLengthUnits);
            ui.Y = units.GetStringFromValue(workPoint.Point.Y, UnitsTypeEnum.kDefaultDisplayLengthUnits);
            ui.Z = units.GetStringFromValue(workPoint.Point.Z, UnitsTypeEnum.kDefaultDisplayLengthUnits);
            ui.OnCreateWorkpoint += (sender, e) =>
            {
                try
                {
                    workPoint.SetFixed(ThisApplication.TransientGeometry.CreatePoint(e.X, e.Y, e.Z));
                    workPoint.Grounded = e.CreateFixed;
                }
                catch (System.Exception ex)
                {
                    CommandFailed(ex);
                }
            };
            ui.ShowUI();
        }
    }
}
