using Inventor;
using System;

namespace Valrizo.T4I.CommandsExtension.ModelPlayer
{
    /// <summary>
    /// The player follows one part: closing or leaving it stops the player and tells its owner.
    /// </summary>
    public partial class PartModelPlayer
    {
        public PartModelPlayer(PartDocument part)
        {
            this.part = part;
            partDocumentEvents = part.DocumentEvents;
            partDocumentEvents.OnClose += PartDocumentEvents_OnClose;
            partDocumentEvents.OnDeactivate += DocumentEvents_OnDeactivate;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                partDocumentEvents.OnClose -= PartDocumentEvents_OnClose;
                partDocumentEvents.OnDeactivate -= DocumentEvents_OnDeactivate;
                timer?.Stop();
                timer?.Dispose();
            }

            disposed = true;
        }
    }
}
