/*
 * A Windows Forms button that implements IObjectSafety and answers both get and set requests with
 * E_NOINTERFACE, whatever interface ID is passed.
 */
namespace ScriptableControl
{
    using System;
    using System.Windows.Forms;

	public partial class MyButton : System.Windows.Forms.Button, IObjectSafety
	{
		private const uint E_NOINTERFACE = 0x80004002;

		public MyButton()
		{
		}

        public uint GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            // Output values
            pdwSupportedOptions = 0;
            pdwEnabledOptions = 0;

            // Both out options stay zero, because C# requires out parameters to be assigned even
            // when the method returns this failure code.
            return E_NOINTERFACE;
        }

        public uint SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
        {
            return E_NOINTERFACE;
        }
    }
}
