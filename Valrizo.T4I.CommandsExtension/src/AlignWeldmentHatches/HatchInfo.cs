using Inventor;

namespace Valrizo.T4I.CommandsExtension.AlignWeldmentHatches
{
    /// <summary>
    /// The hatch settings of one weldment component; the dialog edits the same object the command
    /// later applies.
    /// </summary>
    internal class HatchInfo
    {
        public ComponentOccurrence Component { get; set; }

        /// <summary>
        /// Angle in radians, as the host keeps it.
        /// </summary>
        public double Angle { get; set; }

        public double Scale { get; set; }
    }
}
