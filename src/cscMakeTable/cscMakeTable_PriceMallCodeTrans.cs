namespace WelraLix.cscMakeTable
{
    /// <summary>
    /// 쇼핑몰별 가격코드 전송 테이블 (cscCommon.cscInitMakeTable 에서 선언만 함)
    /// </summary>
    class cscMakeTable_PriceMallCodeTrans
    {
    }
}
