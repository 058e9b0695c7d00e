/*
 * Builds window-title strings and version labels for the product, stock, login, start-up,
 * child-form and essay screens. Most title methods gather data from the login helper: login ID, MD
 * name and ID, record limit and transfer list. They add version and notice text from the version
 * helper, plus process bitness, IP address and browser info from the system-info helper, then join
 * it all into one string. The product and stock variants also write straight into the labels
 * passed in. GetFeeInfo adds a fee summary read from shared static variables, and only the product
 * title uses it.
 */
using System;
using System.Windows.Forms;
using WelraLix.cscVari;
using WelraLix.cscSetting;

using WelraLix.cpy0Version;

namespace WelraLix.cscCommon
{
    class cscTitle
    {
        cscCommon common = new cscCommon();
        cscDate date = new cscDate();
        cscWeb web = new cscWeb();
        cscField field = new cscField();
        cscLogin login = new cscLogin();
        cscSettingQuery settingquery = new cscSettingQuery();
        cscVari.cscVari vari = new cscVari.cscVari();
        cscVersion version = new cscVersion();
        


        cscSystemInfo systeminfo = new cscSystemInfo();
        public string DisplayTitleProd(Label lblProdVersion, ToolStripStatusLabel tsslVersion, WebBrowser webbSearchProd)
        {
            string sLID = login.GetLoginID();
            string sSID = login.GetServiceID();
            string sMAXCNT = login.GetMaxCnt();
            string sMDNM = login.GetMDName();
            string sMDID = login.GetMDID();
            string sAuthKind = login.GetAuthKind();
            string sVersion = version.GetVersion();
            string bOpenYesStr = version.GetOpenYes();
            string sCapMsg = version.GetCaptionMsg();
            // An open flag of "0" replaces the notice caption with a fixed upgrade notice; any
            // other value keeps the caption from the version helper.
            if (bOpenYesStr.Equals("0") == true)
            {
                sCapMsg = "기능업그레이드";
            }
           
            // The record limit is shown in units of ten thousand: "35000" becomes 3.5 and then
            // "3.5만건", while a non-numeric value keeps the "1만건" default.
            string strMaxCnt = "1만건";
            if (common.IsNumeric(sMAXCNT))
            {
                double dblcnt = double.Parse(sMAXCNT) / 10000.0;
                strMaxCnt = dblcnt.ToString() + "만건";
            }
            
            settingquery.QueryMallYes();

            string strIpAddr = string.Empty;
            // The IP address comes back through the out parameter, and the browser control passed
            // in is handed on to produce the web-info part of the title.
            systeminfo.GetSystemInfo(out strIpAddr);            
            string strWebAdj = systeminfo.GetWebInfo(webbSearchProd);
            string strTransListC = login.GetTransList();
                       
            string strCosMos = systeminfo.GetProcessBit();

            string strIEVer = web.GetIEVersion();
            string sTitle = "CosMos" + strCosMos + " Ver." + sVersion + " 상품등록"
                + " ID:" + sLID
                + " / MDID:" + sMDNM;
            string sFeeInfo = GetFeeInfo();
            // Title order: bitness, version, a fixed label, login ID, MD name, MD ID in
            // parentheses, limit, transfer list, IP, web info, notice, and finally the fee
            // summary.
            sTitle = sTitle + "(" + sMDID + ") " + strMaxCnt + " / " + strTransListC + " " + strIpAddr + " " + strWebAdj + " / 공지:" + sCapMsg + "/ " + sFeeInfo;
            // Besides returning the title, this writes the version and login ID into the
            // status-strip label and the label passed in.
            tsslVersion.Text = " Ver." + sVersion + " / 고객사 ID : " + sLID;

            string strAmazonPrimeOnly = login.GetAmazonPrimeOnlyF();
            string strAPrime = field.Chang01ToXO(strAmazonPrimeOnly);
            string strAmShipping = login.GetAmazonShipping();
            lblProdVersion.Text = " Ver." + sVersion + " / 고객사 ID : " + sLID;
            // Prime and Shipping are appended only when the converted Prime flag is non-empty.
            if (strAPrime.Length > 0)
            {
                lblProdVersion.Text += " / Prime : " + strAPrime + " / Shipping : " + strAmShipping;
            }            
                      
            return sTitle;
        }

