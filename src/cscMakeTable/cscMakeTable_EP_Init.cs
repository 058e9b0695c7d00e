/*
 * Calls MakeTable on five EP table builders in a fixed order, EPColor first and EPStill last.
 * EPLinker, EPProd, EPSize and EPStill show their errors instead of throwing, so a failure in one
 * does not stop those after it.
 */
namespace WelraLix.cscMakeTable
{
    class cscMakeTable_EP_Init
    {
        #region 변수정리
        private cscMakeTable_EPColor maketable_epcolor = new cscMakeTable_EPColor();
        private cscMakeTable_EPLinker maketable_eplinker = new cscMakeTable_EPLinker();
        private cscMakeTable_EPProd maketable_epprod = new cscMakeTable_EPProd();
        private cscMakeTable_EPSize maketable_epsize = new cscMakeTable_EPSize();
        private cscMakeTable_EPStill maketable_epstill = new cscMakeTable_EPStill();
        #endregion

        public void MakeTable()
        {
            //상품테이블 생성
            maketable_epcolor.MakeTable();
            maketable_eplinker.MakeTable();
            maketable_epprod.MakeTable();
            maketable_epsize.MakeTable();
            maketable_epstill.MakeTable();
        }
    }
}
