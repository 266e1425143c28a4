/*
 * Serviced component implementing ISendMsg that shows each string passed to FireBroadcastMsg in a
 * message box.
 */
using System.EnterpriseServices;
using System.Windows.Forms;

namespace SubscriberComponent
{
    public class SendMsg:ServicedComponent, SimpleEventObject.ISendMsg
    {
        public SendMsg()
        {
        }
		public void FireBroadcastMsg(string strMsg)
		{
			// The modal box blocks this call until the user clicks OK.
			MessageBox.Show(strMsg,"Publisher Message",MessageBoxButtons.OK ,MessageBoxIcon.Information );
		}

    }
}
