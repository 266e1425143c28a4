/*
 * Shows a native message box by copying two strings into unmanaged ANSI buffers and passing their
 * raw pointers to the imported call.
 */
using System;
using System.Runtime.InteropServices;

class MessageBoxDemo
{
    [STAThread]
    unsafe static void Main(string[] args)
    {
        string text = "Called from Unsafe Code";
        IntPtr pText = Marshal.StringToHGlobalAnsi(text);

        string caption = "Testing...";
        IntPtr pCaption = Marshal.StringToHGlobalAnsi(caption);

        WinApi.MessageBox(0, (char*)pText.ToPointer(), (char*)pCaption.ToPointer(), WinApi.MB_OK);
        // Both buffers are freed only after the blocking call returns.
        Marshal.FreeHGlobal(pText);
        Marshal.FreeHGlobal(pCaption);
    }
}