        private string GetFeeInfo()
        {
            string rtnstr = string.Empty;
            // Date8Dot rewrites this local copy by reference, so the shared static date itself is
            // left unchanged.
            string sFeeDate8 = cscVari.cscVari.gsFeeDate8;
            date.Date8Dot(ref sFeeDate8);
            string sFee = cscVari.cscVari.gsFee;
            string sFee2 = sFee;
            // A numeric fee is shown in units of ten thousand, rounded to one decimal: "123456"
            // gives 12.3456, which rounds to 12.3, so the text is "12.3만원". A non-numeric fee is
            // shown as is.
            if (common.IsNumeric(sFee))
            {
                double buff2 = Double.Parse(sFee) / 10000;
                buff2 = Math.Round(buff2, 1);
                sFee2 = buff2.ToString() + "만원";
            }
            string sFeePassDay = cscVari.cscVari.gsFeePassDay;
            string sFeePassDay2 = sFeePassDay;

            // A leading minus means the day count is past: "-3" becomes "3 일 경과", while "5"
            // becomes "5 일 남음". Replace removes every minus sign, not just the first.
            if (sFeePassDay.StartsWith("-"))
            {
                sFeePassDay2 = sFeePassDay.Replace("-", string.Empty) + " 일 경과";
            }
            else 
            {
                sFeePassDay2 = sFeePassDay + " 일 남음";
            }
                       
            rtnstr = "비용일자 : " + sFeeDate8 + " (" + sFeePassDay2 + ") " + sFee2;
            return rtnstr;
        }



        public string DisplayTitleStock(Label lblStockVersion, WebBrowser webbStockXMLStockUrl)
        {
            string sLID = login.GetLoginID();
            string sSID = login.GetServiceID();
            string sMAXCNT = login.GetMaxCnt();
            string sMDNM = login.GetMDName();
            string sMDID = login.GetMDID();
            string sAuthKind = login.GetAuthKind();
            string sVersion = version.GetVersion();
            string bOpenYesStr = version.GetOpenYes();
            string sCapMsg = version.GetCaptionMsg();
            if (bOpenYesStr.Equals("0") == true)
            {
                sCapMsg = "기능업그레이드";
            }
            
            string sStockNum = vari.GetStockPlanInsNum();
            string strMaxCnt = "1만건";
            if (common.IsNumeric(sMAXCNT))
            {
                double dblcnt = double.Parse(sMAXCNT) / 10000.0;
                strMaxCnt = dblcnt.ToString() + "만건";
            }

            string strIpAddr = string.Empty;
                       
            systeminfo.GetSystemInfo(out strIpAddr);
            string strWebAdj = systeminfo.GetWebInfo(webbStockXMLStockUrl);
            string strTransListC = login.GetTransList();
            string strQMM = string.Empty;

            // The mall-query setting picks the marker: true gives "QSO" and false gives "QSX",
            // whereas the child-form and essay titles use "QMO" and "QMX".
            if (settingquery.QueryMallYes() == true)
            {
                strQMM = "QSO";
            }
            else
            {
                strQMM = "QSX";
            }



            string sAmazonShipping = login.GetAmazonShipping();
            
            string sAmazonPrimeOnly = login.GetAmazonPrimeOnlyS();
            string sAPrime = field.Chang01ToXO(sAmazonPrimeOnly);

            // Only the version goes into the stock label; the login ID and Prime details are not
            // shown here.
            lblStockVersion.Text = " Ver." + sVersion;

            string strCosMos = systeminfo.GetProcessBit();
            // In this title the stock plan number comes right after the version.
            string sTitle = "CosMos" + strCosMos + " Ver." + sVersion +  " 번호:" + sStockNum + "/재고관리"
                + " ID:" + sLID 
                + " / MDID:" + sMDNM;
            sTitle = sTitle + "(" + sMDID + ") "
                + strMaxCnt + " / " + strTransListC + " " + strQMM + " : " + strIpAddr + " " + strWebAdj + " / 공지:" + sCapMsg;
                
            return sTitle;
        }

        /// <summary>
        /// Uses only the version, notice caption and process bitness, and calls none of the login
        /// helper's getters.
        /// </summary>
        public string DisplayTitleLogin()
        {            
            string sVersion = version.GetVersion();

            string bOpenYesStr = version.GetOpenYes();
            

            string sCapMsg = version.GetCaptionMsg();
            if (bOpenYesStr.Equals("0") == true)
            {
                sCapMsg = "기능업그레이드";
            }
            
            string strCosMos = systeminfo.GetProcessBit();
            string sTitle = "코스모스" + strCosMos + " Ver." + sVersion + " - " + sCapMsg;
            return sTitle;
        }

