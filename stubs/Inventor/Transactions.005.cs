// Stand-in for the CAD program's API (namespace Inventor): transactions. A transaction keeps a copy
// of its document's XML; End keeps the changes, Abort puts the copy back. It is not the CAD
// program; see README, "Stand-ins".
using System.Xml.Linq;

namespace Inventor
{
    public partial class Application
    {
        public TransactionManager TransactionManager { get; } = new TransactionManager();
    }

    public partial class TransactionManager
    {
        public Transaction StartTransaction(_Document Document, string DisplayName)
        {
            HostOutput.Write($"[transaction] {DisplayName}: start");
            return new Transaction((Document)Document, DisplayName);
        }
    }

    public partial class Transaction
    {
        private readonly Document document;
        private readonly XElement before;

        internal Transaction(Document document, string displayName)
        {
            this.document = document;
            DisplayName = displayName;
            before = new XElement(document.Xml);
        }

        public string DisplayName { get; }

        public void End() => HostOutput.Write($"[transaction] {DisplayName}: end");

        public void Abort()
        {
            document.Xml.RemoveAll();
            document.Xml.Add(before.Attributes(), before.Nodes());
            HostOutput.Write($"[transaction] {DisplayName}: abort");
        }
    }
}
