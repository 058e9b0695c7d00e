using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscCommon
{
    /// <summary>
    /// Shows text in a text viewer window, as a notepad would, and keeps it in a temp file.
    /// </summary>
    class cscNotepad
    {
        /// <summary>
        /// Writes the text to a .txt file in the temp folder and opens it in a window of its own.
        /// </summary>
        public void Notepad(string sData)
        {
            NotepadMain(sData, "WelraLix_" + System.DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        /// <summary>
        /// As Notepad, with the file (and window) named after sTitle.
        /// </summary>
        public void NotepadMain(string sData, string sTitle)
        {
            string sPath = Path.Combine(Path.GetTempPath(), sTitle + ".txt");
            File.WriteAllText(sPath, sData ?? string.Empty, Encoding.UTF8);

            Form frm = new Form();
            frm.Text = Path.GetFileName(sPath) + " - 메모장";
            frm.Size = new Size(800, 600);
            TextBox txt = new TextBox();
            txt.Multiline = true;
            txt.ScrollBars = ScrollBars.Both;
            txt.WordWrap = false;
            txt.Dock = DockStyle.Fill;
            txt.Font = new Font(FontFamily.GenericMonospace, 9f);
            txt.Text = File.ReadAllText(sPath, Encoding.UTF8).Replace("\r\n", "\n").Replace("\n", "\r\n");
            frm.Controls.Add(txt);
            frm.Show();
        }
    }
}
