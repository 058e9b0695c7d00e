/*
 * Copies one product from the local sync tables to the mall database in two passes: detail first,
 * then colors and options. The option pass runs only when the detail row's stock value reads "1".
 * Each pass opens two connections through two cscDB instances on the same login, reads rows from a
 * local list procedure on one and writes through remote procedures on the other. Both passes close
 * the reader and both connections on success and on error. The traces of the calls are chained
 * into sList, while the return value carries only the request header.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using WelraLix.cscDB;
using WelraLix.cscCommon;

namespace WelraLix.cscSyncTrans
{
    class cscSyncTransZalnetia
    {
        cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Second helper instance whose Open and GetDBO supply the write connection and the remote
        /// procedure prefix; both passes read through db and write through this one.
        /// </summary>
        cscDB.cscDB dbmssql = new cscDB.cscDB();
        cscCommon.cscLogin login = new cscCommon.cscLogin();
        cscCommon.cscMsgBox msgbox = new cscCommon.cscMsgBox();

        

        /// <summary>
        /// 쇼핑몰 패치 시작
        /// </summary>
        /// <returns></returns>
        public String TransZalnetia(String sMallKind, String sMallID, String sProdInc, out String sList)
        {
            // Header only, e.g. kind A, mall m1, product 42 gives " * [COSMOS2009 TRANS] MALLKIND
            // = A MALLID = m1 PRODINC = 42" and a newline.
            String cmdR = " * [COSMOS2009 TRANS] MALLKIND = " + sMallKind + " MALLID = " + sMallID + " PRODINC = " + sProdInc + "\n";

            // Receives the first detail row's trimmed Stock text; stays empty when the detail list
            // returns no rows or fails before the first row is read.
            String sStockR = String.Empty;

            // Start time in the current culture's long time format, taken before either pass runs.
            sList = " * [COSMOS2009-TRANS-RESULT]  PRODINC = " + sProdInc + "      TIME = " + DateTime.Now.ToLongTimeString().Trim() + "\n";

            // 1. 상세 데이터 변경
            sList = sList + TransDetail(sMallKind, sMallID, sProdInc, out sStockR);

            // Exact string match: "1" runs the option pass, while "0", "" or "01" skip it, so
            // options are rewritten only when the flag text is exactly 1.
            if(sStockR == "1")
            {
                // 색상 및 옵션 데이터 변경
                sList = sList + TransOption(sMallKind, sMallID, sProdInc);
            }
            


           
            // Callers read the call traces from sList; this return value holds only the header.
            return cmdR;
        }




        /// <summary>
        /// 상세 데이터 전송
        /// </summary>
        /// <returns></returns>
        public String TransDetail(String sMallKind, String sMallID, String sProdInc, out String sStockR)
        {
            // Collects the text of the remote update; stays empty when the list returns no rows.
            String cmdR = String.Empty;
            // Assigned before the try so the out parameter has a value on every path, including
            // when opening a connection throws.
            sStockR = String.Empty;
            // The three objects are declared before the try so the catch can close whichever were
            // created; null means not yet opened.
            SqlConnection cConn = null;
            SqlConnection mConn = null;
            SqlDataReader sdr = null;

            try
            {
                String sLogin = login.GetLoginID();
                String sServiceID = login.GetServiceID();
                // Counts rows as they are read; only the first row is sent, later rows are counted
                // and skipped.
                int iCnt = 0;

                // cConn carries the local list procedure and stays occupied by the open reader
                // until the loop ends.
                cConn = db.Open(sLogin);
                String sDBO = db.GetDBO(sLogin);

                // 몰과 웹서버 DB 확보
                mConn = dbmssql.Open(sLogin);
                // Prefix for the remote procedure names, from the second helper for the same
                // login.
                String wDBO = dbmssql.GetDBO(sLogin);

                String cmdText = "cgcSyncTransZalnetia_List_Detail";
                // Local list of this product's detail rows for the customer, service, mall and
                // product.
                SqlCommand sCmd = new SqlCommand(sDBO + "." + cmdText, cConn) { CommandType = CommandType.StoredProcedure };
                sCmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sLogin;
                sCmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
                sCmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                sCmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                // ProdInc is text typed as Int, so a non-numeric value fails when the reader is
                // opened and goes to the catch.
                sCmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;


                // The reader holds cConn, so the write inside the loop goes through mConn; a
                // second command on a connection with an open reader fails unless multiple active
                // result sets are enabled.
                sdr = sCmd.ExecuteReader();

                while (sdr.Read())
                {
                    iCnt++;

                    // 전송할 자료
                    String sPname = sdr["Pname"].ToString().Trim();
                    String sBrand = sdr["Brand"].ToString().Trim();
                    String sPurl = sdr["Purl"].ToString().Trim();
                    String sPimg = sdr["Pimg"].ToString().Trim();
                    // The Sku column feeds the @ItemCode parameter of the remote update.
                    String sItemcode = sdr["Sku"].ToString().Trim();
                    String sLprice = sdr["Lprice"].ToString().Trim();
                    String sSprice = sdr["Sprice"].ToString().Trim();
                    String sCcode1 = sdr["Ccode1"].ToString().Trim();
                    String sCcode2 = sdr["Ccode2"].ToString().Trim();
                    String sCcode3 = sdr["Ccode3"].ToString().Trim();
                    String sCcode4 = sdr["Ccode4"].ToString().Trim();
                    // Stock is kept as text; it is sent as TinyInt and also handed back through
                    // sStockR.
                    String sStock = sdr["Stock"].ToString().Trim();
                    String sStory = sdr["Story"].ToString().Trim();



                    // Only the first row updates the mall record; if the list returns several rows
                    // for one product, the others never reach the mall.
                    if (iCnt == 1)
                    {
                        //몰 DB에 전송
                        String cmdText1 = "cosmosclsUnifyTransRemoteExcute_Update_Main";
                        // Built without a connection and bound to mConn on the next line, so it
                        // runs on the write side.
                        SqlCommand upCmd = new SqlCommand(wDBO + "." + cmdText1);
                        upCmd.Connection = mConn;
                        upCmd.CommandType = CommandType.StoredProcedure;

                        upCmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                        upCmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;
                        // Text longer than a parameter's declared size is cut to that size, e.g. a
                        // 120-character name is sent as its first 100 characters.
                        upCmd.Parameters.Add("@Pname", SqlDbType.VarChar, 100).Value = sPname;
                        upCmd.Parameters.Add("@Brand", SqlDbType.VarChar, 50).Value = sBrand;
                        upCmd.Parameters.Add("@Purl", SqlDbType.VarChar, 500).Value = sPurl;
                        upCmd.Parameters.Add("@Pimg", SqlDbType.VarChar, 500).Value = sPimg;
                        upCmd.Parameters.Add("@ItemCode", SqlDbType.VarChar, 50).Value = sItemcode;
                        // Prices arrive as text and are typed Decimal, so they convert at
                        // execution; an empty or non-numeric price fails in ExecuteNonQuery and
                        // takes the catch path.
                        upCmd.Parameters.Add("@Lprice", SqlDbType.Decimal).Value = sLprice;
                        upCmd.Parameters.Add("@Sprice", SqlDbType.Decimal).Value = sSprice;
                        upCmd.Parameters.Add("@Ccode1", SqlDbType.VarChar, 100).Value = sCcode1;
                        upCmd.Parameters.Add("@Ccode2", SqlDbType.VarChar, 100).Value = sCcode2;
                        upCmd.Parameters.Add("@Ccode3", SqlDbType.VarChar, 100).Value = sCcode3;
                        upCmd.Parameters.Add("@Ccode4", SqlDbType.VarChar, 100).Value = sCcode4;
                        // Stock text must convert to a TinyInt in 0–255 when the command runs,
                        // e.g. "1" passes and "300" fails.
                        upCmd.Parameters.Add("@Stock", SqlDbType.TinyInt).Value = sStock;
                        upCmd.Parameters.Add("@Story", SqlDbType.VarChar, 6000).Value = sStory;

                        // Set before the remote update runs, so if that update throws, sStockR
                        // still holds the flag and the caller still runs the option pass when it
                        // is "1".
                        sStockR = sStock;

                        // The trace is built before ExecuteNonQuery, so after a failed update the
                        // returned text still shows the attempted call with its quoted values.
                        cmdR = cmdR + "실행쿼리:cosmosclsUnifyTransRemoteExcute_Update_Main " +
                                                                                   "'" + sMallID + "'," +
                                                                                   "'" + sProdInc + "'," +
                                                                               "'" + sPname + "'," +
                                                                               "'" + sBrand + "'," +
                                                                               "'" + sPurl + "'," +
                                                                               "'" + sPimg + "'," +
                                                                               "'" + sItemcode + "'," +
                                                                               "'" + sLprice + "'," +
                                                                               "'" + sSprice + "'," +
                                                                               "'" + sCcode1 + "'," +
                                                                               "'" + sCcode2 + "'," +
                                                                               "'" + sCcode3 + "'," +
                                                                               "'" + sCcode4 + "'," +
                                                                               "'" + sStock + "'," +
                                                                               "'" + sStory + "'" + "\n";



                        upCmd.ExecuteNonQuery();
                    }
                }

                // Closing here happens only on success. When something throws, the catch closes
                // the reader and both connections.
                sdr.Close();
                db.Close(cConn);
                dbmssql.Close(mConn);

            }
            catch (Exception er)
            {
                // Each object is closed only if it exists, since the failure can come before any
                // of them is created.
                if (sdr != null) sdr.Close();
                if (cConn != null) db.Close(cConn);
                if (mConn != null) dbmssql.Close(mConn);
                // The title names the list procedure even when the failure came from the mall
                // update.
                msgbox.Error("cgcSyncTransZalnetia_List_Detail", er, true);
            }

           
            // Returns the call trace, or an empty string when no row was read or the failure came
            // first.
            return cmdR;
        }







        /// <summary>
        /// 옵션 전송
        /// </summary>
        /// <returns></returns>
        public String TransOption(String sMallKind, String sMallID, String sProdInc)
        {
            // Collects two trace blocks per option row; the caller appends it to sList.
            String cmdR = String.Empty;
            SqlConnection cConn = null;
            SqlConnection mConn = null;
            SqlDataReader sdr = null;

            try
            {
                String sLogin = login.GetLoginID();
                String sServiceID = login.GetServiceID();
                // Counts option rows; unlike the detail pass, every row is sent.
                int iCnt = 0;

                cConn = db.Open(sLogin);
                String sDBO = db.GetDBO(sLogin);

                // 몰과 웹서버 DB 확보
                mConn = dbmssql.Open(sLogin);
                // Prefix for the remote delete and insert procedures, from the second helper.
                String wDBO = dbmssql.GetDBO(sLogin);


                // 옵션값 사전 삭제
                //=================================
                String cmdText_0 = "cosmosclsUnifyTransRemoteExcute_Delete_Option";
                // Options already stored on the mall side are deleted first, so the inserts below
                // replace them rather than add to them. The delete is keyed by ProdInc alone, and
                // if the list then returns no rows, the product is left with no options.
                SqlCommand cmd = new SqlCommand(wDBO + "." + cmdText_0);
                cmd.Connection = mConn;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;
                cmd.ExecuteNonQuery();
                //=================================


                String cmdText = "cgcSyncTransZalnetia_List_Option";
                // Local list of this product's color and option rows for the customer, service,
                // mall and product.
                SqlCommand sCmd = new SqlCommand(sDBO + "." + cmdText, cConn) { CommandType = CommandType.StoredProcedure };
                sCmd.Parameters.Add("@CustID", SqlDbType.VarChar, 30).Value = sLogin;
                sCmd.Parameters.Add("@ServiceID", SqlDbType.VarChar, 10).Value = sServiceID;
                sCmd.Parameters.Add("@MallKind", SqlDbType.VarChar, 10).Value = sMallKind;
                sCmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                sCmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;


                // As in the detail pass, the reader occupies cConn while each insert runs on
                // mConn.
                sdr = sCmd.ExecuteReader();

                while (sdr.Read())
                {
                    iCnt++;

                    // 전송할 옵션 데이터
                    //=====================
                    String sColorTxt = sdr["ColorTxt"].ToString().Trim();
                    String sBimg = sdr["Bimg"].ToString().Trim();
                    String sSimg = sdr["Simg"].ToString().Trim();
                    String sZimg1 = sdr["Zimg1"].ToString().Trim();
                    String sZimg2 = sdr["Zimg2"].ToString().Trim();
                    String sZimg3 = sdr["Zimg3"].ToString().Trim();
                    String sZimg4 = sdr["Zimg4"].ToString().Trim();
                    String sZimg5 = sdr["Zimg5"].ToString().Trim();
                    String sZimg6 = sdr["Zimg6"].ToString().Trim();
                    String sZimg7 = sdr["Zimg7"].ToString().Trim();
                    String sZimg8 = sdr["Zimg8"].ToString().Trim();
                    String sZimg9 = sdr["Zimg9"].ToString().Trim();
                    String sZimg10 = sdr["Zimg10"].ToString().Trim();
                    String sZimg11 = sdr["Zimg11"].ToString().Trim();
                    String sZimg12 = sdr["Zimg12"].ToString().Trim();
                    String sSizeList = sdr["SizeList"].ToString().Trim();

                    // 텍스트에 '<','>'이란 글자가 들어가면 제외 (수집시 알 수 없는 에러 HTML 값으로 대체 됨)
                    if (sSizeList.IndexOf("<") > -1 || sSizeList.IndexOf(">") > -1)
                    {
                        // E.g. "S,M,L" is kept as is, while text such as "<div>..." is replaced
                        // and inserted as "ERROR".
                        sSizeList = "ERROR";
                    }
                    //=====================



                    // 웹서버에 전송
                    //=====================
                    String cmdText2 = "cosmosclsUnifyTransRemoteExcute_Insert_Option";
                    // A new insert command for each row, bound to the write connection.
                    SqlCommand upCmd = new SqlCommand(wDBO + "." + cmdText2);
                    upCmd.Connection = mConn;
                    upCmd.CommandType = CommandType.StoredProcedure; // 저장 프로시저 타입으로 호출

                    upCmd.Parameters.Add("@MallID", SqlDbType.VarChar, 30).Value = sMallID;
                    upCmd.Parameters.Add("@ProdInc", SqlDbType.Int).Value = sProdInc;
                    // Pcode is always sent empty; the call text below shows it as ''.
                    upCmd.Parameters.Add("@Pcode", SqlDbType.VarChar, 50).Value = String.Empty;
                    upCmd.Parameters.Add("@ColorTxt", SqlDbType.VarChar, 50).Value = sColorTxt;
                    // The Bimg and Simg columns feed the BigImg and PaperImg parameters.
                    upCmd.Parameters.Add("@BigImg", SqlDbType.VarChar, 500).Value = sBimg;
                    upCmd.Parameters.Add("@PaperImg", SqlDbType.VarChar, 500).Value = sSimg;
                    upCmd.Parameters.Add("@ZoomImg1", SqlDbType.VarChar, 500).Value = sZimg1;
                    upCmd.Parameters.Add("@ZoomImg2", SqlDbType.VarChar, 500).Value = sZimg2;
                    upCmd.Parameters.Add("@ZoomImg3", SqlDbType.VarChar, 500).Value = sZimg3;
                    upCmd.Parameters.Add("@ZoomImg4", SqlDbType.VarChar, 500).Value = sZimg4;
                    upCmd.Parameters.Add("@ZoomImg5", SqlDbType.VarChar, 500).Value = sZimg5;
                    upCmd.Parameters.Add("@ZoomImg6", SqlDbType.VarChar, 500).Value = sZimg6;
                    upCmd.Parameters.Add("@ZoomImg7", SqlDbType.VarChar, 500).Value = sZimg7;
                    upCmd.Parameters.Add("@ZoomImg8", SqlDbType.VarChar, 500).Value = sZimg8;
                    upCmd.Parameters.Add("@ZoomImg9", SqlDbType.VarChar, 500).Value = sZimg9;
                    upCmd.Parameters.Add("@ZoomImg10", SqlDbType.VarChar, 500).Value = sZimg10;
                    upCmd.Parameters.Add("@ZoomImg11", SqlDbType.VarChar, 500).Value = sZimg11;
                    upCmd.Parameters.Add("@ZoomImg12", SqlDbType.VarChar, 500).Value = sZimg12;
                    // SizeList is capped by the parameter size, so text beyond 3000 characters is
                    // cut.
                    upCmd.Parameters.Add("@SizeList", SqlDbType.VarChar, 3000).Value = sSizeList;



                    // The first block lists the values by name, with each image on its own line;
                    // the call text below repeats them in argument order.
                    cmdR = cmdR + "cosmosclsUnifyTransRemoteExcute_Insert_Option " + 
                                                                                    "\nProdInc:" + sProdInc + 
                                                                                    "/ProdInc:" + sProdInc +
                                                                                "/MallID:" + sMallID +
                                                                                "/ColorTxt:" + sColorTxt +
                                                                                    "\n/Bimg:" + sBimg +
                                                                                    "\n/Simg:" + sSimg +
                                                                                    "\n/Zimg1:" + sZimg1 +
                                                                                    "\n/Zimg2:" + sZimg2 +
                                                                                    "\n/Zimg3:" + sZimg3 +
                                                                                    "\n/Zimg4:" + sZimg4 +
                                                                                    "\n/Zimg5:" + sZimg5 +
                                                                                    "\n/Zimg6:" + sZimg6 +
                                                                                    "\n/Zimg7:" + sZimg7 +
                                                                                    "\n/Zimg8:" + sZimg8 +
                                                                                    "\n/Zimg9:" + sZimg9 +
                                                                                    "\n/Zimg10:" + sZimg10 +
                                                                                    "\n/Zimg11:" + sZimg11 +
                                                                                    "\n/Zimg12:" + sZimg12 +
                                                                                    "\n/SizeList:" + sSizeList;


                    String cmdStr = "cosmosclsUnifyTransRemoteExcute_Insert_Option " +
                                                                                   "'" + sMallID + "'," +
                                                                                   "'" + sProdInc + "'," +
                                                                               "''," +
                                                                               "'" + sColorTxt + "'," +
                                                                               "'" + sBimg + "'," +
                                                                               "'" + sSimg + "'," +
                                                                               "'" + sZimg1 + "'," +
                                                                               "'" + sZimg2 + "'," +
                                                                               "'" + sZimg3 + "'," +
                                                                               "'" + sZimg4 + "'," +
                                                                               "'" + sZimg5 + "'," +
                                                                               "'" + sZimg6 + "'," +
                                                                               "'" + sZimg7 + "'," +
                                                                               "'" + sZimg8 + "'," +
                                                                               "'" + sZimg9 + "'," +
                                                                               "'" + sZimg10 + "'," +
                                                                               "'" + sZimg11 + "'," +
                                                                               "'" + sZimg12 + "'," +
                                                                               "'" + sSizeList + "'";

                    // Both blocks are appended before ExecuteNonQuery, so a row whose insert fails
                    // still appears in the returned trace.
                    cmdR = cmdR + "\n실행쿼리:" + cmdStr + "\n";


                    // Rows are inserted one at a time as they are read. A failure ends the loop
                    // through the catch, so earlier inserts stay in place and later rows are not
                    // sent.
                    upCmd.ExecuteNonQuery();
                    //=====================
                }

                sdr.Close();
                db.Close(cConn);
                dbmssql.Close(mConn);

            }
            catch (Exception er)
            {
                // Same cleanup as the detail pass: only the objects already created are closed.
                if (sdr != null) sdr.Close();
                if (cConn != null) db.Close(cConn);
                if (mConn != null) dbmssql.Close(mConn);
                // The error title carries the product code, e.g.
                // "cgcSyncTransZalnetia_List_Option(Fill)-ProdInc:42".
                msgbox.Error("cgcSyncTransZalnetia_List_Option(Fill)-ProdInc:" + sProdInc, er, true);
            }



            // Returns the blocks built so far, including those built before a failure.
            return cmdR;
        }




    }
}
