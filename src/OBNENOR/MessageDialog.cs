using System.Windows.Forms;

namespace OBNENOR
{
    /// <summary>
    /// Message and confirmation boxes with the program's caption; the text may hold {0}, {1}, ...
    /// for the arguments.
    /// </summary>
    public static class MessageDialog
    {
        private static string Caption
        {
            get { return new System.Resources.ResourceManager("OBNENOR.OBNENORResource", typeof(MessageDialog).Assembly).GetString("DLG_CAPTION"); }
        }

        public static void Message(string text, params string[] args)
        {
            MessageBox.Show(string.Format(text, args), Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// True when the user answers OK; defaultok makes OK the default button.
        /// </summary>
        public static bool Confirm(string text, bool defaultok, params string[] args)
        {
            return MessageBox.Show(string.Format(text, args), Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                defaultok ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.OK;
        }
    }
}
