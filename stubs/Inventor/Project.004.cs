// Stand-in for the CAD program's API (namespace Inventor): the design project that says where the
// Content Center and library files are. It is not the CAD program; see README, "Stand-ins".
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Inventor
{
    public partial class Application
    {
        private DesignProjectManager designProjectManager;

        public DesignProjectManager DesignProjectManager => designProjectManager ??= new DesignProjectManager(this);
    }

    /// <summary>
    /// The active project is the first project file (*.ipj, by name) in the folder of the active
    /// document or a folder above it, read when first asked for; with none it is the host's default
    /// project, which has no library paths.
    /// </summary>
    public partial class DesignProjectManager
    {
        private readonly Application application;
        private DesignProject active;

        internal DesignProjectManager(Application application) { this.application = application; }

        public DesignProject ActiveDesignProject => active ??= Find();

        private DesignProject Find()
        {
            var file = application.ActiveDocument?.FullFileName;
            var folder = new DirectoryInfo(string.IsNullOrEmpty(file) ? Directory.GetCurrentDirectory() : System.IO.Path.GetDirectoryName(file));
            for (; folder != null; folder = folder.Parent)
            {
                var project = folder.GetFiles("*.ipj").OrderBy(f => f.Name).FirstOrDefault();
                if (project != null) return new DesignProject(project.FullName, XDocument.Load(project.FullName).Root);
            }
            return new DesignProject("", new XElement("DesignProject", new XAttribute("contentCenterPath",
                System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Autodesk", "Inventor", "Content Center Files"))));
        }
    }

    /// <summary>
    /// A project file: &lt;DesignProject contentCenterPath&gt;&lt;LibraryPaths&gt;&lt;ProjectPath name path/&gt;...;
    /// the Content Center path is relative to the project's folder, library paths are given as written.
    /// </summary>
    public partial class DesignProject
    {
        private readonly XElement x;

        internal DesignProject(string fullFileName, XElement x)
        {
            FullFileName = fullFileName;
            this.x = x;
        }

        public string FullFileName { get; }

        public string Name => string.IsNullOrEmpty(FullFileName) ? "Default" : System.IO.Path.GetFileNameWithoutExtension(FullFileName);

        public string ContentCenterPath =>
            System.IO.Path.GetFullPath(System.IO.Path.Combine(string.IsNullOrEmpty(FullFileName) ? "" : System.IO.Path.GetDirectoryName(FullFileName), x.Attr("contentCenterPath", "Content Center Files").Replace('\\', '/')));

        public ProjectPaths LibraryPaths => new ProjectPaths(x.Element("LibraryPaths")?.Elements("ProjectPath").Select(p => new ProjectPath(p.Attr("name"), p.Attr("path"))));
    }

    public partial class ProjectPaths : ObjectList<ProjectPath>
    {
        internal ProjectPaths(System.Collections.Generic.IEnumerable<ProjectPath> paths)
        {
            if (paths != null) Items.AddRange(paths);
        }
    }

    public partial class ProjectPath
    {
        internal ProjectPath(string name, string path)
        {
            Name = name;
            Path = path;
        }

        public string Name { get; }

        public string Path { get; }
    }
}
