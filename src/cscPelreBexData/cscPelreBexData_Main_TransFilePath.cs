using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace WelraLix.cscPelreBexData
{
    /// <summary>
    /// Where the NH data files (NHMallV20_*, NHCustV20_*) are made, listed and uploaded from.
    /// </summary>
    class cscPelreBexData_Main_TransFilePath
    {
        /// <summary>
        /// The folder of App.config's NHDataFolder, or NHData beside the program; always ends with
        /// the path separator, as the callers join file names to it directly.
        /// </summary>
        public string GetFolder()
        {
            string sFolder = ConfigurationManager.AppSettings["NHDataFolder"] ?? string.Empty;
            if (sFolder.Length < 1)
            {
                sFolder = Path.Combine(Application.StartupPath, "NHData");
            }
            if (!sFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                sFolder = sFolder + Path.DirectorySeparatorChar;
            }
            return sFolder;
        }
    }
}
