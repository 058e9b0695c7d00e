using System.Windows.Forms;


namespace WelraLix.cscMyShop
{
    //마이샵 or 샵링커 설정 관련
    class cscMyShopSettingMall
    {
    }
}
