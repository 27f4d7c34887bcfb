/*
 * Hosts one ChannelControl in a form and keeps its position, size and ID in an
 * InteractiveDlgController so the window can be saved and reopened. The two-argument constructor
 * lays out the designer controls, then adopts the caller's controller, which moves and sizes the
 * form to the stored values. After that, every move or resize is written back into that
 * controller. Closing the form tells the owning TheApp to drop the controller that carries this
 * window's ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CollectionUtilitiesEtc;
using MusicInfrastuctureLibrary;
using MuMuControlLibrary;

namespace MuMuseApplication
{
    public partial class ChannelDlg : Form
    {
        /// <summary>
        /// The control sits 10 pixels in from the client edges. The bottom also gives up this extra
        /// 33, so for a 284x264 client area the control becomes 264 wide (284 - 20) and 221 high
        /// (264 - 43).
        /// </summary>
        public static readonly int SCOREVIEW_OUTERMARGIN = 10;
        public static readonly int SCOREVIEW_CTRLAREAOFFSET = 33;

        /// <summary>
        /// A fresh ID from LNode at construction, which InitializeWithController replaces when the
        /// controller already carries a non-zero ID.
        /// </summary>
        private int m_WndID = LNode.GetNewID();
        public TheApp m_theApp;

        public DlgWndType m_WndType;
        public BufferedGraphicsContext context;
        public BufferedGraphics graphx;
        public InteractiveDlgController m_dlgController;

        public ChannelDlg()
        {
            // Created before InitializeComponent because setting ClientSize there raises
            // OnSizeChanged, which writes into this controller.
            m_dlgController = new InteractiveDlgController();
            InitializeComponent();
        }

        public ChannelDlg(TheApp app, ref InteractiveDlgController iDlgCtlr)
        {
            m_theApp = app;
            m_dlgController = new InteractiveDlgController();   // takes the designer's size from InitializeComponent; iDlgCtlr keeps its own

            this.StartPosition = FormStartPosition.Manual;
            InitializeComponent();
            // Runs after InitializeComponent, so the stored size and location override the
            // designer's ClientSize.
            this.InitializeWithController(ref iDlgCtlr);

            this.channelControl1.Border = true;
            this.channelControl1.CtrlColor = Color.Beige;
            // This offset uses the same outer margin that OnSizeChanged subtracts on both sides
            // when it sizes the control.
            Point offset = new Point(SCOREVIEW_OUTERMARGIN, SCOREVIEW_OUTERMARGIN);
            this.channelControl1.CtrlLocation = offset;          
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Keeps the controller's location current so the next save records where the user left
            // the window.
            this.m_dlgController.m_WndLocation = Location;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The controller stores the outer window size, while the control is sized from the
            // smaller client rectangle.
            this.m_dlgController.m_WndSize = Size; 
            Size ctlSize = new Size();
            ctlSize.Width = this.ClientRectangle.Width - (2 * SCOREVIEW_OUTERMARGIN);
            ctlSize.Height = this.ClientRectangle.Height - (SCOREVIEW_OUTERMARGIN + SCOREVIEW_CTRLAREAOFFSET);
            this.channelControl1.CtrlSize = ctlSize;
            this.Refresh();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Removes this window's controller from the application's list so the dialog is not
            // reopened on the next start.
            m_theApp.ViewWindowClosing(this.m_WndID);
            base.OnClosing(e);
        }

        /// <summary>
        /// The caller's controller becomes the live one, so later moves and resizes update the
        /// object that TheApp saves. A width under 5 counts as never configured and calls the
        /// SetDefaultConfig hook. ID 0 marks a new controller, which takes this window's ID.
        /// Otherwise the window takes the stored ID and passes it to LNode.KeepID.
        /// </summary>
        public virtual void InitializeWithController(ref InteractiveDlgController iDlgCtlr)
        {
            this.m_dlgController = iDlgCtlr;
            if (m_dlgController.m_WndSize.Width < 5)
            {
                SetDefaultConfig();
            }
            if (m_dlgController.m_ID == 0)
            {
                m_dlgController.m_ID = m_WndID;
            }
            else
            {
                m_WndID = m_dlgController.m_ID;
                LNode.KeepID(m_WndID);
            }
            m_dlgController.m_Window = this;

            // Setting Size and Location here raises OnSizeChanged and OnLocationChanged, which
            // write the same values back into the adopted controller.
            this.Size = m_dlgController.m_WndSize;
            this.Location = m_dlgController.m_WndLocation;
            this.m_WndType = m_dlgController.m_VWType;
        }

        public virtual void SetDefaultConfig()
        {
        }


        private void ChannelGUI_Load(object sender, EventArgs e)
        {

        }

        private void channelControl1_Click(object sender, EventArgs e)
        {

        }
    }
}
