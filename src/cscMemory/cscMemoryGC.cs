/*
 * Trims the current process's working set through the Win32 kernel API, then runs a garbage
 * collection, waits for pending finalizers and collects again.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelraLix.cscMemory
{
    class cscMemoryGC
    {
        [DllImport("KERNEL32.DLL", EntryPoint = "SetProcessWorkingSetSize", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool SetProcessWorkingSetSize(IntPtr pProcess, int dwMinimumWorkingSetSize, int dwMaximumWorkingSetSize);
        [DllImport("KERNEL32.DLL", EntryPoint = "GetCurrentProcess", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern IntPtr GetCurrentProcess();

        public void MemoryGC_GetWeb(WebBrowser webbMain)
        {
            // Passing -1 for both sizes asks Windows to trim the working set as far as possible.
            SetProcessWorkingSetSize(GetCurrentProcess(), -1, -1);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Reclaims objects whose finalizers ran during the wait above.
            GC.Collect();
        }
    }
}
