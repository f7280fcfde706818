// Stand-in for the CAD program's API (namespace Inventor): what a document tells of its file (model
// state, thumbnail) and the status bar. It is not the CAD program; see README, "Stand-ins".
using System.Runtime.InteropServices;

namespace Inventor
{
    public partial class Document
    {
        /// <summary>The active model state, the root's modelState attribute; "Master" when none is named.</summary>
        public string ModelStateName => Xml.Attr("modelState", "Master");

        /// <summary>The stand-in's documents hold no preview picture: the host fails as it does for a file without one.</summary>
        public stdole.IPictureDisp Thumbnail => throw new COMException("The document has no thumbnail.", unchecked((int)0x80004005));

        /// <summary>
        /// Gives up a reference taken by an invisible open; the stand-in keeps the document in
        /// memory while the session runs, as the host does for a document others refer to.
        /// </summary>
        public void ReleaseReference()
        {
        }
    }

    public partial class Application
    {
        private string statusBarText = "";

        /// <summary>The text of the status bar; the host stand-in shows it on stdout.</summary>
        public string StatusBarText
        {
            get => statusBarText;
            set
            {
                statusBarText = value;
                HostOutput.Write($"[status] {value}");
            }
        }
    }
}
