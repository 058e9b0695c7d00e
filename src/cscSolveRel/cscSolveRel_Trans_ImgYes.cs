/*
 * Reads the image-ready flags for one product from the per-add, per-mall cgLGMain table. It
 * reports whether both the main image (P) and the color image (C) exist, and builds a message
 * naming whichever is missing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WelraLix.cscAdd;
using WelraLix.cscCommon;

namespace WelraLix.cscSolveRel
{
    /// <summary>
    /// 전송 전, 상품 대표이미지(P)와 컬러이미지(C)가 만들어졌는지 (cgLGMain + 애드 + 몰)
    /// </summary>
    class cscSolveRel_Trans_ImgYes
    {
        cscAddCommon addcommon = new cscAddCommon();
        cscLogin login = new cscLogin();
        cscMallID mallid = new cscMallID();
        cscMsgBox msgbox = new cscMsgBox();
        cscDB.cscDB db = new cscDB.cscDB();

        /// <summary>
        /// ImgYesP, ImgYesC 가 모두 1 이면 true. 아니면 sErrMsg1 에 빠진 이미지
        /// </summary>
        public bool GetImgYesPC(string sAddNum, string sMallKind, string sMallID, string sProdInc, out string sErrMsg1)
        {
            sErrMsg1 = string.Empty;
            bool bYes = false;
            string sqlString = string.Empty;

            try
            {
                string sLoginID = login.GetLoginID();
                string sDBO = db.GetDBO(sLoginID);
                // The table name joins "cgLGMain", the add suffix and the mall kind/ID suffix, so
                // each add and mall pair reads its own table.
                string sTname = "cgLGMain" + addcommon.GetAddTnameX(sAddNum) + mallid.GetMallKindID(sMallKind, sMallID);

                SqlConnection sconn = db.Open(sLoginID);

                sqlString = "select top 1 ImgYesP, ImgYesC from [" + sDBO + "].[" + sTname + "] where ProdInc = @ProdInc";

                SqlCommand sCmd = new SqlCommand(sqlString, sconn);
                sCmd.CommandType = CommandType.Text;
                sCmd.Parameters.AddWithValue("@ProdInc", sProdInc ?? string.Empty);

                SqlDataReader rdr = sCmd.ExecuteReader();
                if (rdr.Read())
                {
                    string sImgYesP = rdr["ImgYesP"].ToString().Trim();
                    string sImgYesC = rdr["ImgYesC"].ToString().Trim();

                    // Flags are compared as trimmed text to "1". Any other value, including the
                    // empty text a NULL column reads as, counts as missing.
                    bYes = sImgYesP.Equals("1") && sImgYesC.Equals("1");
                    if (!sImgYesP.Equals("1"))
                    {
                        sErrMsg1 = "대표이미지(P) 없음";
                    }
                    if (!sImgYesC.Equals("1"))
                    {
                        // Appending and then trimming gives just the C message when only C is
                        // missing, and the P and C messages joined by a space when both are
                        // missing.
                        sErrMsg1 = (sErrMsg1 + " 컬러이미지(C) 없음").Trim();
                    }
                }
                else
                {
                    // No row means false, with a message naming the table and the product code.
                    sErrMsg1 = "상품정보 없음(" + sTname + ":" + sProdInc + ")";
                }
                rdr.Close();

                db.Close(sconn);
            }
            catch (Exception ex)
            {
                // A query error is reported, and the method returns false with whatever message
                // was already set.
                msgbox.Error("이미지 생성여부 가져오기:Query:" + sqlString, ex, true);
            }

            return bYes;
        }
    }
}
