using System.IO;
using System.Windows.Forms;

namespace Valrizo.EvneRa.MfgCommon.Forms
{
    /// <summary>
    /// A text box for a file name with a browse button that opens OpenFileDialog.
    /// </summary>
    public class FileNameBox : BrowseBox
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

        public OpenFileDialog OpenFileDialog { get; } = new OpenFileDialog();

        public FileModeEnum FileMode { get; set; } = FileModeEnum.LoadFile;

        public string FileName
        {
            get => textBox.Text;
            set => textBox.Text = value ?? string.Empty;
        }

        protected override void Browse()
        {
            if (OpenFileDialog.ShowDialog(this) != DialogResult.OK) return;
            FileName = FileMode == FileModeEnum.RuleFile
                ? Path.GetFileNameWithoutExtension(OpenFileDialog.FileName)
                : OpenFileDialog.FileName;
        }
    }
}
