/*
 * Kinds of interactive window; only Channel is reopened on startup.
 */
namespace LiveLyreApplication
{
    [System.Serializable]
    public enum DlgWndType { Channel = 0, Undefined = 1 };
}
