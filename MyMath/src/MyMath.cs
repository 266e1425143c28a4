/*
 * Exposes integer add, subtract, multiply and divide as a ServicedComponent behind an interface,
 * each method applying one operator to its two arguments.
 */
using System;
using System.EnterpriseServices;

namespace MyMath
{
    public interface IMathFunctions
    {
        int DoAdd(int Value1, int Value2);
        int DoSubtract(int Value1, int Value2);
        int DoMultiply(int Value1, int Value2);
        int DoDivide(int Value1, int Value2);
    }

    [Serializable]
    public partial class MathFunctions : ServicedComponent, IMathFunctions
    {
        public int DoAdd(int Value1, int Value2)
        {
            return Value1 + Value2;
        }
        public int DoSubtract(int Value1, int Value2)
        {
            return Value1 - Value2;
        }
        public int DoMultiply(int Value1, int Value2)
        {
            return Value1 * Value2;
        }
        public int DoDivide(int Value1, int Value2)
        {
            // Integer division truncates toward zero, so 7 / 2 gives 3 and -7 / 2 gives -3; a zero
            // Value2 throws DivideByZeroException.
            return Value1 / Value2;
        }
    }
}
