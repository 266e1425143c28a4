/*
 * The contract Account implements: read the current rate or set a new one.
 */
namespace Bank {
    public interface IAccount {
        double Rate {get;}
        void SetRate(double d);
    }
}
