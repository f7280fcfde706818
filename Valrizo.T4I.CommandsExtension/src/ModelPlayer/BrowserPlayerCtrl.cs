using System;
using System.Windows.Forms;
using Valrizo.T4I.CommandsExtension.ModelPlayer;
using Valrizo.T4I.CommandsExtension.Properties;

namespace iLogicForCSharp.T4I
{
    /// <summary>
    /// The player's panel in the dockable window: moves the end-of-part marker to either end or
    /// by one step, plays it forward or back, and sets the play interval in milliseconds.
    /// </summary>
    internal class BrowserPlayerCtrl : UserControl
    {
        private readonly PartModelPlayer player;

        private GroupBox gbMove;
        private Button btnBeginning;
        private Button btnStepBackward;
        private Button btnStepForward;
        private Button btnEnd;
        private GroupBox gbPlay;
        private Button btnPlayBackward;
        private Button btnStop;
        private Button btnPlayForward;
        private Label lblInterval;
        private NumericUpDown nudInterval;

        /// <summary>
        /// The player is initialised first, so its timer exists before the interval is set.
        /// </summary>
        public BrowserPlayerCtrl(PartModelPlayer player)
        {
            this.player = player;
            player.Init();
            InitializeComponent();
            nudInterval.Value = player.Interval;
        }

        public decimal Interval
        {
            get => nudInterval.Value;
            set => nudInterval.Value = value;
        }

        private void nudInterval_ValueChanged(object sender, EventArgs e)
        {
            player.Interval = (int)nudInterval.Value;
        }

        private static Button NewButton(string name, string text, int x, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, Location = new System.Drawing.Point(x, 18), Size = new System.Drawing.Size(36, 24) };
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            btnBeginning = NewButton("btnBeginning", "|<", 6, (s, e) => player.MoveToBeginning());
            btnStepBackward = NewButton("btnStepBackward", "<", 44, (s, e) => player.StepBackward());
            btnStepForward = NewButton("btnStepForward", ">", 82, (s, e) => player.StepForward());
            btnEnd = NewButton("btnEnd", ">|", 120, (s, e) => player.MoveToEnd());
            gbMove = new GroupBox { Name = "gbMove", Text = Resources.BrowserPlayerCtrl_gbMove_Text, Location = new System.Drawing.Point(3, 3), Size = new System.Drawing.Size(162, 50) };
            gbMove.Controls.AddRange(new Control[] { btnBeginning, btnStepBackward, btnStepForward, btnEnd });

            btnPlayBackward = NewButton("btnPlayBackward", "<<", 6, (s, e) => player.PlayerStart(false));
            btnStop = NewButton("btnStop", "[]", 44, (s, e) => player.PlayerStop());
            btnPlayForward = NewButton("btnPlayForward", ">>", 82, (s, e) => player.PlayerStart(true));
            gbPlay = new GroupBox { Name = "gbPlay", Text = Resources.BrowserPlayerCtrl_gbPlay_Text, Location = new System.Drawing.Point(3, 56), Size = new System.Drawing.Size(162, 50) };
            gbPlay.Controls.AddRange(new Control[] { btnPlayBackward, btnStop, btnPlayForward });

            lblInterval = new Label { Name = "lblInterval", Text = Resources.BrowserPlayerCtrl_lblInterval_Text, Location = new System.Drawing.Point(6, 115), AutoSize = true };
            nudInterval = new NumericUpDown { Name = "nudInterval", Minimum = 1, Maximum = 60000, Location = new System.Drawing.Point(100, 112), Width = 65 };
            nudInterval.ValueChanged += nudInterval_ValueChanged;

            Name = "BrowserPlayerCtrl";
            Size = new System.Drawing.Size(170, 140);
            Controls.AddRange(new Control[] { gbMove, gbPlay, lblInterval, nudInterval });
        }
    }
}
