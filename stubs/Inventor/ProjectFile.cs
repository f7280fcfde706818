// Stand-in for the CAD program's API (namespace Inventor): a design project read from its file, which
// says where the Content Center and library files are; without one the active project is the
// host's default of ErrorManagerAndDesignProject.cs. It is not the CAD program; see README, "Stand-ins".
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    /// <summary>
    /// The active project is the first project file (*.ipj, by name) in the folder of the active
    /// document or a folder above it, read when first asked for.
    /// </summary>
    public partial class DesignProjectManager
    {
        private readonly Application application;
        private DesignProject activeDesignProject;

        internal DesignProjectManager(Application application) { this.application = application; }

        private DesignProject Find()
        {
            var file = application.ActiveDocument?.FullFileName;
            for (var folder = string.IsNullOrEmpty(file) ? null : new FileInfo(file).Directory; folder != null; folder = folder.Parent)
            {
                var project = folder.GetFiles("*.ipj").OrderBy(f => f.Name).FirstOrDefault();
                if (project != null) return DesignProject.Read(project.FullName);
            }
            return null;
        }
    }

    /// <summary>
    /// A project file: &lt;DesignProject contentCenterPath&gt;&lt;LibraryPaths&gt;&lt;ProjectPath name path/&gt;;
    /// the Content Center path is relative to the project's folder, library paths are given as written.
    /// </summary>
    public partial class DesignProject
    {
        public string FullFileName { get; private set; } = "";

        internal static DesignProject Read(string fullFileName)
        {
            var x = XDocument.Load(fullFileName).Root;
            var project = new DesignProject { FullFileName = fullFileName };
            if (x.Attribute("contentCenterPath") != null)
                project.ContentCenterPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fullFileName), x.Attr("contentCenterPath").Replace('\\', '/')));
            foreach (var path in x.Element("LibraryPaths")?.Elements("ProjectPath") ?? Enumerable.Empty<XElement>())
                project.LibraryPaths.AddItem(new ProjectPath { Path = path.Attr("path") });
            return project;
        }
    }
}
