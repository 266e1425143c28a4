/*
 * Each test drives one component through the interface its client would use and checks the result:
 * the account's rate and NewRate event, the arithmetic of IMathFunctions, the construct string,
 * the subscriber's message box and MyButton's IObjectSafety answers.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ComponentTests
{
    [Fact]
    public void SetRateRaisesNewRateAndStoresTheRate()
    {
        Bank.Account account = new Bank.Account();
        Bank.IAccount client = account;
        client.SetRate(1.5);
        Assert.Equal(1.5, client.Rate);
        double raised = 0;
        // The handler is attached only after the first SetRate, so raised stays 0 until the second
        // call, and then it holds the rate that call passed.
        account.NewRate += rate => raised = rate;
        client.SetRate(4.5);
        Assert.Equal(4.5, raised);
        Assert.Equal(4.5, client.Rate);
    }

    [Fact]
    public void MathFunctionsComputeThroughIMathFunctions()
    {
        MyMath.IMathFunctions math = new MyMath.MathFunctions();
        Assert.Equal(17, math.DoAdd(12, 5));
        Assert.Equal(7, math.DoSubtract(12, 5));
        Assert.Equal(60, math.DoMultiply(12, 5));
        // The expected 2 for 12 / 5, not 2.4, shows the quotient is truncated, and a zero divisor
        // must throw rather than return a value.
        Assert.Equal(2, math.DoDivide(12, 5));
        Assert.Throws<DivideByZeroException>(() => math.DoDivide(12, 0));
    }

    [Fact]
    public void CheckStringReturnsTheConstructStringOnceConstructed()
    {
        ConstructString.CheckString check = new ConstructString.CheckString();
        // Until Construct has run, the construct string is null.
        Assert.Null(check.GetConstructorString());
        // Construct is not public, so reflection makes the call that COM+ makes when it activates
        // the component.
        typeof(ConstructString.CheckString).GetMethod("Construct", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(check, new object[] { "Server=localhost" });
        Assert.Equal("Server=localhost", check.GetConstructorString());
    }

    [Fact]
    public void BroadcastThroughISendMsgShowsThePublisherMessageBox()
    {
        string caption = null, text = null;
        // FireBroadcastMsg does not return while its modal message box is open, so this timer on
        // the same thread reads the box's caption and text every 200 ms and closes it, which lets
        // the call return.
        Timer timer = new Timer();
        timer.Interval = 200;
        timer.Tick += (sender, e) =>
        {
            foreach (Form box in Application.OpenForms)
            {
                caption = box.Text;
                // Mono's message box keeps its text in this field.
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Close();
                // Only the first open form is read and closed on each tick.
                return;
            }
        };
        timer.Start();
        SimpleEventObject.ISendMsg subscriber = new SubscriberComponent.SendMsg();
        subscriber.FireBroadcastMsg("Hello, subscribers");
        // Stopping the timer keeps it from closing forms in later tests.
        timer.Stop();
        Assert.Equal("Publisher Message", caption);
        Assert.Equal("Hello, subscribers", text);
    }

    [Fact]
    public void MyButtonRefusesEverySafetyOption()
    {
        ScriptableControl.IObjectSafety safety = new ScriptableControl.MyButton();
        Guid iidIDispatch = new Guid("00020400-0000-0000-C000-000000000046");
        int supported, enabled;
        // For IDispatch, both methods return the same failure code, and supported and enabled come
        // back as 0.
        Assert.Equal(0x80004002, safety.GetInterfaceSafetyOptions(ref iidIDispatch, out supported, out enabled));
        Assert.Equal(0, supported);
        Assert.Equal(0, enabled);
        Assert.Equal(0x80004002, safety.SetInterfaceSafetyOptions(ref iidIDispatch, 1, 1));
    }
}
