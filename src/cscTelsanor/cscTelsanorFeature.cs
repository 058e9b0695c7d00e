/*
 * Groups helpers for one set of accounts. One helper builds the main and stock tables for every
 * mall listed in a list view, reading mall ID, mall kind and sync code from fixed columns and
 * cutting the ID at any "(" before calling the cscMakeTable classes. Another tells whether the
 * logged-in account belongs to that set. A third downloads a product image, saves it as a local
 * JPEG, uploads it by FTP and returns the HTTP address of the uploaded copy.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using WelraLix.cscDB;
using WelraLix.cscCommon;
using WelraLix.cscMakeTable;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscTelsanor
{
    #region cscTelsanorMakeTable
    class cscTelsanorMakeTable
    {
        cscMakeTable_TelsanorMain maketable_sabangmain = new cscMakeTable_TelsanorMain();
        cscMakeTable_TelsanorStock maketable_sabangstock = new cscMakeTable_TelsanorStock();
        cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void MakeTabkeTelsanorMain(ListView lvwMall)
        {
            foreach (ListViewItem item in lvwMall.Items)
            {
                // Columns are read by position, 6 for mall kind and 1 for mall ID; a list with
                // another layout passes wrong values or throws on a missing sub-item.
                string sMallKind = item.SubItems[6].Text.ToString().Trim();
                string sMallID = item.SubItems[1].Text.ToString().Trim();
                // Only IDs containing "(" are rewritten; any other ID is passed on unchanged.
                if (sMallID.IndexOf("(") > -1)
                {
                    sMallID = tcommon.StartEnd("|" + sMallID, "|", "(");
                }
                maketable_sabangmain.MakeTable(sMallKind, sMallID);
            }
        }

        public void MakeTabkeTelsanorStock(ListView lvwMall)
        {
            foreach (ListViewItem item in lvwMall.Items)
            {
                // Stock tables are built from the sync code in column 2 instead of the mall kind.
                string sSyncCode = item.SubItems[2].Text.ToString().Trim();
                string sMallID = item.SubItems[1].Text.ToString().Trim();
                if (sMallID.IndexOf("(") > -1)
                {
                    sMallID = tcommon.StartEnd("|" + sMallID, "|", "(");
                }
                maketable_sabangstock.MakeTable(sSyncCode, sMallID);
            }
        }
    }
    #endregion

    #region cscTelsanorSetting
    class cscTelsanorSetting
    {
        cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// True for the four listed login IDs; any other ID returns false.
        /// </summary>
        public bool TelsanorYes()
        {
            string sCustID = login.GetLoginID();
            bool bResult = false;
            switch (sCustID)
            {
                case "ralvirio1":
                    bResult = true;
                    break;
                case "selvilix":
                    bResult = true;
                    break;
                case "torlavik":
                    bResult = true;
                    break;
                case "alvivex":
                    bResult = true;
                    break;
            }
            return bResult;
        }
    }
    #endregion

    #region cscTelsanor_TransImg
    class cscTelsanor_TransImg
    {
        cscCommon.cscFTP ftp = new cscCommon.cscFTP();
        cscImgDown.cscImgDown imgdown = new cscImgDown.cscImgDown();

        /// <summary>
        /// Remote address, FTP target and local path all come from the product key plus "p.jpg", so
        /// the same key always writes the same files. The downloaded image is copied into a new
        /// Bitmap before saving, which writes it as JPEG whatever format was downloaded. The
        /// returned address is composed locally, not read back from the server.
        /// </summary>
        public string TransPimg(string sProdInc, string sPimg)
        {
            string sImgUrlP = @"http://203.0.113.10:8005/Pimg/" + sProdInc + "p.jpg";
            string sFtpUriP = @"ftp://203.0.113.10:8005/Pimg/" + sProdInc + "p.jpg";
            string sFilePathP = @"C:\" + sProdInc + "p.jpg";

            System.Drawing.Image image = imgdown.ImgDown(sPimg);
            System.Drawing.Bitmap saveImage = new System.Drawing.Bitmap(image);
            saveImage.Save(sFilePathP, System.Drawing.Imaging.ImageFormat.Jpeg);

            string sFtpUserName = "";
            string sFtpPassword = "";
            ftp.FTPUpload(sFtpUriP, sFilePathP, sFtpUserName, sFtpPassword);
            return sImgUrlP;
        }

    }
    #endregion

    #region cscTelsanor_FTP
    class cscTelsanor_FTP
    {
    }
    #endregion
}
