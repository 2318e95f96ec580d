/*
 * Holds the native client entry points used by the dialog and the NX entry point that opens it.
 * Main builds the form and shows it without blocking, so control returns to NX while the dialog
 * stays open. GetUnloadOption asks NX to keep the library loaded until the session ends, which
 * keeps the open form's code available.
 */
using System;
using System.Runtime.InteropServices;
using NXOpen;
using NXOpen.UF;

namespace NewDSN
{
    internal static class ModuleResDLL
    {
        /// <summary>
        /// Shared with the form as the last return code: the form treats 0 as logged in and passes
        /// any other value to GetSIPErrorInfo for its message.
        /// </summary>
        public static int iRet;       //配置库文件接口返回值

        [DllImport("WSClient.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int iWSC_LoginSystem(IntPtr str_user, IntPtr str_pw, IntPtr str_URL, IntPtr str_sys);
        [DllImport("WSClient.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int iWSC_CheckLoginState();
        [DllImport("WSClient.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int iWSC_QueryObjs(IntPtr str_type, IntPtr str_id, IntPtr str_qty, IntPtr str_start, IntPtr str_db, IntPtr strFilter, IntPtr str_desc, IntPtr strXmlRet);
        [DllImport("WSClient.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int iWSC_GetMyWorkingDesign(IntPtr lpDesFilePath);
        [DllImport("WSClient.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int iWSC_CreateDesign(IntPtr lpDesignFile, IntPtr lpDesFilePath);
        /// <summary>
        /// Returns a pointer that the form reads with Marshal.PtrToStringUni, as a UTF-16 string,
        /// and shows as message text.
        /// </summary>
        [DllImport("iSIPException.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr GetSIPErrorInfo(int i_rt);
    }

    internal static class ModuleNewDSN
    {
        public static void Main()
        {
            Session objSess;
            UI objUI;
            UFSession objUFS;

            objSess = Session.GetSession();
            objUI = UI.GetUI();
            objUFS = UFSession.GetUFSession();

            FormNewDSN frmNewDSN = new FormNewDSN();
            // Show rather than ShowDialog, so Main returns at once and the form lives on while NX
            // keeps running.
            frmNewDSN.Show();
        }

        public static int GetUnloadOption(string dummy)
        {
            return (int) Session.LibraryUnloadOption.AtTermination;
        }
    }
}
