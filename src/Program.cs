using System;
using System.Configuration;
using System.Windows.Forms;
using WelraLix.cscCommon;

namespace WelraLix
{
    /// <summary>
    /// The start: signs in as the account of App.config, builds the tables, then opens the window
    /// that the first argument names.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SignIn();

            string sForm = args.Length > 0 ? args[0] : string.Empty;
            Application.Run(GetForm(sForm, args));
        }

        /// <summary>
        /// Fills cscLogin's values from App.config, as the login window would.
        /// </summary>
        public static void SignIn()
        {
            cscLogin.gsLoginID = GetSetting("LoginID");
            cscLogin.gsMDID = GetSetting("MDID");
            cscLogin.gsMDName = GetSetting("MDName");
            cscLogin.gsServiceID = GetSetting("ServiceID");
            cscLogin.gsMaxCnt = GetSetting("MaxCnt");
            cscLogin.gsAuthKind = GetSetting("AuthKind");
            cscLogin.gsLoginCreateDate8 = GetSetting("LoginCreateDate8");
            cscLogin.gsOSNation = GetSetting("OSNation");
            cscLogin.gsTransList = GetSetting("TransList");
            cscLogin.gsAmazonPrimeOnlyF = GetSetting("AmazonPrimeOnlyF");
            cscLogin.gsAmazonPrimeOnlyS = GetSetting("AmazonPrimeOnlyS");
            cscLogin.gsAmazonShipping = GetSetting("AmazonShipping");
            cscLogin.gbMyCafeDevYes = GetSetting("MyCafeDevYes").Equals("1");
        }

        /// <summary>
        /// The window that the name gives; csfWel when there is none.
        /// </summary>
        public static Form GetForm(string sForm, string[] args)
        {
            switch (sForm)
            {
                case "csfPelreBexData": return new csfPelreBexData();
                default:
                    return new csfWel();
            }
        }

        private static string GetSetting(string sKey)
        {
            return ConfigurationManager.AppSettings[sKey] ?? string.Empty;
        }
    }
}
