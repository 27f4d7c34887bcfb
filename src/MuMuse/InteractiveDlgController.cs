/*
 * Holds the saved state of one dialog window: outer size, location, ID (0 until a window assigns
 * one) and window type. The Form reference is NonSerialized, so it must be set again after
 * loading.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CollectionUtilitiesEtc;

namespace MuMuseApplication
{
    [Serializable]
    public class InteractiveDlgController : LNode
    {
        public Size m_WndSize;
        public Point m_WndLocation;
        public int m_ID;
        public DlgWndType m_VWType;
        [NonSerialized]
        public Form m_Window;

        public InteractiveDlgController()
        {
        }
    }

    [Serializable]
    public enum DlgWndType
    {
        Channel = 0,
        Undefined = 1,
    }

    [Serializable]
    public struct appConfig
    {
        public Size m_appWndSize;
        public Point m_appWndLocation;
    }
}
