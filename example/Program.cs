using System;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Does the part of the COM clients and of COM+, which are not here, one section a component.
/// </summary>
class Program
{
    [STAThread]
    static void Main()
    {
        // Bank: a client holds IAccount; the handler stands for its IAccountEvents sink.
        Bank.Account account = new Bank.Account();
        account.NewRate += rate => Console.WriteLine("NewRate event: {0}", rate);
        Bank.IAccount iaccount = account;
        iaccount.SetRate(4.5);
        Console.WriteLine("Rate: {0}", iaccount.Rate);

        // MyMath: the COM+ component through IMathFunctions.
        MyMath.IMathFunctions math = new MyMath.MathFunctions();
        Console.WriteLine("DoAdd(12, 5) = {0}", math.DoAdd(12, 5));
        Console.WriteLine("DoSubtract(12, 5) = {0}", math.DoSubtract(12, 5));
        Console.WriteLine("DoMultiply(12, 5) = {0}", math.DoMultiply(12, 5));
        Console.WriteLine("DoDivide(12, 5) = {0}", math.DoDivide(12, 5));

        // MyDataType: an order filled in as a client would.
        MyDataType.OrderEntry order = new MyDataType.OrderEntry();
        order.ClientName = "Ada Lovelace";
        order.ClientID = "C-001";
        order.ItemID = "I-042";
        order.ItemName = "Analytical engine";
        order.ItemQty = 2;
        order.ItemPrice = 19.99m;
        Console.WriteLine("Order: {0} ({1}), {2} x {3} ({4}) at {5}",
            order.ClientName, order.ClientID, order.ItemQty, order.ItemName, order.ItemID, order.ItemPrice);

        // ConstructString: COM+ hands the administrator's construct string to Construct.
        ConstructString.CheckString check = new ConstructString.CheckString();
        typeof(ConstructString.CheckString).GetMethod("Construct", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(check, new object[] { "Server=localhost" });
        Console.WriteLine("GetConstructorString: {0}", check.GetConstructorString());

        // COM+ events: COM+ passes the publisher's call on the event class to each subscriber.
        SimpleEventObject.ISendMsg subscriber = new SubscriberComponent.SendMsg();
        subscriber.FireBroadcastMsg("Hello from the publisher");

        // ScriptableControl: a scripting host asks for IObjectSafety before it hosts the control.
        ScriptableControl.MyButton button = new ScriptableControl.MyButton();
        Guid iidIDispatch = new Guid("00020400-0000-0000-C000-000000000046");
        int supported, enabled;
        uint hr = ((ScriptableControl.IObjectSafety)button).GetInterfaceSafetyOptions(ref iidIDispatch, out supported, out enabled);
        Console.WriteLine("IObjectSafety for IDispatch: 0x{0:X8}, supported {1}, enabled {2}", hr, supported, enabled);
        button.Text = "MyButton";
        Form host = new Form();
        host.Text = "ScriptableControl host";
        host.Controls.Add(button);
        Application.Run(host);
    }
}
