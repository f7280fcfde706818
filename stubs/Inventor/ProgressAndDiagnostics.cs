// Stand-in for the CAD program's API (namespace Inventor): the progress bar, the hardware
// diagnostics and the object collections that the helpdesk module (010) calls. It is not the CAD
// program; see README, "Stand-ins".
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Inventor
{
    public partial class Application
    {
        public HardwareOptions HardwareOptions => new HardwareOptions(this);

        /// <summary>The host's progress bar: the stand-in writes each step to stdout.</summary>
        public ProgressBar CreateProgressBar(bool DisplayInStatusBar, int NumberOfSteps, string Title, bool AllowCancel = false, int HWND = 0) =>
            new ProgressBar { Title = Title, NumberOfSteps = NumberOfSteps };
    }

    public partial class ProgressBar
    {
        private int step;

        public string Title { get; internal set; }
        public int NumberOfSteps { get; internal set; }
        public string Message { get; set; }

        public void UpdateProgress()
        {
            step++;
            HostOutput.Write($"[progress] {Title} {step}/{NumberOfSteps}: {Message}");
        }

        public void Close() => HostOutput.Write($"[progress] {Title} closed");
    }

    public partial class HardwareOptions
    {
        private readonly Application application;

        internal HardwareOptions(Application application) { this.application = application; }

        /// <summary>The host's diagnostics report: version, language, system, add-ins and open documents.</summary>
        public string Diagnostics
        {
            get
            {
                var text = new StringBuilder();
                text.AppendLine($"{application.Caption}, {application.SoftwareVersion.DisplayName}");
                text.AppendLine($"Language: {application.LanguageName} ({application.Locale})");
                text.AppendLine($"Operating system: {System.Environment.OSVersion}, runtime {System.Environment.Version}");
                foreach (var addIn in application.ApplicationAddIns)
                    text.AppendLine($"Add-in: {addIn.DisplayName} {addIn.ClientId} {(addIn.Activated ? "loaded" : "not loaded")}");
                foreach (var document in application.Documents)
                    text.AppendLine($"Document: {document.FullFileName}");
                return text.ToString();
            }
        }
    }

    public partial class TransientObjects
    {
        public ObjectCollection CreateObjectCollection(object Collection = null)
        {
            var collection = new ObjectCollection();
            if (Collection is IEnumerable<object> items) foreach (var item in items) collection.Add(item);
            return collection;
        }
    }

    /// <summary>A one-based collection of any objects.</summary>
    public partial class ObjectCollection : ObjectList<object>
    {
        public void Add(object Object) => Items.Add(Object);

        public void Remove(int Index) => Items.RemoveAt(Index - 1);

        public void Clear() => Items.Clear();
    }
}
