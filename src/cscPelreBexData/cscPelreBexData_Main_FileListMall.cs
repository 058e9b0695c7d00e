/*
 * Works on per-login text files in a folder. It lists the NHMallV20 and NHCustV20 files that
 * belong to the current login ID, merges the non-empty NHMallV20 files into one
 * NHCustV20_<login>.txt file, and collects the names of the non-empty NHMallV20 files into an
 * array. Every method reads the login ID from cscLogin and matches it anywhere in the file name.
 * FileSum builds its paths by plain concatenation, so the folder it gets must end with a path
 * separator.
 */
namespace WelraLix.cscPelreBexData
{
    using WelraLix.cscCommon;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    internal class cscPelreBexData_Main_FileListMall
    {
        private cscLogin login = new cscLogin();
        private cscMsgBox msgbox = new cscMsgBox();

        public void DisplayFileListMall(string sFolder, ListView lvwMain)
        {
            int index = 0;
            string loginID = this.login.GetLoginID();
            lvwMain.Items.Clear();
            if (Directory.Exists(sFolder))
            {
                DirectoryInfo directory = new DirectoryInfo(sFolder);
                foreach (FileInfo file in directory.GetFiles())
                {
                    // The index grows for every file in the folder, including those skipped below,
                    // so the numbers shown can have gaps.
                    index++;
                    string rowNo = index.ToString();
                    string name = file.Name;
                    if (name.StartsWith("NHMallV20") || name.StartsWith("NHCustV20"))
                    {
                        if (name.IndexOf(loginID) >= 0)
                        {
                            string lastWrite = file.LastWriteTime.ToString("yyyyMMdd_HH:mm");
                            string length = file.Length.ToString();
                            ListViewItem item = lvwMain.Items.Add(rowNo);
                            item.SubItems.Add(name);
                            item.SubItems.Add(length);
                            item.SubItems.Add(lastWrite);
                            // NHCust rows are LightCyan. NHMall rows are Honeydew and checked only
                            // when the file is not empty, so an empty mall file stays unchecked.
                            if (name.StartsWith("NHCustV20"))
                            {
                                item.BackColor = Color.LightCyan;
                            }
                            else if (!length.Equals("0") && name.StartsWith("NHMallV20"))
                            {
                                item.BackColor = Color.Honeydew;
                                item.Checked = true;
                            }
                        }
                    }
                }
            }
            else
            {
                this.msgbox.Infomation(sFolder + "폴더가 존재하지 않습니다.", "파일오류");
            }
        }

        public void FileSum(string sFolder)
        {
            List<string> lines;
            StringBuilder builder;
            string loginID = this.login.GetLoginID();
            string fileName = "NHCustV20_" + loginID + ".txt";
            string fullPath = sFolder + fileName;
            FileInfo custFile = new FileInfo(fullPath);
            // An existing merge file with at least one line is emptied first, so its old content
            // does not carry into the new merge.
            if (custFile.Exists)
            {
                lines = Enumerable.ToList<string>(File.ReadAllLines(fullPath));
                int lineCount = lines.Count;
                if (lineCount > 0)
                {
                    lines.RemoveAt(0);
                    builder = new StringBuilder();
                    File.WriteAllText(fullPath, builder.ToString());
                }
            }
            string[] files = Directory.GetFiles(sFolder);
            Console.WriteLine("Total File Count : " + files.Length.ToString());
            DirectoryInfo directory = new DirectoryInfo(sFolder);
            int count = 0;
            foreach (FileInfo file in directory.GetFiles())
            {
                string name = file.Name;
                string fullName = file.FullName;
                // A file takes part when it has at least one byte, its name contains NHMallV20 and
                // the login ID, and its name does not contain NHCustV20.
                if (((file.Length >= ((long) 1)) && (name.IndexOf("NHMallV20") >= 0)) && ((name.IndexOf("NHCustV20") <= -1) && (name.IndexOf(loginID) >= 0)))
                {
                    string message;
                    count++;
                    string content = File.ReadAllText(fullName, Encoding.Default);
                    // The first matching file overwrites the merge file and each later one is
                    // appended after a line break. With three matching files the result is file1,
                    // newline, file2, newline, file3, in the order GetFiles returns them. All
                    // reads and writes use Encoding.Default.
                    if (count >= 2)
                    {
                        builder = new StringBuilder();
                        builder.AppendLine();
                        builder.Append(content);
                        content = builder.ToString();
                        File.AppendAllText(fullPath, content, Encoding.Default);
                        message = "File Processed : " + fullName;
                        Console.WriteLine(message);
                        continue;
                    }
                    File.WriteAllText(fullPath, content, Encoding.Default);
                    message = "File Processed : " + fullName;
                    Console.WriteLine(message);
                }
            }
        }

        public void GetTransFileList(string sFolder, ref string[] asFname)
        {
            string loginID = this.login.GetLoginID();
            int index = 0;
            if (Directory.Exists(sFolder))
            {
                DirectoryInfo directory = new DirectoryInfo(sFolder);
                foreach (FileInfo file in directory.GetFiles())
                {
                    string name = file.Name;
                    // Names go into asFname from index 0 in folder order. The caller's array must
                    // have a slot for each match, and entries past the last match are left as they
                    // were.
                    if (name.StartsWith("NHMallV20") && (name.IndexOf(loginID) >= 0))
                    {
                        string length = file.Length.ToString();
                        if (!length.Equals("0"))
                        {
                            asFname[index] = name;
                            index++;
                        }
                    }
                }
            }
            else
            {
                this.msgbox.Infomation(sFolder + "폴더가 존재하지 않습니다.", "파일오류");
            }
        }
    }
}
