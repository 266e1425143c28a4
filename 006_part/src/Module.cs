using System.Text;
using System.Runtime.InteropServices;

class Module
{
    /// <summary>
    /// SetLastError lets callers read the failure code via Marshal.GetLastWin32Error after
    /// MessageBox.
    /// </summary>
    [DllImport("User32.dll", CharSet=CharSet.Auto, SetLastError=true)]
    unsafe public static extern int MessageBox(void *hw, string text, string caption, uint type);
    /// <summary>
    /// FormatMessage writes into buff; size should not exceed its capacity, or native code writes
    /// past the buffer.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Auto)]
    unsafe public static extern int FormatMessage(int flags, void* source, int messageId, int langId, StringBuilder buff, int size, void* args);
}
