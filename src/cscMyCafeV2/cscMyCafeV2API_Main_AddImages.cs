/*
 * Declares a class that only holds three helper objects and has no methods of its own.
 */
using WelraLix.cscAdd;

namespace WelraLix.cscMyCafeV2
{
    internal class cscMyCafeV2API_Main_AddImages
    {
        private cscAddNum addnum = new cscAddNum();
        private cscAddSettingTrans addsettingtrans = new cscAddSettingTrans();
        private cscMyCafeV2API_Main_Common myCafeV2API_Main_Common = new cscMyCafeV2API_Main_Common();
    }
}
