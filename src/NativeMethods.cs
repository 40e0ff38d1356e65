/*
 * Declares kernel32 bindings for reading the last Win32 error code, loading and freeing native
 * libraries, and identifying the calling thread.
 */
using System.Runtime.InteropServices;
namespace Interop
{
    internal class NativeMethods
    {
        [DllImport("kernel32.DLL", EntryPoint = "GetLastError", CharSet = CharSet.Auto)]
        public static extern int GetLastError();
        /// <summary>
        /// Returns zero on failure; each successful load adds a reference that a FreeLibrary call
        /// releases.
        /// </summary>
        [DllImport("kernel32.DLL", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto)]
        public static extern nint LoadLibrary(string path);
        [DllImport("kernel32.DLL", EntryPoint = "FreeLibrary", CharSet = CharSet.Auto)]
        public static extern bool FreeLibrary(nint module);
        /// <summary>
        /// Returns a pseudo-handle that refers to the calling thread only.
        /// </summary>
        [DllImport("kernel32.DLL", EntryPoint = "GetCurrentThread", CharSet = CharSet.Auto)]
        public static extern nint GetCurrentThread();
        [DllImport("kernel32.DLL", EntryPoint = "GetCurrentThreadId", CharSet = CharSet.Auto)]
        public static extern uint GetCurrentThreadId();
    }
}
