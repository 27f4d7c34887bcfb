using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CollectionUtilitiesEtc;
using MuMuControlLibrary;
using MusicInfrastuctureLibrary;

namespace LiveLyreApplication
{
    /// <summary>
    /// A view window whose size, place and id live in an InteractiveDlgController, so TheApp can
    /// save and restore it.
    /// </summary>
    public class ChannelDlg : Form
    {
        public static readonly int SCOREVIEW_OUTERMARGIN = 10;
        /// <summary>
        /// Together with the margin this takes 43 off the client height: 10 on top plus 33 below.
        /// </summary>
        public static readonly int SCOREVIEW_CTRLAREAOFFSET = 33;
        #region Begin declarations
        ChannelControl channelControl1;

        public TheApp m_theApp = null;
        /// <summary>
        /// Drawn from the shared LNode counter; InitializeWithController replaces it when the
        /// controller already carries an id.
        /// </summary>
        int m_WndID = LNode.GetNewID();
        public DlgWndType m_WndType = DlgWndType.Channel;
        public InteractiveDlgController m_dlgController = null;
        public BufferedGraphicsContext context;
        public BufferedGraphics graphx;
        #endregion
        /// <summary>
        /// Leaves m_theApp null; only the designer is meant to use this.
        /// </summary>
        public ChannelDlg()
        {
            //	Default constructor used only on creation by frameworkkk
            System.Diagnostics.Debug.Fail("");
            m_dlgController = new InteractiveDlgController();
            InitializeComponent();
        }

        public ChannelDlg(TheApp app, ref InteractiveDlgController iDlgCtlr)
        {
            m_theApp = app;
            m_dlgController = new InteractiveDlgController();   // takes the designer's size from InitializeComponent; iDlgCtlr keeps its own
            // Manual keeps the Location taken from the controller when the form is shown.
            StartPosition = FormStartPosition.Manual;
            InitializeComponent();
            // Must follow InitializeComponent, so the controller's size and place replace the
            // designer's.
            InitializeWithController(ref iDlgCtlr);
            // These replace the designer's Border false and empty color, so they must come after
            // InitializeComponent.
            channelControl1.Border = true;
            channelControl1.CtrlColor = Color.Beige;
            // The control sits one margin in from the corner, matching the 2 * margin taken off in
            // OnSizeChanged.
            Point chCtlLoc = new Point(SCOREVIEW_OUTERMARGIN, SCOREVIEW_OUTERMARGIN);
            channelControl1.CtrlLocation = chCtlLoc;
        }

        //	These three event handlers need to go in ChannelDlg 
        //	so they can update the dialog data kept in TCIntrctWndController
        //	by handling this events, we keep updated data in the dialog controller
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Keeps the controller current, so what is saved is the last place the user left.
            m_dlgController.m_WndLocation = Location;
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            m_dlgController.m_WndSize = Size;
            Size ctlSize = default(Size);
            // The designer's 287 x 264 client area gives a control of 267 x 221.
            ctlSize.Width = ClientRectangle.Width - 2 * SCOREVIEW_OUTERMARGIN;
            ctlSize.Height = ClientRectangle.Height - (SCOREVIEW_OUTERMARGIN + SCOREVIEW_CTRLAREAOFFSET);
            channelControl1.CtrlSize = ctlSize;
            // Repaints now rather than at the next paint message.
            Refresh();	//replaced Invalidate
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // The view is named by m_WndID, which InitializeWithController has made equal to the
            // controller's m_ID.
            m_theApp.ViewWindowClosing(m_WndID);	//  unserialize the NCMusicViewWindow
            base.OnClosing(e);	//	the ui closes when this returns
        }
        public virtual void InitializeWithController(ref InteractiveDlgController iDlgCtlr)
        {
            m_dlgController = iDlgCtlr;
            if (m_dlgController.m_WndSize.Width < 5)	//	0 width indicates a constructor was called
                SetDefaultConfig();		//	with a default tc document; in this case, we reset default values
            // 0 means no id yet, as in LNode.
            if (m_dlgController.m_ID != 0)
            {
                //	if the controller is provided with a connection to an existing
                //	document, the view should use the id from that document as well
                m_WndID = m_dlgController.m_ID;
                // Restored ids stay taken, so views opened later in this run never reuse one.
                LNode.KeepID(m_WndID);
            }
            else
                m_dlgController.m_ID = m_WndID;
            //	Presumes these next parameters have been read from the DlgController
            m_dlgController.m_Window = this;
            // Each assignment raises the matching handler above, which writes the value back into
            // this same controller.
            Size = m_dlgController.m_WndSize;
            Location = m_dlgController.m_WndLocation;
            m_WndType = m_dlgController.m_VWType;
        }
        /// <summary>
        /// Empty here; runs only for a controller whose width is below 5.
        /// </summary>
        public virtual void SetDefaultConfig()
        {
        }
        #region events
        private void ChannelGUI_Load(object sender, EventArgs e)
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
            this.channelControl1 = new MuMuControlLibrary.ChannelControl();
            this.SuspendLayout();
            // 
            // channelControl1
            // 
            this.channelControl1.Border = false;
            this.channelControl1.CtrlColor = System.Drawing.Color.Empty;
            this.channelControl1.CtrlLocation = new System.Drawing.Point(13, 13);
            this.channelControl1.CtrlSize = new System.Drawing.Size(259, 239);
            this.channelControl1.HzMargin = 50;
            this.channelControl1.Location = new System.Drawing.Point(13, 13);
            this.channelControl1.Name = "channelControl1";
            this.channelControl1.Size = new System.Drawing.Size(259, 239);
            this.channelControl1.TabIndex = 0;
            this.channelControl1.Text = "channelControl1";
            this.channelControl1.Zoom = 1;
            this.channelControl1.Click += new System.EventHandler(this.channelControl1_Click);
            // 
            // ChannelDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 264);
            this.Controls.Add(this.channelControl1);
            this.Name = "ChannelDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ChannelGUI";
            this.Load += new System.EventHandler(this.ChannelGUI_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        private void channelControl1_Click(object sender, EventArgs e)
        {

        }
    }
}
