using Inventor;

namespace Valrizo.EvneRa.InventorCommon.InventorUI
{
    /// <summary>
    /// The host's ribbons and their built-in tabs, looked up by internal name on each read.
    /// </summary>
    public class Ribbons
    {
        private readonly Application inventor;

        public Ribbons(Application inventor)
        {
            this.inventor = inventor;
            ZeroDoc = new ZeroDocTabs(this);
            Part = new PartTabs(this);
            Assembly = new AssemblyTabs(this);
            Drawing = new DrawingTabs(this);
            Presentation = new PresentationTabs(this);
        }

        public Ribbon ZeroDocRibbon => inventor.UserInterfaceManager.Ribbons["ZeroDoc"];

        public Ribbon PartRibbon => inventor.UserInterfaceManager.Ribbons["Part"];

        public Ribbon AssemblyRibbon => inventor.UserInterfaceManager.Ribbons["Assembly"];

        public Ribbon DrawingRibbon => inventor.UserInterfaceManager.Ribbons["Drawing"];

        public Ribbon PresentationRibbon => inventor.UserInterfaceManager.Ribbons["Presentation"];

        public ZeroDocTabs ZeroDoc { get; }

        public PartTabs Part { get; }

        public AssemblyTabs Assembly { get; }

        public DrawingTabs Drawing { get; }

        public PresentationTabs Presentation { get; }

        public class ZeroDocTabs
        {
            private readonly Ribbons ribbons;

            internal ZeroDocTabs(Ribbons ribbons) => this.ribbons = ribbons;

            public RibbonTab TabTools => ribbons.ZeroDocRibbon.RibbonTabs["id_TabTools"];
        }

        public class PartTabs
        {
            private readonly Ribbons ribbons;

            internal PartTabs(Ribbons ribbons) => this.ribbons = ribbons;

            public RibbonTab TabModel => ribbons.PartRibbon.RibbonTabs["id_TabModel"];

            public RibbonTab TabSketch => ribbons.PartRibbon.RibbonTabs["id_TabSketch"];

            public RibbonTab TabView => ribbons.PartRibbon.RibbonTabs["id_TabView"];

            public RibbonTab TabTools => ribbons.PartRibbon.RibbonTabs["id_TabTools"];
        }

        public class AssemblyTabs
        {
            private readonly Ribbons ribbons;

            internal AssemblyTabs(Ribbons ribbons) => this.ribbons = ribbons;

            public RibbonTab TabAssemble => ribbons.AssemblyRibbon.RibbonTabs["id_TabAssemble"];

            public RibbonTab TabManage => ribbons.AssemblyRibbon.RibbonTabs["id_TabManage"];

            public RibbonTab TabView => ribbons.AssemblyRibbon.RibbonTabs["id_TabView"];

            public RibbonTab TabTools => ribbons.AssemblyRibbon.RibbonTabs["id_TabTools"];
        }

        public class DrawingTabs
        {
            private readonly Ribbons ribbons;

            internal DrawingTabs(Ribbons ribbons) => this.ribbons = ribbons;

            public RibbonTab TabAnnotate => ribbons.DrawingRibbon.RibbonTabs["id_TabAnnotate"];

            public RibbonTab TabTools => ribbons.DrawingRibbon.RibbonTabs["id_TabTools"];
        }

        public class PresentationTabs
        {
            private readonly Ribbons ribbons;

            internal PresentationTabs(Ribbons ribbons) => this.ribbons = ribbons;

            public RibbonTab TabTools => ribbons.PresentationRibbon.RibbonTabs["id_TabTools"];
        }
    }
}
