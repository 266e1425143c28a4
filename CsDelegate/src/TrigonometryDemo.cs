/*
 * Runs a multicast delegate: Main chains Sin and Tan into one delegate and calls it once with 1.0,
 * so both run in order and each prints its result.
 */
using System;

namespace CsDelegate
{
    class TrigonometryDemo
    {
        public delegate double TrigDelegate(double angleInRadians);

        public static double Sin(double angleInRadians)
        {
            double retval = Math.Sin(angleInRadians);
            Console.WriteLine("Sin of 1.0 radians is {0}", retval);
            return retval;
        }
        public static double Tan(double angleInRadians)
        {
            double retval = Math.Tan(angleInRadians);
            Console.WriteLine("Tan of 1.0 radians is {0}", retval);
            return retval;
        }
        [STAThread]
        static void Main(string[] args)
        {
            TrigDelegate f; // delegate type
            TrigDelegate d;
            f = Sin; // assign to delegate type
            d = Tan; // assign to delegate type
            // Appends Tan after Sin in the invocation list, so Sin runs first.
            f += d;
            // Only Tan's value lands here, because a multicast call returns the last method's
            // result.
            double result = f(1.0);
        }
    }
}
