using System;
using System.Net;

namespace WelraLix.cscLorvaTra
{
    /// <summary>
    /// 상품전송용 WebClient: 응답을 기다리는 시간을 정해 둔다 (시간이 지나면 "작업 시간이 초과되었습니다" 로
    /// 실패하고, 전송은 간략이미지로 다시 보낼 수 있다)
    /// </summary>
    class WebClientEx : WebClient
    {
        private int iTimeOut = 180000;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = iTimeOut;
            return request;
        }
    }
}
