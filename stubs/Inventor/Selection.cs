// Stand-in for the CAD program's API (namespace Inventor): selection and picking. The host
// stand-in selects and queues picks by name; each part of the stand-in that holds named objects
// adds a finder. It is not the CAD program; see README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    public enum SelectionFilterEnum
    {
        kAllEntitiesFilter = 100356, kAssemblyOccurrenceFilter = 100357, kAssemblyLeafOccurrenceFilter = 100358,
        kDrawingViewFilter = 100359, kDrawingGeneralDimensionFilter = 100360, kSketchCurveFilter = 100361,
        kWorkPointFilter = 100362, kUserCoordinateSystemFilter = 100363, kPartDefaultFilter = 100364
    }

    /// <summary>The objects selected in a document.</summary>
    public partial class SelectSet : ObjectList<object>
    {
        public void Select(object Entity)
        {
            if (!Items.Contains(Entity)) Items.Add(Entity);
        }

        public void Remove(object Entity) => Items.Remove(Entity);

        public void Clear() => Items.Clear();
    }

    public partial class Document
    {
        public SelectSet SelectSet { get; } = new SelectSet();

        /// <summary>
        /// How the host stand-in finds an object of a document by its name for --select and --pick;
        /// the first finder that knows the name wins.
        /// </summary>
        public static readonly List<Func<Document, string, object>> ObjectFinders = new List<Func<Document, string, object>>();

        public object FindObject(string name) =>
            ObjectFinders.Select(f => f(this, name)).FirstOrDefault(o => o != null) ?? throw new ArgumentException($"No object '{name}' in {DisplayName}.");
    }

    public partial class CommandManager
    {
        /// <summary>The user's next picks, as object names in the active document (the host's --pick).</summary>
        public Queue<string> PendingPicks { get; } = new Queue<string>();

        /// <summary>The next queued pick, or null when the user has nothing to pick (as when the pick is aborted).</summary>
        public object Pick(SelectionFilterEnum Filter, string Prompt)
        {
            HostOutput.Write($"[pick] {Prompt}");
            if (PendingPicks.Count == 0) return null;
            var picked = Application.ActiveEditDocument.FindObject(PendingPicks.Dequeue());
            HostOutput.Write($"[pick] -> {picked}");
            return picked;
        }
    }
}
