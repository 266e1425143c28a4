/*
 * Defines a plain order record exposed to COM under a fixed GUID.
 */
using System.Runtime.InteropServices;

namespace MyDataType
{ 
	public interface IOrderEntry
	{
	}

	[Guid("BDB66C95-28D6-4fa0-9AD6-4FD540BC6073")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OrderEntry : IOrderEntry
	{
		public OrderEntry(){}

		public string ClientName;
		public string ClientID ;
		public string ItemID   ;
		public string ItemName ;
		public int    ItemQty  ; 
		public decimal ItemPrice;
	}
}
