using stdole;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valrizo.EvneRa.InventorCommon.CommandBase
{
    /// <summary>
    /// Turns an icon into the 16 and 32 pixel pictures the ribbon shows.
    /// </summary>
    public class CommandIcon : ICommandIcon
    {
        public CommandIcon(Icon icon)
        {
            SmallRibboIcon = ToPicture(icon, 16);
            LargeRibboIcon = ToPicture(icon, 32);
        }

        public IPictureDisp SmallRibboIcon { get; }

        public IPictureDisp LargeRibboIcon { get; }

        /// <summary>
        /// Null when there is no icon or the picture can't be made (no OLE, as under Mono): the
        /// button is then created without it.
        /// </summary>
        private static IPictureDisp ToPicture(Icon icon, int size)
        {
            if (icon == null) return null;
            try
            {
                return PictureConverter.ToPicture(new Icon(icon, size, size).ToBitmap());
            }
            catch (Exception)
            {
                return null;
            }
        }

        private class PictureConverter : AxHost
        {
            private PictureConverter() : base(string.Empty) { }

            public static IPictureDisp ToPicture(Image image) => (IPictureDisp)GetIPictureDispFromPicture(image);
        }
    }
}
