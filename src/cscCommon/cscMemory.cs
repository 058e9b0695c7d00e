/*
 * Forces a garbage collection through FlushMemory, which RemoveWeb simply calls; an exception
 * during the collection is shown in an information message box instead of being thrown.
 */
using System;

namespace WelraLix.cscCommon
{
    class cscMemory
    {
        cscMsgBox msgbox = new cscMsgBox();

        public void RemoveWeb()
        {
            FlushMemory();
        }

        public void FlushMemory()
        {
            try
            {
                GC.Collect();
            }
            catch (Exception ex)
            {
                msgbox.Infomation("메모리압축 중에 오류가 발생하였습니다.:" + ex.ToString(), "메모리오류");
            }
        }
    }
}
