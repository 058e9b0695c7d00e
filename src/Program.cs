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
            Application.Run(StartContext(sForm, args));
        }

        /// <summary>
        /// csfInitEssay first: it builds the tables and then hides itself; at that the window that
        /// the name gives opens, becomes the main window, and the start window closes.
        /// </summary>
        public static ApplicationContext StartContext(string sForm, string[] args)
        {
            csfInitEssay init = new csfInitEssay();
            ApplicationContext context = new ApplicationContext(init);
            init.VisibleChanged += (sender, e) =>
            {
                if (init.Visible || context.MainForm != init)
                {
                    return;
                }
                Form form = GetForm(sForm, args);
                context.MainForm = form;
                form.Show();
                // Closed once the hiding tick has returned.
                form.BeginInvoke(new MethodInvoker(init.Close));
            };
            return context;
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
                case "csfBest":
                    return new csfBest();
                case "csfProdView":
                    // csfProdView MALLKIND MALLID PRODINC: the product that its opener would set.
                    torviTro.torviTro_ProdView_Vari.gsProdView_MallKind = args.Length > 1 ? args[1] : string.Empty;
                    torviTro.torviTro_ProdView_Vari.gsProdView_MallID = args.Length > 2 ? args[2] : string.Empty;
                    torviTro.torviTro_ProdView_Vari.gsProdView_ProdInc = args.Length > 3 ? args[3] : string.Empty;
                    return new csfProdView();
                case "csfGadiMain":
                    return new csfGadiMain();
                case "csfMain_DataHtml":
                    return new csfMain_DataHtml();
                case "csfLorvaTra":
                    return new csfLorvaTra();
                case "csfDataLab":
                    return new csfDataLab();
                case "csfWebCol":
                    return new csfWebCol();
                case "csfPelreBexData":
                    return new csfPelreBexData();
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
