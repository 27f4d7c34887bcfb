/*
 * Runs the main window and keeps its size, location and open channel dialogs across runs. The
 * constructor builds the controls, then LoadUserConfig reads UserConfig.dat, an appConfig record
 * followed by an InteractiveDlgList, and reopens a ChannelDlg for each controller; with no file,
 * or a failed read, defaults are used. Opening a view adds a controller to m_interactiveDlgs, and
 * each ChannelDlg removes its own through ViewWindowClosing. On closing, SaveUserConfig writes
 * both records in that same order before Application.Exit. The Draw button runs a test that
 * builds, fills and formats a list of measures.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using CollectionUtilitiesEtc;
using MusicInfrastuctureLibrary;

namespace LiveLyreApplication
{
    [Serializable]
    public class TheApp : Form
    {
        public static readonly int APPWINDOW_MAXVIEWS = 32;
        /// <summary>
        /// Default height of the app window; SetDefaultConfig also places the window this far above
        /// the bottom of the working area.
        /// </summary>
        public static readonly int APPWINDOW_HEIGHT = 192;
        /// <summary>
        /// Subtracted from the form width to size the tab control, on construction and on every
        /// resize.
        /// </summary>
        public static readonly int APPWINDOW_RIGHTMARGIN = 36;  //for aligning    
        /// <summary>
        /// Gap used for the default app window and for each new channel dialog, on every side.
        /// </summary>
        public static readonly int APPWINDOW_OUTERMARGIN = 5;

        #region Begin declarations
        //	The framework stuff
        public static Stochast rand = new Stochast();

        // helper classes are directly visible from App
        public ChannelDlg chDlg;

        private Button BtnOpenView;
        private TabControl tCAppTopLevelUIs;
        private TabPage tabTesting;
        private TabPage tabPage2;
        private Button BtnClose;
        private Button btnDraw;

        /// <summary>
        /// Updated on every move and resize, and written first to UserConfig.dat.
        /// </summary>
        appConfig m_Configuration = new appConfig();
        /// <summary>
        /// One controller per open interactive dialog, in opening order; written second to
        /// UserConfig.dat and walked in the same order on load to reopen the dialogs.
        /// </summary>
        InteractiveDlgList m_interactiveDlgs = new InteractiveDlgList();
        /// <summary>
        /// Set on the first pass through OnClosing so that the save and exit run only once.
        /// </summary>
        bool m_closing = false;

        #endregion
        public TheApp()     //-app
        {
            // Must run before LoadUserConfig, because setting Size there raises OnSizeChanged,
            // which reads tCAppTopLevelUIs.
            InitializeComponent();

            LoadUserConfig(false);
            Meter.InitNDenomTableReverse();
            // Applied directly as well, since setting Size to an unchanged value raises no
            // SizeChanged event.
            tCAppTopLevelUIs.Width = this.Width - APPWINDOW_RIGHTMARGIN;
        }
        // Handle events from the GUI stuff.
        protected override void OnLocationChanged(EventArgs e)  //-app
        {
            // Kept current so the saved file holds the last position.
            m_Configuration.m_appWndLocation = Location;
        }
        protected override void OnSizeChanged(EventArgs e)      //-app
        {
            base.OnSizeChanged(e);
            tCAppTopLevelUIs.Width = this.Width - APPWINDOW_RIGHTMARGIN;
            m_Configuration.m_appWndSize = Size;
        }
        void AddIntrctDlg(ref InteractiveDlgController wc)
        {
            // Appends at the tail, so the saved file and the reopened dialogs follow the order in
            // which views were opened.
            m_interactiveDlgs.AddTail(wc);
        }
        private void BtnOpenView_Click(object sender, EventArgs e)
        {
            // A new controller has m_ID 0, so ChannelDlg.InitializeWithController gives it the
            // dialog's new ID, which ViewWindowClosing later matches on.
            InteractiveDlgController dlgCtlr = new InteractiveDlgController();
            //	Although the window type is determined by the user when calling ncmusic,
            //	We have to store the type for serialization so the correct window type is restored
		    dlgCtlr.m_WndLocation.X = APPWINDOW_OUTERMARGIN;
		    dlgCtlr.m_WndLocation.Y = APPWINDOW_OUTERMARGIN;

		    Rectangle wArea = Screen.PrimaryScreen.WorkingArea;
		    // Fills the working area below the app window; e.g. a 1920×1040 area and a 200-high
		    // app window give 1910×830. The width is well above 5, so ChannelDlg keeps this size
		    // instead of calling SetDefaultConfig.
		    dlgCtlr.m_WndSize.Width = wArea.Width - (2 * APPWINDOW_OUTERMARGIN);
		    dlgCtlr.m_WndSize.Height = wArea.Height - Size.Height - (2 * APPWINDOW_OUTERMARGIN);
            dlgCtlr.m_VWType = DlgWndType.Channel;
            // The dialog copies size, location and type from dlgCtlr and writes its ID and itself
            // back into it.
            chDlg = new ChannelDlg(this, ref dlgCtlr);
            dlgCtlr.m_Window = chDlg;
            // store dlgCtlr to appDlgs TCObjList
            AddIntrctDlg(ref dlgCtlr);
            // Shown modeless; the dialog is not owned by the app form.
            chDlg.Show();
        }
        
        /// <summary>
        /// Test run: makes four master channels of DiatonicChBar and twelve measures, fills every
        /// measure with random notes, traces the first bar of each measure, then builds a channel
        /// set and formats each measure with it.
        /// </summary>
        private void btnDraw_Click(object sender, EventArgs e)
        {
            MeasureList MsrLst = new MeasureList();
            Type tc = typeof(MusicInfrastuctureLibrary.DiatonicChBar);
            for (int i = 0; i < 4; i++)
            {
                MsrLst.AddNewMasterChannel(tc, Symbol.UPPER);
            }
            for (int i = 0; i < 12; i++)
            {
                Measure msr = new Measure(MsrLst);
                MsrLst.AddTail(msr);
            }
            Lottery<NoteLen> ltry = new Lottery<NoteLen>();
            FillNLLottery(ltry);
            MsrLst.PosHead();
            foreach (Measure msr in MsrLst)
            {
                this.FillMeasure(msr, ltry);
            }
            foreach (Measure msr in MsrLst)
            {
                DiatonicChBar chb = msr.GetCBar(0) as DiatonicChBar;
                // Holds only while channel 0 of every measure is a DiatonicChBar, as set up by the
                // channel type passed above.
                Debug.Assert(chb != null);
                string str = chb.ToString();
                Trace.TraceInformation(str);
            }
            ChannelSet cs = MsrLst.CreateChannelSet( Symbol.UPPER, "Abstract", true);
            // Returns the cursor to the head, since the loop below walks with PosNext until it
            // returns null.
            MsrLst.PosHead();
            Measure fmtMsr;
            while ((fmtMsr = MsrLst.PosNext()) != null)
            {
                fmtMsr.FormatChannelSet(cs, false);
            }
        }
        void SetDefaultConfig()
        {
            //	Constructorror is called for we need to set m_Configuration to defaults
            Rectangle wArea = Screen.PrimaryScreen.WorkingArea;
            
            // Example with a 1920×1040 working area: size 1910×192 at (5, 848).
            m_Configuration.m_appWndSize.Height = APPWINDOW_HEIGHT;
            m_Configuration.m_appWndSize.Width = wArea.Width - (2 * APPWINDOW_OUTERMARGIN);
            m_Configuration.m_appWndLocation.X = APPWINDOW_OUTERMARGIN;
            m_Configuration.m_appWndLocation.Y = wArea.Height - APPWINDOW_HEIGHT;
            // Applied at once; LoadUserConfig applies m_Configuration again after this returns.
            Size = m_Configuration.m_appWndSize;
            Location = m_Configuration.m_appWndLocation;
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // Application.Exit below closes the forms again, which comes back here; the flag stops
            // a second save.
            if (m_closing)      // Mono's Application.Exit raises Closing again
                return;
            m_closing = true;
            //	serialize the app windows
            SaveUserConfig();
            base.OnClosing(e);
            Application.Exit();
        }
        void LoadUserConfig(bool useDefaults)
        {
            StartPosition = FormStartPosition.Manual;
            // A relative path, resolved against the process's current directory rather than the
            // executable's folder.
            FileInfo ci = new FileInfo(@".\UserConfig.dat");
            // With useDefaults true the file is not read and m_interactiveDlgs is left as it is,
            // so only the app window is reset.
            if (!ci.Exists || useDefaults == true)
		    {   //	The ConfigOptions we use now are only the app window size and location
                SetDefaultConfig();     //	Set them to defaults if either the ConfigOptions file is not found
				                        //	or the user has requested defaults by the parameter passed from app
            }
            else
            {
             Stream sr = ci.Open(FileMode.Open, FileAccess.Read, FileShare.None);
             try
             { 
			    BinaryFormatter bfo = new BinaryFormatter();
                // The binder is given appConfig, InteractiveDlgList, InteractiveDlgController and
                // the field types they hold.
                bfo.Binder = new KnownTypesBinder(typeof(appConfig), typeof(Size), typeof(Point), typeof(InteractiveDlgList),
                                                  typeof(InteractiveDlgController), typeof(DlgWndType));
                // Reads in the order SaveUserConfig writes: the appConfig record first, then the
                // dialog list.
                m_Configuration = (appConfig)bfo.Deserialize(sr);
				m_interactiveDlgs = (InteractiveDlgList)bfo.Deserialize(sr);
				sr.Close();
				m_interactiveDlgs.PosHead();

                InteractiveDlgController dlgCtlr;
				while ((dlgCtlr = m_interactiveDlgs.PosNext()) != null)
                {
    				// m_Window is not serialized, so each controller arrives without a window; the
    				// restore opens one and keeps the saved non-zero m_ID.
    				RestoreIntractiveDlgWindow(ref dlgCtlr);
                }
             }
             catch
             {
                 sr.Close();
                 MessageBox.Show(
                    "Window Configurations would not load.  Defaults will be used");
                 // Any failure in reading or reopening ends up here, and the app window falls back
                 // to defaults.
                 SetDefaultConfig();
             }
            }
            //	Either after a LoadConfigOptionsFromFile or after SetConfigOptions above, we set
		    //	the app window accordingly.  The window starts at these sizes and locations
            Size = m_Configuration.m_appWndSize;
            Location = m_Configuration.m_appWndLocation;
        }
        void SaveUserConfig()
        {
            BinaryFormatter bfi = new BinaryFormatter();
            // FileMode.Create replaces any earlier file, so it holds only this run's two records.
            Stream sro = new FileStream(@".\UserConfig.dat", FileMode.Create, FileAccess.Write, FileShare.None);

            //	I have included the app serialization  to allow for future options; care should be taken
		    //	When loading to make sure the config file is not out of sync.
		
		    //	The advantage of incremental serialization methos such as this, when parts of the
		    //	Object are serialized independently, is that the object protocol is not invoked.
            bfi.Serialize(sro, m_Configuration);
            //	After serializing the app options, reset the stream and serialize the dialog windows
            m_interactiveDlgs.PosHead();
            // Written to the same stream right after appConfig; LoadUserConfig depends on this
            // order.
            bfi.Serialize(sro, m_interactiveDlgs);
            sro.Close();
        }
        public void CloseApp()
        {
            //	This is called from a helper class
            CancelEventArgs ae = new CancelEventArgs(true);
            // OnClosing saves and exits without reading Cancel, so this always closes the
            // application.
            OnClosing(ae);
        }
        private void BtnClose_Click(object sender, EventArgs be)
        {
            //	This is UI close not the same as application close
            //	in our case this is just a different portal into the closing application
            CancelEventArgs ae = new CancelEventArgs(true);
            OnClosing(ae);
        }
        private void btnDefaultConfig_Click(object sender, EventArgs e)
        {
            // Resets only the app window; the dialog list and open dialogs are left as they are.
            LoadUserConfig(true);
        }
        void RestoreIntractiveDlgWindow(ref InteractiveDlgController iDlgCtlr)
        {
            // Only Channel opens a window; any other type hits Debug.Fail, stays in the list with
            // no window and is saved again on exit.
            switch (iDlgCtlr.m_VWType)
            {
                case DlgWndType.Channel:
                    ChannelDlg chDlg;
                    chDlg = new ChannelDlg(this, ref iDlgCtlr);
                    iDlgCtlr.m_Window = chDlg;
                    chDlg.Show();
                    break;
                default:
                {
                    string msgstr = "RestoreViewWindow InvalidAsynchronousStateException ID =" +
                                        iDlgCtlr.m_VWType;
                    Debug.Fail(msgstr);
                }
                break;
            }
        }
        //	When a window is closed
        	/// <summary>
	        /// Find the corresponding view in the document list and remove it
	        /// from the internal data structure.
	        /// </summary>
	        /// <param name="ID"> Id of the closing window.</param>
        public void ViewWindowClosing(int ID)
        {
            m_interactiveDlgs.PosHead();
            while (m_interactiveDlgs.Current != null)
            {
                if (m_interactiveDlgs.Current.m_ID == ID)
                {
                    m_interactiveDlgs.RemoveCurrent();
                    break;
                }
                m_interactiveDlgs.PosNext();
            }
        }

        /// <summary>
        /// Gives the measure a 4/4 meter, a key signature and a single barline, then fills each
        /// DiatonicChBar with random notes whose durations add up to exactly WHOLENOTE_DURATION;
        /// other bar types are skipped.
        /// </summary>
        Measure FillMeasure(Measure msr, Lottery<NoteLen> ltry)
        {
            Meter mtr = new Meter(4, NDenom.QUARTER);
            msr.m_meters.Add( mtr);
            NtPitch ntp = new NtPitch( PitchNm.F, Accidental.SHARP, 5);
            // The index returned here is set on every bar at SetKeySigIndex.
            int sx = msr.AddKeySig(Symbol.GFLATKEY, ntp);
            msr.Barline = Symbol.SINGLE;
            DiatonicChBar chb;
            UInt64 offsetms;
            Note nt = null;
            UInt64 bardur = NoteLen.WHOLENOTE_DURATION;
            for (int iCBar = 0; iCBar < msr.GetCBarCount(); iCBar++)
            {
                chb = msr.GetCBar(iCBar) as DiatonicChBar;
                if (chb == null)
                    continue;
                chb.Clef = Symbol.LOWER;
                chb.SetKeySigIndex(sx);
                offsetms = 0;
                bardur = NoteLen.WHOLENOTE_DURATION;
                while (bardur != 0)
                {
                    int px = rand.iRange32(57, 77);
                    NoteLen nol = ltry.TakeValue();
                    // An exact fit ends the bar; a drawn length longer than what remains is cut to
                    // the remainder, e.g. a half drawn with a quarter left becomes a quarter, so
                    // bardur never goes below zero.
                    if ((bardur - nol.Duration) == 0)
                    {
                        nt = new Note(nol.Duration, px, Accidental.NATURAL);
                        bardur = 0;
                    }
                    else
                        if (bardur < nol.Duration)
                    {
                        nt = new Note(bardur, px, Accidental.NATURAL);
                        bardur = 0;
                    }
                    else
                    {
                        nt = new Note(nol.Duration, px, Accidental.NATURAL);
                        bardur -= nol.Duration;
                    }
                    // Each note starts where the one before ended: offsets 0, d1, d1+d2, and so
                    // on.
                    nt.MsrOffset = offsetms;
                    offsetms += nt.Duration;
                    // Notation follows the note's final, possibly shortened, duration.
                    nt.NotationFromDuration();
                    chb.AddTail(nt);
                }
            }
            return msr;
        }
        void FillNLLottery(Lottery<NoteLen> ltry)
        {
            ArrayList nlArray = new ArrayList();
            // Five entries, indices 0 to 4, for the five lengths set below.
            for (int i = 1; i < 6; i++)
            {
                NoteLen em = new NoteLen();
                nlArray.Add(em);
            }
            (nlArray[0] as NoteLen).Denomination = NDenom.WHOLE;
            (nlArray[0] as NoteLen).DurationFromNotation();
            (nlArray[1] as NoteLen).Denomination = NDenom.HALF;
            (nlArray[1] as NoteLen).DurationFromNotation();
            (nlArray[2] as NoteLen).Denomination = NDenom.QUARTER;
            (nlArray[2] as NoteLen).DurationFromNotation();
            (nlArray[3] as NoteLen).Denomination = NDenom.QUARTER;
            (nlArray[3] as NoteLen).Dots = 1;
            (nlArray[3] as NoteLen).DurationFromNotation();
            (nlArray[4] as NoteLen).Denomination = NDenom.EIGHTH;
            (nlArray[4] as NoteLen).DurationFromNotation();
            // Weights pair by index with nlArray: whole 3, half 8, quarter 32, dotted quarter 32,
            // eighth 16; 91 in all.
            int[] weights = new int[5];
            weights[0] = 3;
            weights[1] = 8;
            weights[2] = 32;
            weights[3] = 32;
            weights[4] = 16;
            ltry.Reset(ref weights, ref nlArray);
        }
        /// <summary>
        /// Tallies 10000 draws of iRange32(1, 10) in slots 0 to 10, wide enough for either end of
        /// the range, and shows the counts in a Debug.Fail box.
        /// </summary>
        void testRand64()
        {
            int[] counts = new int[11];
            for (int i = 0; i < 10000; i++)
            {
                int r = rand.iRange32(1, 10);
                counts[r]++;
            }
            StringBuilder stb = new StringBuilder();
            for (int i = 0; i < 11; i++)
            {
                stb.Append(i);
                stb.Append(" --- ");
                stb.Append(counts[i]);
                stb.Append("\n");
            }
            System.Diagnostics.Debug.Fail(stb.ToString());
        }
        /// <summary>
        /// Shows the GC heap size before and after building a ten-node list, and again after
        /// clearing it.
        /// </summary>
        void testmem()
        {
            showmem("Before allocating list");
            DblyLinkedList<LNode> lst = new DblyLinkedList<LNode>();
            LNode tnd = null;
            for (int i = 0; i < 10; i++)
            {
                tnd = new LNode();
                lst.AddHead(tnd);
            }
            showmem("After allocating list");
            lst.Clear();
            showmem("After clearing list");
        }
        void showmem(string str)
        {
            StringBuilder stb = new StringBuilder();
            // Passing true forces a collection before the size is read.
            Int64 mem = GC.GetTotalMemory(true);
            stb.AppendFormat("{0}   mem = {1}\n", str, mem);
            MessageBox.Show(stb.ToString());
        }
        /// <summary>
        /// Lists the node IDs in a message box, walking backwards from the tail.
        /// </summary>
        public void ShowList(DiatonicChBar list)
        {
            list.PosTail();
			LNode anode;
			StringBuilder stb = new StringBuilder();
			while ((anode = list.PosPrevious()) != null)
			{
				stb.AppendFormat("node {0}\n", anode.ID);
			}
			MessageBox.Show( stb.ToString() );
        }
        #region testbed
        private void LiveLyreApp_Load(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            // The tooltip is attached when the form loads.
            toolTip1.SetToolTip(this.btnDraw, "Test Formatting and ChannelControl");
        }
        private void tabTesting_Click(object sender, EventArgs e)
        {
        }
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnOpenView = new System.Windows.Forms.Button();
            this.tCAppTopLevelUIs = new System.Windows.Forms.TabControl();
            this.tabTesting = new System.Windows.Forms.TabPage();
            this.btnDraw = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tCAppTopLevelUIs.SuspendLayout();
            this.tabTesting.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnOpenView
            // 
            this.BtnOpenView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOpenView.Location = new System.Drawing.Point(6, 6);
            this.BtnOpenView.Name = "BtnOpenView";
            this.BtnOpenView.Size = new System.Drawing.Size(48, 48);
            this.BtnOpenView.TabIndex = 0;
            this.BtnOpenView.Text = "open view";
            this.BtnOpenView.UseVisualStyleBackColor = true;
            this.BtnOpenView.Click += new System.EventHandler(this.BtnOpenView_Click);
            // 
            // tCAppTopLevelUIs
            // 
            this.tCAppTopLevelUIs.Controls.Add(this.tabTesting);
            this.tCAppTopLevelUIs.Controls.Add(this.tabPage2);
            this.tCAppTopLevelUIs.Location = new System.Drawing.Point(11, 11);
            this.tCAppTopLevelUIs.Name = "tCAppTopLevelUIs";
            this.tCAppTopLevelUIs.SelectedIndex = 0;
            this.tCAppTopLevelUIs.Size = new System.Drawing.Size(976, 135);
            this.tCAppTopLevelUIs.TabIndex = 1;
            // 
            // tabTesting
            // 
            this.tabTesting.BackColor = System.Drawing.Color.Transparent;
            this.tabTesting.Controls.Add(this.btnDraw);
            this.tabTesting.Controls.Add(this.BtnClose);
            this.tabTesting.Controls.Add(this.BtnOpenView);
            this.tabTesting.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabTesting.Location = new System.Drawing.Point(4, 22);
            this.tabTesting.Name = "tabTesting";
            this.tabTesting.Padding = new System.Windows.Forms.Padding(3);
            this.tabTesting.Size = new System.Drawing.Size(968, 109);
            this.tabTesting.TabIndex = 0;
            this.tabTesting.Text = "TESTS+";
            this.tabTesting.Click += new System.EventHandler(this.tabTesting_Click);
            // 
            // btnDraw
            // 
            this.btnDraw.AccessibleDescription = "";
            this.btnDraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnDraw.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDraw.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDraw.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDraw.Location = new System.Drawing.Point(372, 30);
            this.btnDraw.Name = "btnDraw";
            this.btnDraw.Size = new System.Drawing.Size(48, 48);
            this.btnDraw.TabIndex = 4;
            this.btnDraw.Text = "draw";
            this.btnDraw.UseVisualStyleBackColor = false;
            this.btnDraw.Click += new System.EventHandler(this.btnDraw_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.Transparent;
            this.BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Fuchsia;
            this.BtnClose.Location = new System.Drawing.Point(6, 57);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(48, 48);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "Close";
            this.BtnClose.UseVisualStyleBackColor = false;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(968, 109);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // TheApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 161);
            this.Controls.Add(this.tCAppTopLevelUIs);
            this.Name = "TheApp";
            this.Text = "No Music Loaded";
            this.Load += new System.EventHandler(this.LiveLyreApp_Load);
            this.tCAppTopLevelUIs.ResumeLayout(false);
            this.tabTesting.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
    #region InteractiveDlgList
    /// <summary>
    /// A non-generic list type, written as the second record of UserConfig.dat and named in the
    /// load binder.
    /// </summary>
    [Serializable]
    public class InteractiveDlgList : DblyLinkedList<InteractiveDlgController> {}
    #endregion
}
