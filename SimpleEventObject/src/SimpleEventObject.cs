/*
 * Defines a COM+ event class; publishers call FireBroadcastMsg, and COM+ delivers each call to
 * ISendMsg subscribers.
 */
namespace SimpleEventObject
{
	public interface ISendMsg
	{
		void FireBroadcastMsg(string strMsg);
	}

	[System.EnterpriseServices.EventClass]
	public class SendMsg : System.EnterpriseServices.ServicedComponent, ISendMsg
	{
		public SendMsg()
		{
		}


		/// <summary>
		/// The empty body is expected: COM+ routes the call to subscribers instead of running this
		/// method.
		/// </summary>
		public void FireBroadcastMsg(string strMsg)
		{

		}
	}
}
