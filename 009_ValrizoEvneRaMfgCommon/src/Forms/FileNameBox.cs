using System;
using System.IO;
using System.Windows.Forms;

namespace Valrizo.EvneRa.MfgCommon.Forms
{
    /// <summary>
    /// A text box for a file name with a browse button that opens OpenFileDialog.
    /// </summary>
    public class FileNameBox : UserControl
    {
        /// <summary>
        /// LoadFile keeps the chosen file's full path; RuleFile keeps only the rule's name, the
        /// file name without folder and extension.
        /// </summary>
        public enum FileModeEnum
        {
            LoadFile,
            RuleFile
        }

        private readonly TextBox textBox;
        private readonly Button browseButton;

        public FileNameBox()
        {
            textBox = new TextBox { Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
            browseButton = new Button { Text = "...", Width = 30, Anchor = AnchorStyles.Right | AnchorStyles.Top };
            browseButton.Click += BrowseButton_Click;
            Controls.Add(textBox);
            Controls.Add(browseButton);
            Height = textBox.Height;
            LayoutChildren();
        }

        public OpenFileDialog OpenFileDialog { get; } = new OpenFileDialog();

        public FileModeEnum FileMode { get; set; } = FileModeEnum.LoadFile;

        public string FileName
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
            if (OpenFileDialog.ShowDialog(this) != DialogResult.OK) return;
            FileName = FileMode == FileModeEnum.RuleFile
                ? Path.GetFileNameWithoutExtension(OpenFileDialog.FileName)
                : OpenFileDialog.FileName;
        }
    }
}
