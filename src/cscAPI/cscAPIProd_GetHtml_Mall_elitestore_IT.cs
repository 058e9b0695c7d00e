/*
 * Finds one product item in an XML feed that is downloaded at most once per clock hour into the
 * application's startup folder. The lookup builds the hourly file name, calls the download method
 * when that file is absent, and checks again before reading. It then streams the feed with
 * XmlReader and returns the outer XML of the first item element whose CDATA text equals the key,
 * ignoring case. Both methods build the file name separately, so its pattern must stay the same in
 * both.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net;


using System.Data.Common;
using System.Data.Odbc;
using System.Xml;

namespace WelraLix.cscAPI
{
    class cscAPIProd_GetHtml_Mall_elitestore_IT
    {
        

        public string GetHtmlBy_Xml_elitestores_api_IT(string sMallKind, string sMallID, string sKey)
        {            
            string strRtn = string.Empty;
            try
            {
                // The hour-level stamp gives a new cache file each hour: at 14:xx the name ends in
                // _14.xml, so every call within that hour reuses the same download.
                string curdate = DateTime.Now.ToString("yyyyMMdd_HH");
                string FileName = "EliteStoresXml_" + curdate + ".xml";
                string sXMLFilepath = System.Windows.Forms.Application.StartupPath + @"/" + FileName;
                if (System.IO.File.Exists(sXMLFilepath) == false)
                {
                    FileDown_elitestore_US();                    
                }
                // This second check catches a failed download, because the download method only
                // shows the error and then returns normally.
                if (System.IO.File.Exists(sXMLFilepath) == false)
                {
                    System.Windows.Forms.MessageBox.Show("파일이 정상적으로 생성되지 않았습니다:" + sXMLFilepath, "파일생성오류");
                    return string.Empty;
                }


                int r = 0;
                XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
                xmlReaderSettings.DtdProcessing = DtdProcessing.Parse;
                xmlReaderSettings.XmlResolver = null;
                XmlReader xmlReader = XmlReader.Create(sXMLFilepath, xmlReaderSettings);



                xmlReader.MoveToContent();
                while (!xmlReader.EOF)
                {                        
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name.Equals("item"))
                    {
                        string ChilStr = xmlReader.ReadOuterXml().ToString();
                        
                        // Matches a CDATA section whose whole text is the key: key "ab12" searches
                        // the uppercased item for "[CDATA[AB12]", so an item holding "ab123" does
                        // not match.
                        if (ChilStr.ToUpper().IndexOf("[CDATA[" + sKey.ToUpper() + "]") > -1)
                        {
                            strRtn = ChilStr;
                            return strRtn;
                        }

                        // ReadOuterXml already advances past the item, so no further Read is
                        // done for it.
                        r++;
                    }
                    else
                    {
                        // Other nodes are stepped over one at a time until EOF ends the loop, so a
                        // feed with no match returns empty.
                        xmlReader.Read();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("luisavia_api_KR 파일다운로드시오류:" + e.ToString());
                return string.Empty;
            }
            return strRtn;
        }

        public void FileDown_elitestore_US()
        {
            //파일 다운로드
            System.Net.WebClient wc = new System.Net.WebClient();
            try
            {                
                string xmlurl = "https://www.elitestores.com/var/export/feeds/luplat/allproducts.xml"; 
                string curdate = DateTime.Now.ToString("yyyyMMdd_HH");
                string FileName = "EliteStoresXml_" + curdate + ".xml";

                // Returns early when this hour's file is already present, so only the first call
                // in an hour downloads.
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"/" + FileName) == true)
                {
                    return;
                }
                wc.DownloadFile(xmlurl, System.Windows.Forms.Application.StartupPath + @"/" + FileName);                
            }
            catch (Exception e)
            {
                MessageBox.Show("luisavia_api_KR 파일다운로드시오류:" + e.ToString());
            }        
        }
    }
}
