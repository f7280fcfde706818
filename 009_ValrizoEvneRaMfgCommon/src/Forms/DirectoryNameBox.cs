using System;
using System.Windows.Forms;

namespace Valrizo.EvneRa.MfgCommon.Forms
{
    /// <summary>
    /// A text box for a folder with a browse button that opens a folder dialog.
    /// </summary>
    public class DirectoryNameBox : UserControl
    {
        private readonly TextBox textBox;
        private readonly Button browseButton;

        public DirectoryNameBox()
        {
            textBox = new TextBox { Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
            browseButton = new Button { Text = "...", Width = 30, Anchor = AnchorStyles.Right | AnchorStyles.Top };
            browseButton.Click += BrowseButton_Click;
            Controls.Add(textBox);
            Controls.Add(browseButton);
            Height = textBox.Height;
            LayoutChildren();
        }

        public string DirectoryName
        {
            get => textBox.Text;
            set => textBox.Text = value ?? string.Empty;
        }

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

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = DirectoryName })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) DirectoryName = dialog.SelectedPath;
            }
        }
    }
}
