/*
 * Each Show overload builds a frmMessage from the arguments it received and shows it with
 * ShowDialog, which blocks until the dialog closes. The DialogResult it closes with is returned to
 * the caller.
 */
using System.Windows.Forms;

namespace Commons
{
    public class FarsiMSG
    {
        public static DialogResult Show(string msg)
        {
            frmMessage f = new frmMessage(msg);
            return f.ShowDialog();
        }
        public static DialogResult Show(string msg, string caption)
        {
            frmMessage f = new frmMessage(msg, caption);
            return f.ShowDialog();
        }
        /// <summary>
        /// The button set and default button go to frmMessage unchanged, and the caller reads the
        /// chosen button from the returned DialogResult.
        /// </summary>
        public static DialogResult Show(string msg, string caption, FarsiMSGBtn ButtonTypes, FarsiMSGDefaultBtn DefaultButton)
        {
            frmMessage f = new frmMessage(msg, caption, ButtonTypes, DefaultButton);
            return f.ShowDialog();
        }
        public static DialogResult Show(string msg, FarsiMSGBtn ButtonTypes, FarsiMSGDefaultBtn DefaultButton)
        {
            frmMessage f = new frmMessage(msg, ButtonTypes, DefaultButton);
            return f.ShowDialog();
        }
    }
}
