/*
 * Keeps one interest rate shared by every Account instance and raises NewRate to subscribers,
 * including COM event sinks, when SetRate changes it.
 */
namespace Bank {
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IAccountEvents))]
    public class Account : IAccount {
        private static double interestRate = 0;

        public double Rate {
            get { return interestRate; }
        }

        public void SetRate(double d) {
            interestRate = d;
            // Only this instance's subscribers are notified, even though the new rate applies to
            // all instances.
            if (NewRate != null)
                NewRate(d);
        }

        public event RateDelegate NewRate;
    }
}
