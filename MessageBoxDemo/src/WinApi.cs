/*
 * Declares the User32 message box import with ANSI character marshalling, plus the button-style
 * values passed as its last argument.
 */
using System.Runtime.InteropServices;

public class WinApi
{
    [DllImport("User32.dll", EntryPoint = "MessageBox", CharSet = CharSet.Ansi)]
    public static unsafe extern int MessageBox(int hWnd, char* txt, char* caption, int type);

    public static int MB_OK = 0;
    public static int MB_OKCANCEL = 1;
    public static int MB_ABORTRETRYIGNORE = 2;
    public static int MB_YESNOCANCEL = 3;
}
