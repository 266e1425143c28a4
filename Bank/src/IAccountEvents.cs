/*
 * IDispatch event interface through which COM clients receive Account's NewRate with the new rate.
 */
namespace Bank {
    using System.Runtime.InteropServices;

    [GuidAttribute("ef81a831-fa49-4ede-b70b-08f2e9d602b2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAccountEvents {
        void NewRate(double val);
    }
}
