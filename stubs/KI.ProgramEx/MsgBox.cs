// Stand-in for the KI platform library (KI.ProgramEx): the platform's message box.
using System.Windows.Forms;

namespace KI.ProgramEx.ResourceInfo.MsgBox
{
    public enum KMsgType
    {
        Error,
    }

    public static class KMessageBox
    {
        public static DialogResult Show(string text, KMsgType type, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, type.ToString(), buttons);
        }
    }
}
