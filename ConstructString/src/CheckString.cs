/*
 * Stores the construction string COM+ passes to this serviced component and returns it through a
 * COM-visible interface.
 */
using System;
using System.Runtime.InteropServices;

namespace ConstructString
{
	[GuidAttribute("100FA944-5E27-428e-9F00-DF6AB1D09EA3")]
    public interface ICheckString
    {
        string GetConstructorString();
    }

	public partial class CheckString : System.EnterpriseServices.ServicedComponent, ICheckString
    {
        private string _ConstructorValue;

        public CheckString()
        {
        }

        /// <summary>
        /// COM+ calls this after the constructor when object construction is enabled, passing the
        /// configured string.
        /// </summary>
        protected override void Construct( String constructString )
        {
            _ConstructorValue = constructString;
        }

        public String GetConstructorString()
        {
            // Null if Construct was never called.
            return ( _ConstructorValue );
        }
    }
}
