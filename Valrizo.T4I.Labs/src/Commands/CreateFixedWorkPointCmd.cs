using System;
using Inventor;
using Valrizo.T4I.Labs.Configuration;
using Valrizo.T4I.Labs.UI.CreateFixedWorkPoint;

namespace Valrizo.T4I.Labs.Commands
{
    /// <summary>
    /// Creates fixed work points in the part or assembly being edited, at the X, Y and Z entered in
    /// the mini toolbar: Apply creates one and keeps the toolbar open, OK creates one and closes it.
    /// </summary>
    public class CreateFixedWorkPointCmd : LabsCommand
    {
        /// <summary>
        /// The extension hands the Labs settings to the command; it reads none of them.
        /// </summary>
        public CreateFixedWorkPointCmd(Inventor.Application inventor, PrileLinConfig config) : base(inventor)
        {
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            var workPoints = WorkPointsOf(ThisApplication.ActiveEditDocument);

            ICreateFixedWorkPointUI ui = new CreateFixedWorkPointMiniToolbar(ThisApplication);
            ui.OnCreateWorkpoint += (sender, e) =>
            {
                try
                {
                    var workPoint = workPoints.AddFixed(ThisApplication.TransientGeometry.CreatePoint(e.X, e.Y, e.Z));
                    workPoint.Grounded = e.CreateFixed;
                }
                catch (Exception ex)
                {
                    CommandFailed(ex);
                }
            };
            ui.ShowUI();
        }

        /// <summary>
        /// Work points belong to the definition of a part or an assembly; other documents have none.
        /// </summary>
        private static WorkPoints WorkPointsOf(Document document)
        {
            switch (document)
            {
                case PartDocument part:
                    return part.ComponentDefinition.WorkPoints;
                case AssemblyDocument assembly:
                    return assembly.ComponentDefinition.WorkPoints;
                default:
                    throw new InvalidOperationException("Fixed work points are made in a part or an assembly.");
            }
        }
    }
}
