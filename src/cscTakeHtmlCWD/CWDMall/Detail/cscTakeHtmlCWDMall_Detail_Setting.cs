/*
 * Declares an empty internal settings class with no fields or methods.
 */
namespace WelraLix.cscTakeHtmlCWD.CWDMall.Detail
{
    internal class cscTakeHtmlCWDMall_Detail_Setting
    {
        // 상세설정	

    }
}
