/*
 * Replays how a part was built by moving its end-of-part marker through the feature nodes of the
 * model browser. Init locates the model pane, the node whose children are the features and the
 * marker's current position, and creates a WinForms timer; PlayerStart runs it, and each tick
 * takes one step in the chosen direction. All moves go through MoveEof, which shares currentEof
 * and lastBefore with the rest of the class and walks nodes until one accepts SetEndOfPart. The
 * close and deactivate handlers stop the timer and raise OnPartDeactivated.
 */
using Inventor;
using System;
using System.Windows.Forms;

namespace Valrizo.T4I.CommandsExtension.ModelPlayer
{
    public partial class PartModelPlayer : IDisposable
    {
        private PartDocument part;
        private BrowserNodesEnumerator browsableNodes;
        private BrowserPane modelPane;
        /// <summary>
        /// currentEof is a 1-based node index; lastBefore tells whether the marker was last placed
        /// before or after that node.
        /// </summary>
        private int browsableNodesCount;
        private int currentEof;
        private DocumentEvents partDocumentEvents;
        private Timer timer;
        private bool disposed;
        private bool lastBefore;

        public event OnPartDeactivatedHandler OnPartDeactivated;
        
        /// <summary>
        /// Both handlers ignore BeforeOrAfter and report the event as not handled, so Inventor
        /// carries on and subscribers are notified for each timing that arrives.
        /// </summary>
        private void PartDocumentEvents_OnClose(EventTimingEnum BeforeOrAfter,
                                               NameValueMap Context,
                                               out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            timer?.Stop();
            OnPartDeactivated?.Invoke(this, EventArgs.Empty);
        }
        private void DocumentEvents_OnDeactivate(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            timer?.Stop();
            OnPartDeactivated?.Invoke(this, EventArgs.Empty);
        }

        public void Init()
        {
            modelPane = ModelPane();
            if (modelPane == null)
                return;

            browsableNodes = ModelTopNode(modelPane).BrowserNodes;
            // The index of the EndOfFeatures node becomes the starting position; the count covers
            // all child nodes.
            browsableNodesCount = BrowsableNodesCount(browsableNodes, out int eofIndex);
            currentEof = eofIndex;

            // Created only here, so PlayerStart and Interval need Init to have found a model pane
            // first.
            timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += Timer_Tick;
        }

        /// <summary>
        /// Returns the node whose children are the feature list. For sheet metal, this is the flat
        /// pattern or folded model child, depending on which one is active, or the top node while
        /// the part has no flat pattern. Returns null for other definitions, which Init does not
        /// guard against.
        /// </summary>
        private BrowserNode ModelTopNode(BrowserPane browserPane)
        {
            BrowserNode topNode = browserPane.TopNode;
            
            if (topNode.NativeObject is SheetMetalComponentDefinition sheetMetalCompDef)
            {
                if (part.ActivatedObject is FlatPattern flatPattern)
                {
                    foreach (BrowserNode node in topNode.BrowserNodes)
                    {
                        if (node.NativeObject == flatPattern)
                            return node;
                    }
                }
                else
                {
                    foreach (BrowserNode node in topNode.BrowserNodes)
                    {
                        if (node.NativeObject == sheetMetalCompDef)
                            return node;
                    }
                }
            }

            // A sheet metal part without a flat pattern has no Folded Model node: its features
            // lie under the top node.
            if (topNode.NativeObject is PartComponentDefinition)
            {
                return topNode;
            }

            return null;
        }

        /// <summary>
        /// Matched by internal name; returns null when no pane has that name, and Init then stops
        /// early.
        /// </summary>
        private BrowserPane ModelPane()
        {
            foreach (BrowserPane browserPane in part.BrowserPanes)
            {
                if (browserPane.InternalName == "PmDefault")
                    return browserPane;
            }

            return null;
        }

        public bool PlayDirectionForward { get; set; }

        /// <summary>
        /// The timer is stopped for the step and restarted only if the position or the placement
        /// side changed, so playback halts by itself once no further node accepts the marker.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();

            int lastEof = currentEof;
            bool lastCached = lastBefore;
            
            if (PlayDirectionForward)
                StepForward();
            else
                StepBackward();
        
            if (lastEof == currentEof && lastCached == lastBefore)
                return;

            timer.Start();
        }

