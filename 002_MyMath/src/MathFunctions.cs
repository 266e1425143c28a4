using System;
using System.Runtime.InteropServices;

namespace MyMath
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach these methods only through IMathFunctions.
    /// </summary>
    [Guid("0C4340A2-C362-4287-9A03-8CDD3D1F80F6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MathFunctions : IMathFunctions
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
            // Integer division truncates toward zero (7 / -2 gives -3); a zero divisor throws
            // DivideByZeroException.
            return Value1 / Value2;
        }
    }
}
