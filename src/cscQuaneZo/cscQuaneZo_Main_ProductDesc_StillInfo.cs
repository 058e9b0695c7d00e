/*
 * Reads the Sinc and Still rows recorded for one product and joins the ones that pass the
 * StillCutValid check into a single delimited string. It returns true when the query produced any
 * row. Table names get a mall suffix when the mall-query setting is on. Kind "F" (and "U", which
 * is mapped to it) only reads cgStillMain. Kind "S" first copies matching rows from cgStillStock
 * into cgStillMain and then reads the two tables joined, so the insert must run before the read.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WelraLix.cscQuaneZo
{
    internal class cscQuaneZo_Main_ProductDesc_StillInfo
    {
        private cscCommon.cscLogin login = new cscCommon.cscLogin();
        private cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        private cscDataValid.cscDataValid_Still datavalidstill = new cscDataValid.cscDataValid_Still();
        private cscDB.cscDB db = new cscDB.cscDB();
        private cscSetting.cscSettingQuery settingquery = new cscSetting.cscSettingQuery();

        public bool GetTransDataStill(string sPkind, string sMallKind, string sMallID,
            string sProdInc, out string sStillInfo)
        {
            string sQuery = string.Empty;
            StringBuilder loSbStill = new StringBuilder();

            sStillInfo = string.Empty;

            int iLoop = 0;
            string sStillMain = string.Empty;
            if (settingquery.QueryMallYes())
            {
                // With the setting on, MallID "ab-12" and MallKind "K" give "_ab12_K", so the
                // tables used are cgStillMain_ab12_K and cgStillStock_ab12_K. With it off, the
                // plain table names are used.
                sStillMain = "_" + sMallID.Replace("-", string.Empty) + "_" + sMallKind;
            }
            try
            {
                string sLoginID = login.GetLoginID(); string sServiceID = login.GetServiceID();

                SqlConnection oSqlConnection = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder loSb = new StringBuilder();
                // Any kind other than F, U or S leaves loSb empty, so the command has no text.
                // ExecuteReader then throws, and the catch reports it and returns false.
                string skind = sPkind;
                if (sPkind.Equals("U"))
                {
                    skind = "F";
                }
                switch (skind)
                {
                    case "F":
                        loSb.AppendLine("select Sinc,Still from [" + sDBO + "].cgStillMain" + sStillMain);
                        loSb.AppendLine(" where ProdInc = @ProdInc");
                        loSb.AppendLine(" and ViewYes = 1 and DeleteYes = 0");
                        loSb.AppendLine(" order by Sinc");
                        break;

                    case "S":
                        loSb = new StringBuilder();
                        loSb.AppendLine("insert [" + sDBO + "].[cgStillMain" + sStillMain + "]");
                        loSb.AppendLine(" (CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc, Still, ProtStock, Stock, StockMsg,");
                        loSb.AppendLine(" ViewYes, DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper)");
                        loSb.AppendLine(" select CustKind, CustID, ServiceID, VenID, MallKind, MallID, ProdKind, ProdInc=Pcode, Still, ProtStock, Stock, StockMsg,");
                        loSb.AppendLine(" ViewYes, DeleteYes, StockDate, StockDate8, StockOper, CreateDate8, CreateOper");
                        loSb.AppendLine(" from [" + sDBO + "].[cgStillStock" + sStillMain + "]");
                        loSb.AppendLine(" where Pcode = @ProdInc");
                        // The not-in filter skips Still values the product already has in
                        // cgStillMain, so calling with S again does not copy the same rows a
                        // second time.
                        loSb.AppendLine(" and Still not in (select Still from [" + sDBO + "].[cgStillMain" + sStillMain + "] where ProdInc = @ProdInc)");
                        sQuery = loSb.ToString().Trim();
                        SqlCommand oSqlCommandIX = new SqlCommand
                        {
                            Connection = oSqlConnection,
                            CommandType = CommandType.Text,
                            CommandText = sQuery
                        };
                        oSqlCommandIX.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                        oSqlCommandIX.ExecuteNonQuery();

                        loSb = new StringBuilder();
                        loSb.AppendLine("select m.Sinc,s.Still");
                        loSb.AppendLine(" from [" + sDBO + "].cgStillStock" + sStillMain + " s inner join  [" + sDBO + "].cgStillMain" + sStillMain + " m");
                        loSb.AppendLine(" on s.Pcode = m.ProdInc and s.Still = m.Still");
                        loSb.AppendLine(" where s.Pcode = @ProdInc");
                        loSb.AppendLine(" and s.DeleteYes = 0");
                        loSb.AppendLine(" order by s.Sinc");
                        break;
                }

                sQuery = loSb.ToString().Trim();
                SqlCommand oSqlCommand = new SqlCommand
                {
                    Connection = oSqlConnection,
                    CommandType = CommandType.Text,
                    CommandText = sQuery
                };
                // A null product code is sent as an empty string rather than as a missing
                // parameter value.
                oSqlCommand.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);
                SqlDataReader oReader = oSqlCommand.ExecuteReader();
                while (oReader.Read())
                {
                    // Every row read is counted, including ones StillCutValid rejects, so the
                    // method can return true while sStillInfo is empty.
                    ++iLoop;
                    string Sinc = oReader["Sinc"].ToString().Trim();
                    string Still = oReader["Still"].ToString().Trim();

                    if (datavalidstill.StillCutValid(sMallKind, sMallID, Still))
                    {
                        // Each entry ends with a caret: Sinc "3" with Still "Red" followed by Sinc
                        // "4" with Still "Blue" gives "3▦Red^4▦Blue^".
                        loSbStill.Append(Sinc + "▦" + Still + "^");
                    }
                }
                sStillInfo = loSbStill.ToString();
                oReader.Close();

                db.Close(oSqlConnection);
            }
            catch (Exception e)
            {
                // Any database error lands here. The message box shows the text of the last built
                // query, sStillInfo keeps the empty value set at the start, and false is returned.
                msgbox.Error("전송을 위한 Still가져오기:Query:" + sQuery, e, true);
                return false;
            }

            bool bReturn = false;
            if (iLoop > 0)
            {
                bReturn = true;
            }

            return bReturn;
        }
    }
}
