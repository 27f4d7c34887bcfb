using System;
using System.Windows.Forms;
using System.Drawing;
using CollectionUtilitiesEtc;

namespace LiveLyreApplication
{
    /// <summary>
    /// The main window's size and place, as saved with the window controllers.
    /// </summary>
    [Serializable]
    public struct appConfig
    {
        public System.Drawing.Size m_appWndSize;
        public System.Drawing.Point m_appWndLocation;
    };
    // This is not a real LNode like EChannAlteration
    // it is simply a shell that hold the information to take care of the TCIntrctWnd 
    //  related stuff.  The list maintained by TheApp is of InteractiveDlgController objects
    //  iDialogController knows about the intercative dlg's, which are of type ChannelDlg or eventually of other
    //  interactive types.  It the main jobs to track what Windows are open, and to serialize them when the 
    //  application exist, and to deserialize them when it starts up.
    //  For each interactive window the DlgController has data mvbers assigned to it.  These data memmbers are
    //  explicitly updated by the dialog, on events such as closing, dragging move... whatever. These events
    //  are handled by in the dialog.  The dialog is sub'ed from the App, which has
    //  the Responsiiblity to control the life span of these interactive windows.
    //  The program calls for data in this object to be serialized; but the C# framework handles this seamlessly.
    //  public struct implements such a call, as would mb variables of this class be serialized so long as
    //  the class is marked [serializable].
    [Serializable]
    public class InteractiveDlgController : LNode
    {
        /// <summary>
        /// Width below 5 means no size was ever stored; ChannelDlg then calls SetDefaultConfig.
        /// </summary>
        public Size	m_WndSize;
	    public Point m_WndLocation;		// The location of the window

        /// <summary>
        /// 0 means no view yet; the view then assigns its own. Apart from the ID every LNode draws
        /// when made.
        /// </summary>
        public int m_ID;	//	specifies which document in the list
        public DlgWndType m_VWType; // the kind of interactive window
        /// <summary>
        /// A Form is not serializable; after loading this stays null until InitializeWithController
        /// attaches a view.
        /// </summary>
        [NonSerialized]
        public Form m_Window;	// needed for recovery
    }
}
