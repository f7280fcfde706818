using System.Windows.Forms;

namespace Valrizo.EvneRa.MfgCommon.Forms
{
    /// <summary>
    /// A text box for a folder with a browse button that opens a folder dialog.
    /// </summary>
    public class DirectoryNameBox : BrowseBox
    {
        public string DirectoryName
        {
            get => textBox.Text;
            set => textBox.Text = value ?? string.Empty;
        }

        protected override void Browse()
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = DirectoryName })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) DirectoryName = dialog.SelectedPath;
            }
        }
    }
}
