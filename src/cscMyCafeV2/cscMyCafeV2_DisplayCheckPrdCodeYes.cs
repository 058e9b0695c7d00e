/*
 * Declares the class cscMyCafeV2_DisplayCheckPrdCodeYes, which has no members.
 */
namespace WelraLix.cscMyCafeV2
{
    class cscMyCafeV2_DisplayCheckPrdCodeYes
    {
    }
}
