namespace WelraLix.cscAmazonGL
{
    /// <summary>
    /// The Amazon product API (AmazonGL) endpoint that the requests are signed for and sent to.
    /// </summary>
    class cscAmazonGLSetting
    {
        public const string gsHost = "webservices.amazon.com";
        public const string gsPath = "/onca/xml";
    }
}