        public string DisplayTitleInitMain()
        {
            string sVersion = version.GetVersion();

            string strCosMos = systeminfo.GetProcessBit();
            // The mode comes from a static variable on the init-main settings class, read at call
            // time.
            string sTitle = "코스모스" + strCosMos + " Ver." + sVersion + " -시스템준비중:모드:" + cscVariInitMain.gsMode;

            return sTitle;
        }

        public string DisplayTitleMain_ChildForm(string sTitleKind, string sPkindTitle)
        {

            string sLID = login.GetLoginID();
            string sSID = login.GetServiceID();
            string sMAXCNT = login.GetMaxCnt();
            string sMDNM = login.GetMDName();
            string sMDID = login.GetMDID();
            string sAuthKind = login.GetAuthKind();
            string sVersion = version.GetVersion();
            string bOpenYesStr = version.GetOpenYes();
            string sCapMsg = version.GetCaptionMsg();
            if (bOpenYesStr.Equals("0") == true)
            {
                sCapMsg = "기능업그레이드";
            }
                               
            string strMaxCnt = "1만건";
            if (common.IsNumeric(sMAXCNT))
            {
                double dblcnt = double.Parse(sMAXCNT) / 10000.0;
                strMaxCnt = dblcnt.ToString() + "만건";
            }           

            string strQMM = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                strQMM = "QMO";
            }
            else
            {
                strQMM = "QMX";
            }


            string strIpAddr = string.Empty;
            systeminfo.GetSystemInfo(out strIpAddr);

            string strTransListC = login.GetTransList();

            string strCosMos = systeminfo.GetProcessBit();

            string strIEVer = web.GetIEVersion();
            // The caller supplies the screen kind and the text shown in parentheses after it; this
            // title adds the IE version in place of web info.
            string sTitle = "CosMos" + strCosMos + " Ver." + sVersion + " " + sTitleKind + " ("+ sPkindTitle + ")"
                + " ID:" + sLID 
                + " / MDID:" + sMDNM;
            sTitle = sTitle + "(" + sMDID + ") "
                + strMaxCnt + " / " + strTransListC + " " + strQMM + " : " + strIpAddr + " / ie버전 : " + strIEVer + " 공지:" + sCapMsg;
            

            return sTitle;
        }


        public string DisplayTitleEssay()
        {
            string sLID = login.GetLoginID();
            string sSID = login.GetServiceID();
            string sMAXCNT = login.GetMaxCnt();
            string sMDNM = login.GetMDName();
            string sMDID = login.GetMDID();
            string sAuthKind = login.GetAuthKind();
            string sVersion = version.GetVersion();
            string bOpenYesStr = version.GetOpenYes();
            string sCapMsg = version.GetCaptionMsg();
            if (bOpenYesStr.Equals("0") == true)
            {
                sCapMsg = "기능업그레이드";
            }
            string strMaxCnt = "1만건";
            if (common.IsNumeric(sMAXCNT))
            {
                double dblcnt = double.Parse(sMAXCNT) / 10000.0;
                strMaxCnt = dblcnt.ToString() + "만건";
            }

            string strQMM = string.Empty;
            if (settingquery.QueryMallYes() == true)
            {
                strQMM = "QMO";
            }
            else
            {
                strQMM = "QMX";
            }

            string strIpAddr = string.Empty;
            systeminfo.GetSystemInfo(out strIpAddr);

            string strTransListC = login.GetTransList();

            string strCosMos = systeminfo.GetProcessBit();

            string strIEVer = web.GetIEVersion();
            // Same layout as the child-form title, but with the fixed label used by the product
            // title in place of the caller's screen kind.
            string sTitle = "CosMos" + strCosMos + " Ver." + sVersion + " 상품등록"
                + " ID:" + sLID
                + " / MDID:" + sMDNM;
            sTitle = sTitle + "(" + sMDID + ") "
                + strMaxCnt + " / " + strTransListC + " " + strQMM + " : " + strIpAddr + " / ie버전 : " + strIEVer + " 공지:" + sCapMsg;

            return sTitle;
        }

    }
}
