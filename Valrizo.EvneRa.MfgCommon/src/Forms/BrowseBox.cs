using System;
using System.Windows.Forms;

namespace Valrizo.EvneRa.MfgCommon.Forms
{
    /// <summary>
    /// A text box with a browse button beside it; subclasses say what the button browses for.
    /// </summary>
    public abstract class BrowseBox : UserControl
    {
        protected readonly TextBox textBox;
        private readonly Button browseButton;

        protected BrowseBox()
        {
            textBox = new TextBox { Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
            browseButton = new Button { Text = "...", Width = 30, Anchor = AnchorStyles.Right | AnchorStyles.Top };
            browseButton.Click += (sender, e) => Browse();
            Controls.Add(textBox);
            Controls.Add(browseButton);
            Height = textBox.Height;
            LayoutChildren();
        }

        protected abstract void Browse();

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChildren();
        }

        private void LayoutChildren()
        {
            if (textBox == null) return;
            browseButton.SetBounds(Width - browseButton.Width, 0, browseButton.Width, textBox.Height);
            textBox.SetBounds(0, 0, Math.Max(0, Width - browseButton.Width - 3), textBox.Height);
        }
    }
}
