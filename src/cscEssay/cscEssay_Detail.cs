/*
 * Reads and writes per-product essay records for one mall. Each table is chosen by appending the
 * suffix from GetMallKindID to a base table name under the schema returned by GetDBO.
 * SaveDetail_Essay, SavePname_Essay and SaveEssayTxt_Essay each insert an essay row when no match
 * exists and update it otherwise; the first matches on SkuTxt and the other two on ProdInc.
 * UpdatePurlPimgEssayTxt_Essay and InsertProdMain_Essay copy data between the essay table and the
 * product and story tables. DisplayDetail_Essay merges all three tables into WinForms controls.
 * Each public method opens its own connection for the current login ID and reports exceptions
 * caught inside it through the message-box helper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscDB;

namespace WelraLix.cscEssay
{
    /// <summary>
    /// Keeps one instance of each helper it calls and no other state, so every call reads the
    /// login, mall and schema values again.
    /// </summary>
    class cscEssay_Detail
    {
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscWeb web = new cscWeb();
        /// <summary>
        /// Supplies the connection for a login ID and the schema name that is spliced into every
        /// table reference in this class.
        /// </summary>
        cscDB.cscDB db = new cscDB.cscDB();
        /// <summary>
        /// Used only by DisplayDetail_Essay to rework image strings and to size the image preview.
        /// </summary>
        cscEssay_Pimg essay_pimg = new cscEssay_Pimg();

        /// <summary>
        /// Replaces a null value with an empty string, so a parameter is always bound and the
        /// statement never fails for lack of a value. Every value is passed as a string, so any
        /// conversion to a column's type happens in the database.
        /// </summary>
        private static void AddParam(SqlCommand cmd, string sName, string sValue)
        {
            cmd.Parameters.AddWithValue(sName, sValue ?? string.Empty);
        }

        /// <summary>
        /// Inserts or updates one essay row matched on SkuTxt, using the text typed into the detail
        /// form. Empty numeric fields are replaced with fixed defaults first, and apostrophes are
        /// replaced in the free-text fields. The if-exists, insert and update then run as a single
        /// batch on a fresh connection.
        /// </summary>
        public void SaveDetail_Essay(string sMallKind, string sMallID, string sProdInc, string sSkuTxt,
                    string sBrand, string sCcode1, string sCcode2, string sCcode3, string sCcode4,
                    string sNation, string sMaker, string sLprice, string sSprice, string sLrprice, string sSrprice,
                    CheckBox chkPriceProtYes, CheckBox chkPriceResultProtYes,
                    string sWeightTxt, string sDeliFee, string sPrate, string sProfit, string sPurlTxt, string sPimgTxt, string sMemoTxt,
                    string sPosNum, string sPname, string sEssayTxt)
        {
            string sQry = string.Empty;
            try
            {
                string sPriceProtYes = string.Empty;
                string sPriceResultProtYes = string.Empty;

                // The two price-protection flags are stored as the strings "1" or "0", taken from
                // the checkbox state when the method is called.
                if (chkPriceProtYes.Checked == true)
                {
                    sPriceProtYes = "1";
                }
                else
                {
                    sPriceProtYes = "0";
                }

                if (chkPriceResultProtYes.Checked == true)
                {
                    sPriceResultProtYes = "1";
                }
                else
                {
                    sPriceResultProtYes = "0";
                }

                // Only an empty string gets a default; for example an empty sPrate becomes "1.5"
                // and an empty sPosNum becomes "1". A value made only of spaces has length 1 and
                // is kept as it is. A null argument throws here, and the exception goes to the
                // catch block below.
                if(sProdInc.Length < 1)
                {
                    sProdInc = "0";
                }

                if (sLprice.Length < 1)
                {
                    sLprice = "998899";
                }

                if (sSprice.Length < 1)
                {
                    sSprice = "998899";
                }

                if (sLrprice.Length < 1)
                {
                    sLrprice = "998899000";
                }

                if (sSrprice.Length < 1)
                {
                    sSrprice = "998899000";
                }

                if (sWeightTxt.Length < 1)
                {
                    sWeightTxt = "1";
                }

                if (sDeliFee.Length < 1)
                {
                    sDeliFee = "0";
                }

                if (sPrate.Length < 1)
                {
                    sPrate = "1.5";
                }

                if (sProfit.Length < 1)
                {
                    sProfit = "0";
                }

                if (sPosNum.Length < 1)
                {
                    sPosNum = "1";
                }

                // Each apostrophe becomes ^ before binding, so stored text contains ^ where the
                // user typed an apostrophe. SkuTxt, the Ccode values and the mall values are not
                // changed this way.
                sBrand = sBrand.Replace("'", "^");
                sNation = sNation.Replace("'", "^");
                sMaker = sMaker.Replace("'", "^");
                sPurlTxt = sPurlTxt.Replace("'", "^");
                sPimgTxt = sPimgTxt.Replace("'", "^");
                sMemoTxt = sMemoTxt.Replace("'", "^");
                sPname = sPname.Replace("'", "^");
                sEssayTxt = sEssayTxt.Replace("'", "^");

                StringBuilder sbQry = new StringBuilder();
       
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMdid = login.GetMDID();
                // The suffix selects which mall's set of tables the statement uses, for example
                // cgEssayMain plus the suffix.
                string sMkid = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                // The existence test uses SkuTxt, not ProdInc, so two calls with the same SKU but
                // different ProdInc values update one row rather than adding a second.
                sbQry.AppendLine(" if not exists (select Einc from [" + sDBO + "].cgEssayMain" + sMkid);
                sbQry.AppendLine(" where Skutxt = @SkuTxt)");
                sbQry.AppendLine(" begin");
                // On insert, each submitted value fills both its Src and Txt column: PimgTxt goes
                // into PimgSrc and PimgTxt, PurlTxt into PurlSrc and PurlTxt, and EssayTxt into
                // EssaySrc and EssayTxt. TransYes and DoneYes start at 0, and the DevInfo columns
                // start empty.
                sbQry.AppendLine(" insert [" + sDBO + "].cgEssayMain" + sMkid );
                sbQry.AppendLine(" (CustID,MallKind,MallID,ProdInc,Pname,SkuTxt,Brand,");
                sbQry.AppendLine(" Ccode1,Ccode2,Ccode3,Ccode4,");
                sbQry.AppendLine(" Maker,Nation,PimgSrc,PimgTxt,PurlSrc,PurlTxt,");
                sbQry.AppendLine(" Lprice,Sprice,Lrprice,Srprice,PriceProtYes,PriceResultProtYes,");
                sbQry.AppendLine(" Profit,Prate,WeightTxt, DeliFee, PosNum, EssaySrc,EssayTxt,");
                sbQry.AppendLine(" MemoTxt,TransYes,DoneYes,DevInfo1,DevInfo2,DevInfo3,");
                sbQry.AppendLine(" CreateDate8,CreateDate, CreateOper,");
                sbQry.AppendLine("  ModifyDate8, ModifyDate, ModifyOper)");
                sbQry.AppendLine(" values");
                sbQry.AppendLine(" (@CustID, @MallKind, @MallID, @ProdInc, @Pname, @SkuTxt, @Brand,");
                sbQry.AppendLine(" @Ccode1, @Ccode2, @Ccode3, @Ccode4,");
                sbQry.AppendLine(" @Maker, @Nation, @PimgTxt, @PimgTxt, @PurlTxt, @PurlTxt,");
                sbQry.AppendLine(" @Lprice, @Sprice, @Lrprice, @Srprice, @PriceProtYes, @PriceResultProtYes,");
                sbQry.AppendLine(" @Profit, @Prate, @WeightTxt, @DeliFee, @PosNum, @EssayTxt, @EssayTxt,");
                sbQry.AppendLine(" @MemoTxt,0, 0,'','','',");
                // Style 112 of convert gives an eight-digit yyyymmdd string, stored next to the
                // full getdate() value for both creation and modification.
                sbQry.AppendLine(" convert(varchar, getdate(),112), getdate(), @Mdid,");
                sbQry.AppendLine(" convert(varchar, getdate(),112), getdate(), @Mdid)");
                sbQry.AppendLine(" end ");
                sbQry.AppendLine(" else ");
                sbQry.AppendLine(" begin ");
                // The update branch leaves ProdInc, the Ccode columns, the mall columns, PimgTxt,
                // PurlTxt, EssaySrc and the creation fields unchanged. The submitted image and URL
                // text goes only into the Src columns.
                sbQry.AppendLine(" update [" + sDBO + "].cgEssayMain" + sMkid);
                sbQry.AppendLine(" set SkuTxt = @SkuTxt,Brand = @Brand,");
                sbQry.AppendLine(" Lprice = @Lprice,Sprice = @Sprice,Lrprice = @Lrprice,Srprice = @Srprice, ");
                sbQry.AppendLine(" PriceProtYes= @PriceProtYes,PriceResultProtYes= @PriceResultProtYes,");
                sbQry.AppendLine(" WeightTxt = @WeightTxt,DeliFee = @DeliFee,Nation = @Nation,");
                sbQry.AppendLine(" Prate = @Prate,Profit = @Profit,Maker = @Maker,");
                sbQry.AppendLine(" PurlSrc = @PurlTxt, PimgSrc = @PimgTxt,");
                sbQry.AppendLine(" Pname = @Pname, PosNum= @PosNum, EssayTxt = @EssayTxt,MemoTxt = @MemoTxt,");

                sbQry.AppendLine(" ModifyDate = getdate(), ModifyDate8 = convert(varchar, getdate(),112), ModifyOper = @Mdid ");
                sbQry.AppendLine(" where SkuTxt = @SkuTxt");
                sbQry.AppendLine(" end");

                sQry = sbQry.ToString();


                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQry;
                // CustID is taken from the login ID here; the single-field save methods below bind
                // it differently.
                AddParam(cmd, "@CustID", sLoginID);
                AddParam(cmd, "@MallKind", sMallKind);
                AddParam(cmd, "@MallID", sMallID);
                AddParam(cmd, "@ProdInc", sProdInc);
                AddParam(cmd, "@Pname", sPname);
                AddParam(cmd, "@SkuTxt", sSkuTxt);
                AddParam(cmd, "@Brand", sBrand);
                AddParam(cmd, "@Ccode1", sCcode1);
                AddParam(cmd, "@Ccode2", sCcode2);
                AddParam(cmd, "@Ccode3", sCcode3);
                AddParam(cmd, "@Ccode4", sCcode4);
                AddParam(cmd, "@Maker", sMaker);
                AddParam(cmd, "@Nation", sNation);
                AddParam(cmd, "@PimgTxt", sPimgTxt);
                AddParam(cmd, "@PurlTxt", sPurlTxt);
                AddParam(cmd, "@Lprice", sLprice);
                AddParam(cmd, "@Sprice", sSprice);
                AddParam(cmd, "@Lrprice", sLrprice);
                AddParam(cmd, "@Srprice", sSrprice);
                AddParam(cmd, "@PriceProtYes", sPriceProtYes);
                AddParam(cmd, "@PriceResultProtYes", sPriceResultProtYes);
                AddParam(cmd, "@Profit", sProfit);
                AddParam(cmd, "@Prate", sPrate);
                AddParam(cmd, "@WeightTxt", sWeightTxt);
                AddParam(cmd, "@DeliFee", sDeliFee);
                AddParam(cmd, "@PosNum", sPosNum);
                AddParam(cmd, "@EssayTxt", sEssayTxt);
                AddParam(cmd, "@MemoTxt", sMemoTxt);
                AddParam(cmd, "@Mdid", sMdid);
                // A single ExecuteNonQuery runs the whole if/else batch, so the existence check
                // and the write go out together.
                cmd.ExecuteNonQuery();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                // Any failure, from a null argument to a database error, is shown through the
                // message-box helper and is not passed on to the caller.
                msgbox.Error("에세이 상세정보 저장하기", ex, true);
            }
        }

        /// <summary>
        /// Copies the product URL, the product image and the story text into PurlSrc, PimgSrc and
        /// EssaySrc of the essay row whose SkuTxt matches. The values come from the product table,
        /// matched on SkuP, joined to the story table on ProdInc.
        /// </summary>
        public void UpdatePurlPimgEssayTxt_Essay(string sMallKind, string sMallID, string sSkuTxt)
        {
            string sQry = string.Empty;
            string sQryUp = string.Empty;

            try
            {

                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMdid = login.GetMDID();
                string sMkid = mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbQry = new StringBuilder();

                // Because the story table is joined with an inner join, a product that has no
                // story row updates nothing. If several product rows share one SKU, SQL Server's
                // UPDATE FROM writes the values of just one of them.
                sbQry.AppendLine(" update [" + sDBO + "].cgEssayMain" + sMkid);
                sbQry.AppendLine(" set PurlSrc=x.PurlP, PimgSrc=x.PimgP, EssaySrc=x.Story");
                sbQry.AppendLine(" from [" + sDBO + "].cgEssayMain" + sMkid + " e,");
                sbQry.AppendLine(" (select p.ProdInc, p.PimgP, p.PurlP, p.SkuP,s.Story from [" + sDBO + "].cgProdMain" + sMkid + " p ");
                sbQry.AppendLine(" inner join [" + sDBO + "].cgStoryMain" + sMkid + " s ");
                sbQry.AppendLine(" on p.ProdInc = s.ProdInc) x ");
                sbQry.AppendLine(" where e.SkuTxt = x.SkuP");
                sbQry.AppendLine(" and e.SkuTxt = @SkuTxt");
                sQry = sbQry.ToString();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQry;
                AddParam(cmd, "@SkuTxt", sSkuTxt);
                cmd.ExecuteNonQuery();

                db.Close(conn);
            }

            catch (Exception ex)
            {
                // The message includes the query text, so the exact table names built from the
                // schema and suffix appear in the error.
                msgbox.Error("에세이 상세정보 업데이트:Query:"+sQry, ex, true);
            }
        }

        /// <summary>
        /// Creates a product row for each essay row whose SkuTxt has no matching SkuP in the
        /// product table. The statement covers the whole essay table at once, so calling it again
        /// adds nothing for SKUs that were already copied.
        /// </summary>
        public void InsertProdMain_Essay(string sMallKind, string sMallID, string sSkuTxt)
        {
            string sQry = string.Empty;
            string sQryUp = string.Empty;
            try
            {
                string sLoginID = login.GetLoginID();
                string sServiceID = login.GetServiceID();
                string sMdid = login.GetMDID();
                string sMkid = mallid.GetMallKindID(sMallKind, sMallID);

               SqlConnection conn = db.Open(sLoginID);
               string sDBO = db.GetDBO(sLoginID);

                 StringBuilder sbQry = new StringBuilder();

                 sbQry.AppendLine("insert [" + sDBO + "].cgProdMain" + sMkid);
                 sbQry.AppendLine(" (CustID, ProdKind, MallKind, MallID, ServiceID, Cname1, Cname2, Cname3, Cname4,");
                 sbQry.AppendLine(" PageNum, PnameP, PnameD,");
                 sbQry.AppendLine(" SkuP, SkuP1, SkuD, SkuD1,");
                 sbQry.AppendLine(" PurlP, PurlD, PurlS, PurlC, PimgP, PimgD,");
                 sbQry.AppendLine(" LogoImg, Brand, BrandID, Maker, Nation,");
                 sbQry.AppendLine(" Lprice, Sprice, LpriceS, SpriceS, Shipping, POD,");
                 sbQry.AppendLine(" Ccode1, Ccode2, Ccode3, Ccode4, Depth,");
                 sbQry.AppendLine(" Ctxt1, Ctxt2, Ctxt3, Ctxt4, DetailYes, MappingYes,");
                 sbQry.AppendLine(" TransYes, Stock, StockMsg, ProtStock, ProtPrice, ImgYesP, ImgYesA, ViewYes,");
                 sbQry.AppendLine(" DeleteYes,");
                 sbQry.AppendLine(" MappingDate, MappingDate8, MappingOper,");
                 sbQry.AppendLine(" DetailDate, DetailDate8, DetailOper,");
                 sbQry.AppendLine(" TransDate, TransDate8, TransOper,");
                 sbQry.AppendLine(" StockDate, StockDate8, StockOper,");
                 sbQry.AppendLine(" CreateDate, CreateDate8, CreateOper,");
                 sbQry.AppendLine(" ModifyDate, ModifyDate8, ModifyOper)");
                 // Most product columns are filled from the essay row or with fixed values. The
                 // name fills both PnameP and PnameD, the SKU fills SkuP and SkuP1, and URL and
                 // image text fill the P and D columns. Brand also fills BrandID, and the list and
                 // sale prices are copied into their S columns.
                 sbQry.AppendLine(" select CustID, ProdKind='', MallKind, MallID, ServiceID='', Cname1='', Cname2='', Cname3='', Cname4='',");
                 sbQry.AppendLine(" PageNum=0, PnameP=Pname, PnameD=Pname,");
                 sbQry.AppendLine(" SkuP=SkuTxt, SkuP1=SkuTxt, SkuD='', SkuD1='',");
                 sbQry.AppendLine(" PurlP=PurlTxt, PurlD=PurlTxt, PurlS='', PurlC='', PimgP=PimgTxt, PimgD=PimgTxt,");
                 sbQry.AppendLine(" LogoImg='', Brand, BrandID=Brand, Maker, Nation,");
                 sbQry.AppendLine(" Lprice, Sprice, LpriceS=Lprice, SpriceS=Sprice, Shipping=0, POD=0,");
                 sbQry.AppendLine(" Ccode1, Ccode2, Ccode3, Ccode4, Depth=0,");
                 // MappingYes is 0 when Ccode1 is '0' or empty, and 1 otherwise; for example
                 // Ccode1 '12' gives 1.
                 sbQry.AppendLine(" Ctxt1='', Ctxt2='', Ctxt3='', Ctxt4='', DetailYes=0, MappingYes=case when Ccode1='0' or Ccode1='' then 0 else 1 end,");
                 sbQry.AppendLine(" TransYes=0, Stock=1, StockMsg='', ProtStock=0, ProtPrice=0, ImgYesP=0, ImgYesA=0, ViewYes=1,");
                 sbQry.AppendLine(" DeleteYes=0,");
                 // Every date column gets the current time, and every operator column gets the
                 // literal 'essay' rather than the logged-in MD ID.
                 sbQry.AppendLine(" MappingDate=getdate(), MappingDate8=convert(varchar,getdate(),112), MappingOper='essay',");
                 sbQry.AppendLine(" DetailDate=getdate(), DetailDate8=convert(varchar,getdate(),112), DetailOper='essay',");
                 sbQry.AppendLine(" TransDate=getdate(), TransDate8=convert(varchar,getdate(),112), TransOper='essay',");
                 sbQry.AppendLine(" StockDate=getdate(), StockDate8=convert(varchar,getdate(),112), StockOper='essay',");
                 sbQry.AppendLine(" CreateDate=getdate(), CreateDate8=convert(varchar,getdate(),112), CreateOper='essay',");
                 sbQry.AppendLine(" ModifyDate=getdate(), ModifyDate8=convert(varchar,getdate(),112), ModifyOper='essay'");
                 sbQry.AppendLine(" from [" + sDBO + "].cgEssayMain" + sMkid);
                 // This anti-join is the only guard against duplicates, and it compares SkuTxt
                 // with SkuP exactly as stored.
                 sbQry.AppendLine(" where SkuTxt not in (select SkuP from [" + sDBO + "].cgProdMain" + sMkid + ")");

             
                 sQry = sbQry.ToString();
            
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQry;
                cmd.ExecuteNonQuery();

                db.Close(conn);
            }
            
            catch(Exception ex)
            {
                msgbox.Error("에세이 상세정보 업데이트:Query:" + sQry, ex, true);
            }
        }

        /// <summary>
        /// Saves only the product name for the essay row matched on ProdInc. If no row exists it
        /// creates a skeleton row holding the name, and otherwise it updates Pname along with the
        /// modification fields.
        /// </summary>
        public void SavePname_Essay(string sMallKind, string sMallID, string sProdInc, string sPname)
        {
            string sQry = string.Empty;
            // These lookups, the apostrophe replacement and GetMallKindID run outside the try
            // block, so a failure here, such as a null sPname, reaches the caller instead of the
            // message box.
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMdid = login.GetMDID();

            sPname = sPname.Replace("'", "^");

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            try
            {
                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbQry = new StringBuilder();

                // Here the table name is fully bracketed, unlike SaveDetail_Essay, and the
                // existence test is on ProdInc instead of SkuTxt.
                sbQry.AppendLine("if not exists(select Einc from [" + sDBO + "].[cgEssayMain" + sMallKindID + "]");
                sbQry.AppendLine(" where ProdInc = @ProdInc)");
                sbQry.AppendLine(" begin");
                sbQry.AppendLine(" insert [" + sDBO + "].[cgEssayMain" + sMallKindID + "]");
                sbQry.AppendLine(" (CustID, MallKind, MallID, ProdInc,");
                sbQry.AppendLine(" PosNum, Pname, SkuTxt, Brand,");
                sbQry.AppendLine(" Ccode1, Ccode2, Ccode3, Ccode4, ");
                sbQry.AppendLine(" Nation, Maker, PimgSrc, PimgTxt, PurlSrc, PurlTxt,");
                sbQry.AppendLine(" Lprice, Sprice, Lrprice, Srprice,");
                sbQry.AppendLine(" PriceProtYes, PriceResultProtYes,");
                sbQry.AppendLine(" Profit, Prate, WeightTxt, DeliFee, EssaySrc, EssayTxt, MemoTxt,");
                sbQry.AppendLine(" TransYes, DoneYes, DevInfo1, DevInfo2, DevInfo3,");
                sbQry.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                sbQry.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                sbQry.AppendLine(" values");
                // The skeleton row has PosNum 1 and zero prices and flags. Profit and DeliFee are
                // 0, Prate and WeightTxt are 1, DoneYes is 1, all text columns other than Pname
                // are empty, and both operator columns are empty.
                sbQry.AppendLine(" (@CustID, @MallKind, @MallID, @ProdInc,");
                sbQry.AppendLine(" 1, @Pname, '', '',");
                sbQry.AppendLine(" '', '', '', '',");
                sbQry.AppendLine(" '', '', '', '', '', '',");
                sbQry.AppendLine(" 0, 0, 0, 0,");
                sbQry.AppendLine(" 0, 0,");
                sbQry.AppendLine(" 0, 1, 1, 0, '', '', '',");
                sbQry.AppendLine(" 0, 1, '', '', '',");
                sbQry.AppendLine(" convert(varchar,getdate(),112),getdate(), '',");
                sbQry.AppendLine(" convert(varchar,getdate(),112),getdate(), '')");
                sbQry.AppendLine(" end");
                sbQry.AppendLine(" else");
                sbQry.AppendLine(" begin");
                sbQry.AppendLine(" update [" + sDBO + "].[cgEssayMain" + sMallKindID + "]");
                sbQry.AppendLine(" set Pname = @Pname,");

                // The update sets DoneYes to 1 only when the name is longer than five characters;
                // for example "abcdef" sets it and "abcde" leaves it as it was. A shorter name
                // never resets DoneYes to 0. Each branch ends in a comma, so the SET list stays
                // valid SQL.
                if (sPname.Length > 5)
                {
                    sbQry.AppendLine(" DoneYes=1,");
                }
                sbQry.AppendLine(" ModifyDate8 = convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper = @Mdid");
                sbQry.AppendLine(" where ProdInc = @ProdInc");
                sbQry.AppendLine(" end");


                // Trim removes the leading space and the final line break left by AppendLine.
                sQry = sbQry.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQry;
                // CustID is bound to the schema name from GetDBO, not the login ID. The insert
                // branch is the only part that reads it.
                AddParam(cmd, "@CustID", sDBO);
                AddParam(cmd, "@MallKind", sMallKind);
                AddParam(cmd, "@MallID", sMallID);
                AddParam(cmd, "@ProdInc", sProdInc);
                AddParam(cmd, "@Pname", sPname);
                AddParam(cmd, "@Mdid", sMdid);
                // ExecuteReader runs the batch; the method does not read the returned reader.
                cmd.ExecuteReader();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("에세이 상품명 저장하기:"+sQry, ex, true);
            }
        }

        /// <summary>
        /// Same pattern as SavePname_Essay, but for the edited essay text. A new row keeps the text
        /// in EssayTxt and leaves EssaySrc and Pname empty.
        /// </summary>
        public void SaveEssayTxt_Essay(string sMallKind, string sMallID, string sProdInc, string sEssayTxt)
        {
            string sQry = string.Empty;
            string sLoginID = login.GetLoginID();
            string sServiceID = login.GetServiceID();
            string sMdid = login.GetMDID();

            // The apostrophe replacement runs before the try block, so a null sEssayTxt throws to
            // the caller.
            sEssayTxt = sEssayTxt.Replace("'", "^");

            string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

            try
            {
                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                StringBuilder sbQry = new StringBuilder();

                sbQry.AppendLine("if not exists(select Einc from [" + sDBO + "].[cgEssayMain" + sMallKindID + "]");
                sbQry.AppendLine(" where ProdInc = @ProdInc)");
                sbQry.AppendLine(" begin");
                sbQry.AppendLine(" insert [" + sDBO + "].[cgEssayMain" + sMallKindID + "]");
                sbQry.AppendLine(" (CustID, MallKind, MallID, ProdInc,");
                sbQry.AppendLine(" PosNum, Pname, SkuTxt, Brand,");
                sbQry.AppendLine(" Ccode1, Ccode2, Ccode3, Ccode4, ");
                sbQry.AppendLine(" Nation, Maker, PimgSrc, PimgTxt, PurlSrc, PurlTxt,");
                sbQry.AppendLine(" Lprice, Sprice, Lrprice, Srprice,");
                sbQry.AppendLine(" PriceProtYes, PriceResultProtYes,");
                sbQry.AppendLine(" Profit, Prate, WeightTxt, DeliFee, EssaySrc, EssayTxt, MemoTxt,");
                sbQry.AppendLine(" TransYes, DoneYes, DevInfo1, DevInfo2, DevInfo3,");
                sbQry.AppendLine(" CreateDate8, CreateDate, CreateOper,");
                sbQry.AppendLine(" ModifyDate8, ModifyDate, ModifyOper)");
                sbQry.AppendLine(" values");
                sbQry.AppendLine(" (@CustID, @MallKind, @MallID, @ProdInc,");
                sbQry.AppendLine(" 1, '', '', '',");
                sbQry.AppendLine(" '', '', '', '',");
                sbQry.AppendLine(" '', '', '', '', '', '',");
                sbQry.AppendLine(" 0, 0, 0, 0,");
                sbQry.AppendLine(" 0, 0,");
                // In this values line the two empty strings around @EssayTxt fill EssaySrc and
                // MemoTxt. The leading numbers fill Profit 0, Prate 1, WeightTxt 1 and DeliFee 0.
                sbQry.AppendLine(" 0, 1, 1, 0, '', @EssayTxt, '',");
                sbQry.AppendLine(" 0, 1, '', '', '',");
                sbQry.AppendLine(" convert(varchar,getdate(),112),getdate(), '',");
                sbQry.AppendLine(" convert(varchar,getdate(),112),getdate(), '')");
                sbQry.AppendLine(" end");
                sbQry.AppendLine(" else");
                sbQry.AppendLine(" begin");
                sbQry.AppendLine(" update [" + sDBO + "].[cgEssayMain" + sMallKindID + "]");
                sbQry.AppendLine(" set EssayTxt = @EssayTxt,");

                // DoneYes becomes 1 only when the text is longer than five characters after the
                // apostrophe replacement, which keeps the length the same; shorter text leaves the
                // flag as it was.
                if (sEssayTxt.Length > 5)
                {
                    sbQry.AppendLine(" DoneYes=1,");
                }
                sbQry.AppendLine(" ModifyDate8 = convert(varchar,getdate(),112), ModifyDate=getdate(), ModifyOper = @Mdid");
                sbQry.AppendLine(" where ProdInc = @ProdInc");
                sbQry.AppendLine(" end");


                sQry = sbQry.ToString().Trim();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQry;
                AddParam(cmd, "@CustID", sDBO);
                AddParam(cmd, "@MallKind", sMallKind);
                AddParam(cmd, "@MallID", sMallID);
                AddParam(cmd, "@ProdInc", sProdInc);
                AddParam(cmd, "@EssayTxt", sEssayTxt);
                AddParam(cmd, "@Mdid", sMdid);
                // The batch runs through ExecuteReader, as in SavePname_Essay, before the
                // connection is closed.
                cmd.ExecuteReader();

                db.Close(conn);
            }
            catch (Exception ex)
            {
                msgbox.Error("에세이 상품명 저장하기:" + sQry, ex, true);
            }
        }
        /// <summary>
        /// Fills the edit form for one ProdInc. It joins the product row with its optional story
        /// and essay rows, preferring saved essay values and falling back to product or story
        /// values. It also loads the image previews when the image source is a web address.
        /// </summary>
        public void DisplayDetail_Essay(string sProdInc, string sMallKind, string sMallID, TextBox txtSkuTxt,
                            TextBox txtPnameSrc, TextBox txtPnameTxt,
                            TextBox txtEssaySrc, TextBox txtEssayTxt,
                            TextBox txtBrand, TextBox txtLprice, TextBox txtSprice, TextBox txtLrprice, TextBox txtSrprice,
                            TextBox txtWeight, TextBox txtDeliFee,
                            TextBox txtNation, TextBox txtPrate, TextBox txtProfit, TextBox txtMaker,
                            TextBox txtPurlSrc, TextBox txtPimgSrc, TextBox txtMemoTxt,
                            CheckBox chkPriceProtYes, CheckBox chkPriceResultProtYes,
                            WebBrowser webbPimg, 
                            TextBox txtPurl_Url, TextBox txtPimg_Url, WebBrowser webbPimg_Url)
        {

            // Only these boxes are cleared. The SKU, name, essay and URL boxes keep their previous
            // text when no product row matches, because the read loop below then never runs.
            txtBrand.Clear();
            txtLprice.Clear();
            txtSprice.Clear();
            txtLrprice.Clear();
            txtSrprice.Clear();
            txtWeight.Clear();
            txtDeliFee.Clear();
            txtNation.Clear();
            txtPrate.Clear();
            txtProfit.Clear();
            txtMaker.Clear();
            txtPurlSrc.Clear();
            txtPimgSrc.Clear();
            txtMemoTxt.Clear();

            string sQry = string.Empty;
            string sMkid = mallid.GetMallKindID(sMallKind, sMallID);

            StringBuilder sbQry = new StringBuilder();

            try
            {
                string sLoginID = login.GetLoginID();
                SqlConnection conn = db.Open(sLoginID);
                string sDBO = db.GetDBO(sLoginID);

                // isnull makes each essay column win when it is not NULL, so an essay row saved
                // with an empty string still overrides the product value.
                sbQry.AppendLine("select p.MallKind, p.MallID, p.ProdInc, SkuTxt = isnull(e.SkuTxt, p.SkuP),");
                // PnameD is used unless it is empty; for example PnameD '' has len 0 and gives
                // PnameP. Since SQL len ignores trailing spaces, a PnameD of only spaces also
                // falls back to PnameP.
                sbQry.AppendLine(" PnameSrc = case when len(p.PnameD) <1 then p.PnameP else p.PnameD end,");
                sbQry.AppendLine(" PnameTxt =isnull(e.Pname, p.PnameD),");
                sbQry.AppendLine(" Brand=isnull(e.Brand,p.BrandID),Maker=isnull(e.Maker,p.Maker),");
                sbQry.AppendLine(" Nation=isnull(e.Nation,p.Nation),");
                sbQry.AppendLine(" PimgSrc =isnull(e.PimgSrc,p.PimgP),");
                sbQry.AppendLine(" PimgTxt=isnull(e.PimgTxt,p.PimgP),");
                sbQry.AppendLine(" PurlSrc=isnull(e.PurlSrc,p.PurlP),");
                sbQry.AppendLine(" PurlTxt=isnull(e.PurlTxt,p.PurlP),");
                // With no essay row, prices, Profit, WeightTxt and DeliFee show 0 and Prate shows
                // 1, which differs from the 1.5 default used when saving.
                sbQry.AppendLine(" Lprice=isnull(e.Lprice, 0),");
                sbQry.AppendLine(" Sprice=isnull(e.Sprice,0),");
                sbQry.AppendLine(" Lrprice=isnull(e.Lrprice,0),");
                sbQry.AppendLine(" Srprice=isnull(e.Srprice,0),");
                sbQry.AppendLine(" Profit=isnull(e.Profit,0),");
                sbQry.AppendLine(" Prate=isnull(e.Prate,1),");
                sbQry.AppendLine(" WeightTxt=isnull(e.WeightTxt,0),");
                sbQry.AppendLine(" DeliFee=isnull(e.DeliFee,0),");
                // EssaySrc always shows the story text, even when the essay row holds its own
                // EssaySrc column.
                sbQry.AppendLine(" EssaySrc=s.Story,");
                sbQry.AppendLine(" EssayTxt=isnull(e.EssayTxt,s.Story),");
                sbQry.AppendLine(" MemoTxt=isnull(e.MemoTxt, ''),");
                sbQry.AppendLine(" TransYes=isnull(e.TransYes,0),");
                sbQry.AppendLine(" DoneYes=isnull(e.DoneYes,0),");
                sbQry.AppendLine(" DevInfo1=isnull(e.DevInfo1, ''),");
                sbQry.AppendLine(" DevInfo2=isnull(e.DevInfo2, ''),");
                sbQry.AppendLine(" DevInfo3=isnull(e.DevInfo3, ''),");
                sbQry.AppendLine(" CreateDate8=isnull(e.CreateDate8, '')");
                // Both joins are left outer joins, so a product with no story or essay row still
                // returns a row, with NULL story and essay values.
                sbQry.AppendLine(" from [" + sDBO + "].cgProdMain" + sMkid + " p left outer join");
                sbQry.AppendLine(" [" + sDBO + "].cgStoryMain" + sMkid + " s");
                sbQry.AppendLine(" on p.ProdInc = s.ProdInc");
                sbQry.AppendLine(" left outer join [" + sDBO + "].cgEssayMain" + sMkid + " e");
                sbQry.AppendLine(" on p.ProdInc = e.ProdInc");
                sbQry.AppendLine(" where p.ProdInc = @ProdInc");

                sQry = sbQry.ToString();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sQry;
                // CommandTimeout is in seconds, so this allows 200000 seconds before the query is
                // abandoned.
                cmd.CommandTimeout = 200000;
                AddParam(cmd, "@ProdInc", sProdInc);
                SqlDataReader dr = cmd.ExecuteReader();

                // Each returned row overwrites all the controls, so if several story or essay rows
                // share the ProdInc, the last row read is what remains shown.
                while (dr.Read())
                {
                    // ToString on a DBNull gives an empty string, so NULL columns show as empty
                    // text and not as an error.
                    string sXMallKind = dr["MallKind"].ToString().Trim();
                    string sXMallID = dr["MallID"].ToString().Trim();
                    string sXProdInc = dr["ProdInc"].ToString().Trim();
                    string sXSkuTxt = dr["SkuTxt"].ToString().Trim();
                    string sXPnameSrc = dr["PnameSrc"].ToString().Trim();
                    string sXPnameTxt = dr["PnameTxt"].ToString().Trim();
                    string sXBrand = dr["Brand"].ToString().Trim();
                    string sXLprice = dr["Lprice"].ToString().Trim();
                    string sXSprice = dr["Sprice"].ToString().Trim();
                    string sXLrprice = dr["Lrprice"].ToString().Trim();
                    string sXSrprice = dr["Srprice"].ToString().Trim();
                    string sXWeightTxt = dr["WeightTxt"].ToString().Trim();
                    string sXDeliFee = dr["DeliFee"].ToString().Trim();
                    string sXEssaySrc = dr["EssaySrc"].ToString().Trim();
                    string sXEssayTxt = dr["EssayTxt"].ToString().Trim();
                    string sXNation = dr["Nation"].ToString().Trim();
                    string sXPrate = dr["Prate"].ToString().Trim();
                    string sXProfit = dr["Profit"].ToString().Trim();
                    string sXMaker = dr["Maker"].ToString().Trim();
                    string sXMemoTxt = dr["MemoTxt"].ToString().Trim();
                    string sXPurlTxt = dr["PurlTxt"].ToString().Trim();
                    string sXPurlSrc = dr["PurlSrc"].ToString().Trim();
                    string sXPimgTxt = dr["PimgTxt"].ToString().Trim();
                    string sXPimgSrc = dr["PimgSrc"].ToString().Trim();

                    string sPurl = sXPurlTxt;
                    string sPurl_Url = sXPurlSrc;
                    string sPimg = sXPimgTxt;
                    string sPimg_Url = sXPimgSrc;

                    // ArrangePimg changes the strings in place through ref; only the reworked
                    // source value is used below for the previews.
                    essay_pimg.ArrangePimg(ref sPimg);
                    essay_pimg.ArrangePimg(ref sPimg_Url);

                    txtSkuTxt.Text = sXSkuTxt;
                    txtPnameSrc.Text = sXPnameSrc;
                    txtPnameTxt.Text = sXPnameTxt;
                    txtBrand.Text = sXBrand;
                    txtLprice.Text = sXLprice;
                    txtSprice.Text = sXSprice;
                    txtLrprice.Text = sXLrprice;
                    txtSrprice.Text = sXSrprice;
                    txtWeight.Text = sXWeightTxt;
                    txtDeliFee.Text = sXDeliFee;
                    txtEssaySrc.Text = sXEssaySrc;
                    txtEssayTxt.Text = sXEssayTxt;
                    txtNation.Text = sXNation;
                    txtPrate.Text = sXPrate;
                    txtProfit.Text = sXProfit;
                    txtMaker.Text = sXMaker;
                    txtPurlSrc.Text = sXPurlSrc;
                    txtPimgSrc.Text = sXPimgSrc;
                    // The two URL boxes receive the raw Src values, not the strings reworked by
                    // ArrangePimg.
                    txtPurl_Url.Text = sXPurlSrc;
                    txtPimg_Url.Text = sXPimgSrc;
                    txtMemoTxt.Text = sXMemoTxt;

                    // StartsWith here is case-sensitive, so "https" sources load the preview but
                    // one starting "HTTP" goes to the else branch.
                    if (sXPimgSrc.StartsWith("http") == true)
                    {
                        // The resized preview shows the reworked image string at a size value of
                        // 250, together with the product URL. The second browser goes straight to
                        // the same image string.
                        essay_pimg.ViewPimgSizeArrange(webbPimg, sXPurlSrc, sPimg_Url, 250);
                        web.NaviageUrl(webbPimg_Url, sPimg_Url);
                    }
                    else
                    {
                        // When the image source is not a web address, both browsers are reset so
                        // that no image from an earlier product stays visible.
                        web.InitWeb(webbPimg);
                        web.InitWeb(webbPimg_Url);
                    }

                }
                // The reader is closed before the connection, and both are reached only when no
                // exception was thrown.
                dr.Close();
                db.Close(conn);
            }

            catch (Exception ex)
            {
                msgbox.Error("에세이 상세내역", ex, true);
            }
        }

    }
}
