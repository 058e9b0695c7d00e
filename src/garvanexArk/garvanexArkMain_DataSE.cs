/*
 * Declares GetDataSE, whose body is empty, so sDataS and sDataE return exactly as the caller
 * passed them.
 */
namespace WelraLix.garvanexArk
{
    class garvanexArkMain_DataSE
    {

        #region "시작종료 체크"

        public void GetDataSE(string sMallKind, string sMallID, string sProdInc, string sPurlP
                                        , ref string sDataS, ref string sDataE)
        {
        }

        #endregion



    }
}
