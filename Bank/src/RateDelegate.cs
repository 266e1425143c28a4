/*
 * Signature of Account's NewRate event, hidden from COM, which sees IAccountEvents instead.
 */
namespace Bank {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void RateDelegate(double val);
}
