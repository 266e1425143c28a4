using System;
using System.Runtime.InteropServices;

class MessageBoxDemo
{
    [STAThread]
    unsafe static void Main(string[] args)
    {
        string msg = "Called from Unsafe Code";
        // Copies the text into unmanaged null-terminated ANSI bytes; the char* casts below only
        // retype these addresses.
        IntPtr p1 = Marshal.StringToHGlobalAnsi(msg);

        string msg2 = "Testing...";
        IntPtr p2 = Marshal.StringToHGlobalAnsi(msg2);

        int n = WinApi.MessageBox(0, (char*)p1.ToPointer(), (char*)p2.ToPointer(), WinApi.MB_OK);
        Marshal.FreeHGlobal(p1);
        Marshal.FreeHGlobal(p2);
    }
}
