/*
 * Walks the shop rows of a ListView and creates, for each shop, whichever of the product, option
 * and option-item tables are not yet present. It then makes sure the product and option-item
 * tables both have a Stock column. The existing table names for the three prefixes are read once
 * before the loop. Every row is checked against that snapshot, not against the live database.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using WelraLix.cscCommon;
using WelraLix.cscAdd;
using WelraLix.cscDB;

namespace WelraLix.cscMakeTable
{
    class cscMakeTable_PelreBexGoods_Init
    {

        cscAddNum addnum = new cscAddNum();
        cscCommon.cscCommon common = new cscCommon.cscCommon();
        cscDB.cscDB db = new cscDB.cscDB();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMallID_Setting mallid_setting = new cscMallID_Setting();
        cscMsgBox msgbox = new cscMsgBox();

        cscMakeCommon makecommon = new cscMakeCommon();


        cscMakeTable_PelreBexGoods maketable_mynhgoods = new cscMakeTable_PelreBexGoods();
        cscMakeTable_PelreBexGoodsOption maketable_mynhgoodsoption = new cscMakeTable_PelreBexGoodsOption();
        cscMakeTable_PelreBexGoodsOptionItem maketable_mynhgoodsoptionitem = new cscMakeTable_PelreBexGoodsOptionItem();


        public void MakeTableCommon(
            System.Windows.Forms.ListView lvwMall,
            int iMallKindCol, int iMallIDCol)
        {
            addnum.GetAddNumPostPlay();

            string sDefaultID = login.GetLoginID();
            string sSvcID = login.GetServiceID();
            string sMemberID = login.GetMDID();
            string sSql = string.Empty;
            // The array starts with 3000 slots and is passed by ref to all three name lookups, so
            // the names for the three prefixes land in one shared list.
            string[] sTnameList = new string[3000];


            makecommon.GetArrayTname(sDefaultID, "csGoods", ref sTnameList);
            makecommon.GetArrayTname(sDefaultID, "csGoodsOption", ref sTnameList);
            makecommon.GetArrayTname(sDefaultID, "csGoodsOptionItem", ref sTnameList);


            try
            {
                foreach (ListViewItem loop_lvwMall in lvwMall.Items)
                {
                    string sMallKind = loop_lvwMall.SubItems[iMallKindCol].Text.ToString();
                    string sMallID = loop_lvwMall.SubItems[iMallIDCol].Text.ToString();
                    // Kind and ID come from the columns the caller chose; the ID passes through
                    // GetMallIDOnly before GetMallKindID builds the suffix that every table name
                    // in this row shares.
                    mallid.GetMallIDOnly(ref sMallID);
                    string sMallKindID = mallid.GetMallKindID(sMallKind, sMallID);

                    string sTname = "csGoods" + sMallKindID;
                    string sTnameItem = "csGoodsOptionItem" + sMallKindID;

                    // The product table's existence decides the product and option tables; the
                    // option-item table is checked on its own.
                    if (makecommon.TnameExist(sTname, sTnameList) == false)
                    {
                        //PelreBexGoods
                        maketable_mynhgoods.MakeTable(sMallKind, sMallID);
                        //PelreBexGoodsOption
                        maketable_mynhgoodsoption.MakeTable(sMallKind, sMallID);
                    }
                    // This check matches the full option-item name, so it does not also match
                    // csGoods names in the shared list.
                    if (makecommon.TnameExist(sTnameItem, sTnameList) == false)
                    {
                        //PelreBexGoodsOptionItem
                        maketable_mynhgoodsoptionitem.MakeTable(sMallKind, sMallID);
                    }

                    // These run for every row, including shops whose tables existed before, so
                    // older tables are brought up to having Stock with default 1.
                    makecommon.AddColMain(sTname, "Stock", "tinyint", "1");
                    makecommon.AddColMain(sTnameItem, "Stock", "tinyint", "1");

                }
            }
            catch (Exception ex)
            {
                // The try wraps the whole loop, so an exception for one shop ends processing of
                // all remaining rows before this message is shown.
                string sHeader = "csGoods_@MallKindID테이블생성" + sSql;
                msgbox.Error(sHeader, ex, true);
            }



        }
    }
}
