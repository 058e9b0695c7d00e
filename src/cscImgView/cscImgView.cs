namespace WelraLix.cscImgView
{
    /// <summary>
    /// Shows HTML in a WebBrowser control. ImgView starts a timer and ImgViewTimer writes the body
    /// later, once the browser has a document.
    /// </summary>
    class cscImgView
    {
        cscCommon.cscWeb web = new cscCommon.cscWeb();

        /// <summary>
        /// 이미지적용
        /// </summary>
        /// <param name="webbMain"></param>
        /// <param name="tmrImgView"></param>
        /// <param name="chkImgView"></param>
        public void ImgView(System.Windows.Forms.WebBrowser webbMain, System.Windows.Forms.Timer tmrImgView, System.Windows.Forms.CheckBox chkImgView)
        {
            // The body is not written here. WebBrowser.Document is usable only after a document
            // has loaded, so the write waits for the timer.
            web.InitWeb(webbMain);
            if (chkImgView.Checked)
            {
                tmrImgView.Enabled = true;
            }
        }

        /// <summary>
        /// 이미지타이머
        /// </summary>
        /// <param name="sHtml"></param>
        /// <param name="webbMain"></param>
        /// <param name="tmrImgView"></param>
        /// <param name="chkImgView"></param>
        public void ImgViewTimer(string sHtml, System.Windows.Forms.WebBrowser webbMain, System.Windows.Forms.Timer tmrImgView, System.Windows.Forms.CheckBox chkImgView)
        {
            // The timer is stopped first, so each ImgView call leads to one write. If the box is
            // unchecked before the tick, nothing is written.
            tmrImgView.Enabled = false;
            if (chkImgView.Checked)
            {
                webbMain.Document.Body.InnerHtml = sHtml; //소스내용을 보여준다
            }
        }

        /// <summary>
        /// 이미지적용(왼쪽 리스트에서 타고 들어올때 적용)
        /// </summary>
        /// <param name="sHtml"></param>
        /// <param name="webbMain"></param>
        public void ImgViewByHtml(string sHtml, System.Windows.Forms.WebBrowser webbMain)
        {
            // webbMain must already hold a loaded document. If Document or Body is null, this line
            // throws.
            webbMain.Document.Body.InnerHtml = sHtml; //소스내용을 보여준다
        }
    }
}
