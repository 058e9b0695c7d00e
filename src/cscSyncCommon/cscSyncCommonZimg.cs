namespace WelraLix.cscSyncCommon
{
    /// <summary>
    /// 컬러 첫 이미지(Zimg1) 주소 정리
    /// </summary>
    class cscSyncCommonZimg
    {
        /// <summary>
        /// 앞뒤 빈칸을 빼고, "//" 로 시작하는 주소는 "https:" 를, 빈칸은 "%20" 으로.
        /// 예: " //img.example/a b.jpg" → "https://img.example/a%20b.jpg"
        /// </summary>
        public void DataColorZimg1Arrange(string sMallKind, string sMallID, ref string sZimg1Arrange)
        {
            string sZimg = (sZimg1Arrange ?? string.Empty).Trim();

            if (sZimg.StartsWith("//"))
            {
                sZimg = "https:" + sZimg;
            }

            sZimg1Arrange = sZimg.Replace(" ", "%20");
        }
    }
}
