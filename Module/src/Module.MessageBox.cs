/*
 * Exposes the Win32 MessageBox function from User32 to managed code through P/Invoke.
 */
using System.Text;
using System.Runtime.InteropServices;

partial class Module
{
    /// <summary>
    /// SetLastError lets callers read a failure's code through Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport("User32.dll", CharSet=CharSet.Auto, SetLastError=true)]
    unsafe public static extern int MessageBox(void *hw, string text, string caption, uint type);
}
