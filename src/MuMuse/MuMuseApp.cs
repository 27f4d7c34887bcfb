/*
 * Runs the main strip window, which restores and saves the window layout and opens channel
 * dialogs, and holds test actions that build random music. At construction it reads UserConfig.dat
 * from the working directory: first an appConfig with its own geometry, then an InteractiveDlgList
 * whose controllers are each reopened as a ChannelDlg. Moves and resizes keep m_Configuration
 * current, opening a view appends a controller, and a closing ChannelDlg removes its controller by
 * ID. On close it writes both objects back in the same order and exits the application.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CollectionUtilitiesEtc;
using MusicInfrastuctureLibrary;
using MuMuControlLibrary;
using MuMuseApplication.Properties;

namespace MuMuseApplication
{    
    [Serializable] 
    public partial class TheApp : Form
    {
        public static readonly int APPWINDOW_MAXVIEWS    = 32;
        /// <summary>
        /// Height used by SetDefaultConfig for the strip window.
        /// </summary>
        public static readonly int APPWINDOW_HEIGHT      = 192;
        /// <summary>
        /// The tab control is kept this much narrower than the window whenever the window is built
        /// or resized.
        /// </summary>
        public static readonly int APPWINDOW_RIGHTMARGIN = 36;
        /// <summary>
        /// Gap from the screen edges used for default window placement and sizing.
        /// </summary>
        public static readonly int APPWINDOW_OUTERMARGIN = 5;

        /// <summary>
        /// Shared random source; FillMeasure draws note pitches from it.
        /// </summary>
        public static Stochast rand = new Stochast();

        private appConfig m_Configuration = new appConfig();
        /// <summary>
        /// Serialized after m_Configuration, and each entry is reopened as a window on load.
        /// </summary>
        private InteractiveDlgList m_interactiveDlgs = new InteractiveDlgList();
        public ChannelDlg chDlg;
        private bool m_closing = false;

        /// <summary>
        /// LoadUserConfig runs after InitializeComponent so saved geometry overrides the designer
        /// values, and it also shows any saved channel dialogs before this form runs.
        /// </summary>
        public TheApp()
        {
            InitializeComponent();
            LoadUserConfig(false);   
            Meter.InitNDenomTableReverse();

            tCAppTopLevelUIs.Width = this.Width - TheApp.APPWINDOW_RIGHTMARGIN;
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            // Recorded so SaveUserConfig writes the last position.
            m_Configuration.m_appWndLocation = Location;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            tCAppTopLevelUIs.Width = this.Width - TheApp.APPWINDOW_RIGHTMARGIN;
            m_Configuration.m_appWndSize = Size;
        }

        private void AddIntrctDlg(ref InteractiveDlgController wc)
        {
            m_interactiveDlgs.AddTail(wc);
        }

        /// <summary>
        /// Opens a channel view at (5, 5) that fills the primary working area apart from the
        /// margins and this window's height. For example, a 1920x1040 working area with a 192-high
        /// app window gives 1910x838. The ChannelDlg constructor assigns the controller's ID, and
        /// appending it to the list makes the view persist.
        /// </summary>
        private void BtnOpenView_Click(object sender, EventArgs e)
        {
            Point point = new Point(TheApp.APPWINDOW_OUTERMARGIN, TheApp.APPWINDOW_OUTERMARGIN);
            InteractiveDlgController iDlgCtlr = new InteractiveDlgController();
            iDlgCtlr.m_WndLocation = point;
            Rectangle rect = Screen.PrimaryScreen.WorkingArea;
            Size scrSize = new Size(rect.Width - (2* TheApp.APPWINDOW_OUTERMARGIN), rect.Height - this.Size.Height - (2 * TheApp.APPWINDOW_OUTERMARGIN));
            iDlgCtlr.m_WndSize = scrSize;
            iDlgCtlr.m_VWType = DlgWndType.Channel;
            chDlg = new ChannelDlg(this, ref iDlgCtlr);
            iDlgCtlr.m_Window = chDlg;
            AddIntrctDlg(ref iDlgCtlr);
            chDlg.Show();
        }

        /// <summary>
        /// Test action: builds four upper-clef diatonic master channels and twelve measures, then
        /// fills each measure with random notes. It traces channel 0 of each measure and formats
        /// every measure against a new channel set.
        /// </summary>
        private void btnDraw_Click(object sender, EventArgs e)
        {
            MeasureList msrList = new MeasureList();            
            Measure msr;

            Type cbarType = typeof(DiatonicChBar);

            int i;
            for(i = 0; i < 4; ++i)
                msrList.AddNewMasterChannel(cbarType, Symbol.UPPER);
            for (i = 0; i < 12; ++i)
            {
                msr = new Measure(msrList);
                msrList.AddTail(msr);
            }

            Lottery<NoteLen> ltry = new Lottery<NoteLen>();
            this.FillNLLottery(ltry);

            msrList.PosHead();
            while ((msr = msrList.PosNext()) != null)
                this.FillMeasure(msr, ltry);

            msrList.PosHead();
            while ((msr = msrList.PosNext()) != null)
            {
                DiatonicChBar diaBar = msr.GetCBar(0) as DiatonicChBar;
                string str = diaBar.ToString();
                Trace.TraceInformation(str);
            }

            ChannelSet newCS = msrList.CreateChannelSet(Symbol.UPPER, "Abstract", true);
            msrList.PosHead();
            while ((msr = msrList.PosNext()) != null)
            {
                msr.FormatChannelSet(newCS, false);

            }

        }

        private void btnDeleteConfigFiles_Click(object sender, EventArgs e)
        {
            // The path is relative, so the file in the current working directory is deleted and
            // the next start uses defaults.
            FileInfo fi = new FileInfo(@".\UserConfig.dat");
            if (fi.Exists)
                File.Delete(@".\UserConfig.dat");
        }

        /// <summary>
        /// Places the app as a strip across the bottom of the primary working area. For a 1920x1040
        /// area this gives a 1910x192 window at (5, 848).
        /// </summary>
        private void SetDefaultConfig()
        {
            Rectangle rect = Screen.PrimaryScreen.WorkingArea;
            m_Configuration.m_appWndSize.Height = TheApp.APPWINDOW_HEIGHT;
            m_Configuration.m_appWndSize.Width = rect.Width - 2*TheApp.APPWINDOW_OUTERMARGIN;
            m_Configuration.m_appWndLocation.X = TheApp.APPWINDOW_OUTERMARGIN;
            m_Configuration.m_appWndLocation.Y = rect.Height - TheApp.APPWINDOW_HEIGHT;
            this.Size = m_Configuration.m_appWndSize;
            this.Location = m_Configuration.m_appWndLocation; 
            return;
        }

        /// <summary>
        /// Saving happens before base.OnClosing and Application.Exit close the channel dialogs.
        /// Their closing removes entries from the list, so the file still holds every dialog that
        /// was open.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (m_closing)      // Mono's Application.Exit raises Closing again
                return;
            m_closing = true;
            SaveUserConfig();
            base.OnClosing(e);
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// With useDefaults true, or when no file exists, only the strip window's geometry is
        /// reset. Otherwise the file must hold an appConfig followed by an InteractiveDlgList, the
        /// order SaveUserConfig writes. The binder lists the types that may be read. On any read
        /// failure the defaults are used and the list keeps what it held before, which at
        /// construction is the empty initial list.
        /// </summary>
        private void LoadUserConfig(bool useDefaults)
        {
            this.StartPosition = FormStartPosition.Manual;
            FileInfo fi = new FileInfo(@".\UserConfig.dat");
            if (!fi.Exists || useDefaults)
            {
                SetDefaultConfig();
            }
            else
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new KnownTypesBinder(typeof(appConfig), typeof(Size), typeof(Point), typeof(InteractiveDlgList),
                                                        typeof(InteractiveDlgController), typeof(DlgWndType));
                Stream s = fi.Open(FileMode.Open, FileAccess.Read, FileShare.None);
                try
                {
                    m_Configuration = (appConfig)formatter.Deserialize(s);
                    m_interactiveDlgs = (InteractiveDlgList)formatter.Deserialize(s);
                }
                catch
                {
                    MessageBox.Show("Window Configurations would not load.  Defaults will be used");
                    SetDefaultConfig();
                }

                s.Close();

                // Each loaded controller gets a new ChannelDlg, which reattaches the window
                // reference that was not serialized.
                m_interactiveDlgs.PosHead();
                InteractiveDlgController idCtlr;
                while ((idCtlr = m_interactiveDlgs.PosNext()) != null)
                {
                    this.RestoreIntractiveDlgWindow(ref idCtlr);
                }
            }
            
            // Applied last so that either loaded or default geometry ends up on the form.
            this.Size = m_Configuration.m_appWndSize;
            this.Location = m_Configuration.m_appWndLocation;
        }

        /// <summary>
        /// FileMode.Create replaces any earlier file. The two Serialize calls must stay in the same
        /// order that LoadUserConfig reads them.
        /// </summary>
        private void SaveUserConfig()
        {
            BinaryFormatter formatter = new BinaryFormatter();
            Stream s = new FileStream(@".\UserConfig.dat", FileMode.Create, FileAccess.Write, FileShare.None);
            formatter.Serialize(s, m_Configuration);
            m_interactiveDlgs.PosHead();
            formatter.Serialize(s, m_interactiveDlgs);

            s.Close();
            return;
        }

        public void CloseApp()
        {
            // Goes through the same save-then-exit path as the window's own close; nothing after
            // base.OnClosing reads the Cancel value.
            CancelEventArgs e = new CancelEventArgs(true);
            this.OnClosing(e);
        }

        private void BtnClose_Click(object sender, EventArgs be)
        {
            CancelEventArgs e = new CancelEventArgs(true);
            this.OnClosing(e);
        }

        private void btnDefaultConfig_Click(object sender, EventArgs e)
        {
            // Resets only the strip window's geometry; open dialogs and the dialog list are left
            // as they are.
            this.LoadUserConfig(true);
        }

        /// <summary>
        /// Only the Channel type creates a window. For any other type the controller stays in the
        /// list with no window and is saved again.
        /// </summary>
        private void RestoreIntractiveDlgWindow(ref InteractiveDlgController iDlgCtlr)
        {
            ChannelDlg wdlg;
            DlgWndType wt = iDlgCtlr.m_VWType;

            switch (wt)
            {
                case DlgWndType.Channel:
                    wdlg = new ChannelDlg(this, ref iDlgCtlr);
                    Debug.Assert(wdlg != null);
                    iDlgCtlr.m_Window = wdlg;
                    wdlg.Show();
                    break;
                default:
                    string mess = "RestoreViewWindow InvalidAsynchronousStateException ID =" + iDlgCtlr.m_VWType;
                    break;
            }
        }

        /// <summary>
        /// Scans from the head for the first controller with the given ID and removes only that
        /// one. If no ID matches, the loop ends when Current becomes null.
        /// </summary>
        public void ViewWindowClosing(int ID)
        {
            m_interactiveDlgs.PosHead();
            while(m_interactiveDlgs.Current != null)
            {
                if (m_interactiveDlgs.Current.m_ID == ID)
                {
                    m_interactiveDlgs.RemoveCurrent();
                    break;
                }
                else
                {
                    m_interactiveDlgs.PosNext();
                }
            }
        }

        // fill every diatonic channel bar of a measure in C 4/4
        // with random sharp notes whose lengths are drawn from the lottery
        private Measure FillMeasure(Measure msr, Lottery<NoteLen> ltry)
        {
            // Every bar gets the same 4/4 meter and C key signature, added to the measure once and
            // shared through KeySigIndex.
            Meter meter = new Meter(4, NDenom.QUARTER, MetricParseMethod.NUMERIC);
            msr.m_meters.Add(meter);
            NtPitch pitch = new NtPitch(PitchNm.C, Accidental.NATURAL, 5);
            int KeySigIndex = msr.AddKeySig(Symbol.CKEY, pitch);
            msr.Barline = Symbol.SINGLE;
            DiatonicChBar dmc;
            Note note = null;
            ulong durRemaining;     // for generating rhys in meter
            ulong msrOffset;
            int r;

            durRemaining = NoteLen.WHOLENOTE_DURATION;
            for (int j = 0; j < msr.GetCBarCount(); ++j)
            {
                dmc = msr.GetCBar(j) as DiatonicChBar;
                if (dmc != null)
                {
                    dmc.Clef = Symbol.UPPER;
                    dmc.SetKeySigIndex(KeySigIndex);
                    msrOffset = 0;
                    // Each channel bar is filled separately with exactly one whole-note duration,
                    // and each note is placed at the running msrOffset.
                    durRemaining = NoteLen.WHOLENOTE_DURATION;
                    while (durRemaining != 0)
                    {
                        r = TheApp.rand.iRange32(57, 77);
                        NoteLen nl = ltry.TakeValue();
                        // ulong subtraction wraps instead of going negative when the drawn length
                        // is longer, so the result can't be 0 and the next test catches that case.
                        // For example, a whole note drawn with only a half left is cut to a half.
                        if (durRemaining - nl.Duration == 0)
                        {
                            note = new Note(nl.Duration, r, Accidental.SHARP);
                            durRemaining = 0;
                        }
                        else if (durRemaining < nl.Duration)
                        {
                            note = new Note(durRemaining, r, Accidental.SHARP);
                            durRemaining = 0;
                        }
                        else  // durRemaining > nl.Duration
                        {
                            note = new Note(nl.Duration, r, Accidental.SHARP);
                            durRemaining -= nl.Duration;
                        }
                        note.MsrOffset = msrOffset;
                        msrOffset += note.Duration;
                        note.NotationFromDuration();
                        dmc.AddTail(note);
                    }
                }
            }
            return msr;
        }

        // Load up the NoteLen lottery with note lengths and frequencies
        private void FillNLLottery(Lottery<NoteLen> ltry)
        {
            // Builds five note lengths: whole, half, quarter, dotted quarter and eighth.
            System.Collections.ArrayList nltbl = new System.Collections.ArrayList();

            NoteLen nl;
            for (int i = 1; i < 6; ++i)
            {
                nl = new NoteLen();
                nltbl.Add(nl);
            }
            ((NoteLen)nltbl[0]).Denomination = NDenom.WHOLE;
            ((NoteLen)nltbl[0]).DurationFromNotation();

            ((NoteLen)nltbl[1]).Denomination = NDenom.HALF;
            ((NoteLen)nltbl[1]).DurationFromNotation();

            ((NoteLen)nltbl[2]).Denomination = NDenom.QUARTER;
            ((NoteLen)nltbl[2]).DurationFromNotation();

            ((NoteLen)nltbl[3]).Denomination = NDenom.QUARTER;
            ((NoteLen)nltbl[3]).Dots = 1;
            ((NoteLen)nltbl[3]).DurationFromNotation();

            ((NoteLen)nltbl[4]).Denomination = NDenom.EIGHTH;
            ((NoteLen)nltbl[4]).DurationFromNotation();    
            
            // The weights pair with nltbl by index, so the whole note gets 3 and the quarter and
            // dotted quarter get 32 each, out of 91 in total.
            int[] freq = { 3, 8, 32, 32, 16};
            ltry.Reset(ref freq, ref nltbl);
        }

        private void testRand64()
        {
            // Slots are indexed by the drawn value, so there are 11 slots to cover results from 0
            // to 10.
            int[] nums = new int[11];
            int i;
            Int32 x;
            for(i = 0; i < 10000; ++i)
            {
                x = TheApp.rand.iRange32(1,10);
                nums[x]++;
            }
            StringBuilder builder = new StringBuilder();
            for (int j = 0; j < 11; ++j)
            {
                builder.Append(j);
                builder.Append(" --- ");
                builder.Append(nums[j]);
                builder.Append("\n");

            }
        }

        /// <summary>
        /// Shows the managed heap size before and after allocating ten LNodes, and again after
        /// clearing the list.
        /// </summary>
        private void testmem()
        {
            showmem("Before allocating list");
            DblyLinkedList<LNode> list = new DblyLinkedList<LNode>();
            LNode node = null;
            for (int i=0; i < 10; ++i)
            {
                node = new LNode();
                list.AddHead(node);
            }
            showmem("After allocating list");
            list.Clear();
            showmem("After clearing list");
        }

        private void showmem(string str)
        {
            StringBuilder builder = new StringBuilder();
            // Passing true forces a garbage collection before the size is read.
            Int64 m = GC.GetTotalMemory(true);
            builder.AppendFormat("{0}   mem = {1}\n", str, m);
            MessageBox.Show(builder.ToString());
        }

        public void ShowList(DiatonicChBar list)
        {
            // Walks the list from the tail backwards and lists the ID of each element.
            list.PosTail();
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            ChannelElement ce;
            while( (ce = list.PosPrevious()) != null)
            {
                builder.AppendFormat("node {0}\n", ce.ID);
            }
            MessageBox.Show(builder.ToString());
        }

        private void MuMuseApp_Load(object sender, EventArgs e)
        {

        }

        private void tabTesting_Click(object sender, EventArgs e)
        {

        }
    }
}