        public void PlayerStart(bool forward)
        {
            PlayDirectionForward = forward;
            timer.Start();
        }
        public void PlayerStop()
        {
            timer?.Stop();
        }

        /// <summary>
        /// Milliseconds; Init sets 1000.
        /// </summary>
        public int Interval
        {
            get => timer.Interval;
            set => timer.Interval = value;
        }

        /// <summary>
        /// Searches forward from the first node for one that accepts the marker and places the
        /// marker before it.
        /// </summary>
        public void MoveToBeginning()
        {
            currentEof = MoveEof(i => i + 1, 1, true);
        }
        public void MoveToEnd()
        {
            // Searches backward from the last node and places the marker after the first node that
            // accepts it.
            currentEof = MoveEof(i => i - 1, browsableNodesCount + 1, false);
        }

        /// <summary>
        /// Steps once, then repeats while the user answers Yes to the modal prompt.
        /// </summary>
        public void PlayBackward()
        {
            do
            {
                StepBackward();
            } while (MessageBox.Show("Next", "", MessageBoxButtons.YesNo) == DialogResult.Yes);
        }
        /// <summary>
        /// Backward steps place the marker before a node, forward steps after one.
        /// </summary>
        public void StepBackward()
        {
            currentEof = MoveEof(i => i - 1, true);
        }

        public void PlayForward()
        {
            do
            {
                StepForward();
            } while (MessageBox.Show("Next", "", MessageBoxButtons.YesNo) == DialogResult.Yes);
        }

        public void StepForward()
        {
            currentEof = MoveEof(i => i + 1, false);
        }

        /// <summary>
        /// Yes steps forward, No steps backward, and any other answer ends the loop.
        /// </summary>
        public void PlayNext()
        {
            for (; ; )
            {
                var result = MessageBox.Show("Next", "", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    currentEof = MoveEof(i => i + 1, false);
                    continue;
                }
                if (result == DialogResult.No)
                {
                    currentEof = MoveEof(i => i - 1, true);
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Returns the total node count and, through eofIndex, the 1-based position of the
        /// EndOfFeatures node, or the count when there is none; nodes A, B, EOF, C give 4 and 3.
        /// </summary>
        private int BrowsableNodesCount(BrowserNodesEnumerator modelNodes, out int eofIndex)
        {
            eofIndex = 0;
            foreach (BrowserNode item in modelNodes)
            {
                eofIndex++;
                if (item.NativeObject != null && item.NativeObject is EndOfFeatures)
                    break;
            }

            return modelNodes.Count;
        }

        private int MoveEof(Func<int, int> increment, bool before)
        {
            return MoveEof(increment, currentEof, before);
        }
        /// <summary>
        /// When the placement side matches the last move, the search starts one node further; when
        /// it flips, the same node is tried with the other side. With the marker after node 4,
        /// StepBackward keeps index 4 and places it before node 4. lastBefore is updated before the
        /// walk, even if no node accepts.
        /// </summary>
        private int MoveEof(Func<int, int> increment, int index, bool before)
        {
            int eofIndex = currentEof;
            int i = index;

            if ((lastBefore && before) || (!lastBefore && !before))
                i = increment(i);

            lastBefore = before;

            // Clamping to 1..count keeps the start inside the enumerator, whose indexes are
            // 1-based.
            if (i <= 0)
                i = 1;
            if (i > browsableNodesCount)
                i = browsableNodesCount;

            bool done;
            do
            {
                // Leaving the range while skipping nodes returns the previous position, so
                // currentEof stays put at either end.
                if (i <= 0)
                    return eofIndex;

                if (i > browsableNodesCount)
                    return eofIndex;

                object nativeObj = browsableNodes[i].NativeObject;
                done = SetEndOfFeatures(nativeObj, before);

                if (done)
                    eofIndex = i;
                else
                    i = increment(i);
            } while (!done);

            return eofIndex;
        }

        /// <summary>
        /// Late binding calls SetEndOfPart on whatever object the node holds; objects without it
        /// throw RuntimeBinderException, other failures are caught as well, and either way the node
        /// is skipped.
        /// </summary>
        private bool SetEndOfFeatures(object nativeObj, bool before)
        {
            try
            {
                dynamic dynObj = nativeObj;
                dynObj.SetEndOfPart(before);

                return true;
            }
            catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public delegate void OnPartDeactivatedHandler(object sender, EventArgs e);
}
