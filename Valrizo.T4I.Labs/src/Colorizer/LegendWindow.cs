using System.Collections.Generic;
using System.Windows.Forms;
using Inventor;

namespace Valrizo.T4I.Labs.Colorizer
{
    /// <summary>
    /// What a colour of the components stands for: one entry per value or per step of a scale.
    /// </summary>
    public class LegendEntry
    {
        public LegendEntry(string text, System.Drawing.Color color)
        {
            Text = text;
            Color = color;
        }

        public string Text { get; }

        public System.Drawing.Color Color { get; }
    }

    /// <summary>
    /// A dockable window that shows the legend of the last colouring: each entry's text on its
    /// colour. The window is made on the first legend shown.
    /// </summary>
    public class LegendWindow
    {
        private const string DockableWindowInternalName = "Valrizo_T4ILabs_LegendDockableWindow";

        private readonly Inventor.Application inventor;
        private DockableWindow dockableWindow;
        private FlowLayoutPanel panel;

        public LegendWindow(Inventor.Application inventor)
        {
            this.inventor = inventor;
        }

        public IList<LegendEntry> Entries { get; private set; } = new List<LegendEntry>();

        public void Show(string title, IList<LegendEntry> entries)
        {
            if (dockableWindow == null)
            {
                panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false };
                dockableWindow = inventor.UserInterfaceManager.DockableWindows.Add(T4ILabsExtension.ClientId, DockableWindowInternalName, title);
                dockableWindow.AddChild(panel.Handle.ToInt64());
                dockableWindow.SetDockingState(DockingStateEnum.kDockRight);
            }

            Entries = entries;
            panel.Controls.Clear();
            foreach (var entry in entries)
            {
                // Light colours get black text, dark ones white, so that every text can be read.
                var foreColor = entry.Color.GetBrightness() > 0.5 ? System.Drawing.Color.Black : System.Drawing.Color.White;
                panel.Controls.Add(new Label { Text = entry.Text, BackColor = entry.Color, ForeColor = foreColor, AutoSize = true, Padding = new Padding(4) });
            }

            dockableWindow.Title = title;
            dockableWindow.Visible = true;
        }

        public void Hide()
        {
            if (dockableWindow != null) dockableWindow.Visible = false;
        }
    }
}
