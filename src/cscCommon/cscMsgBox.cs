using System;
using System.Windows.Forms;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Message boxes: information, exclamation, error and confirmation.
    /// </summary>
    class cscMsgBox
    {
        public void Infomation(string sMsg, string sMsgTitle)
        {
            MessageBox.Show(sMsg, sMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void Exclamation(string sMsg, string sMsgTitle)
        {
            MessageBox.Show(sMsg, sMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Shows the message with the exception's text; bShowYes false keeps it silent.
        /// </summary>
        public void Error(string sMsg, Exception ex, bool bShowYes)
        {
            if (bShowYes == false)
            {
                return;
            }
            string sExMsg = ex == null ? string.Empty : ex.Message;
            MessageBox.Show(sMsg + "\r\n" + sExMsg, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Asks Yes or No; true for Yes.
        /// </summary>
        public bool Confirm(string sMsg, string sMsgTitle)
        {
            return MessageBox.Show(sMsg, sMsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
