/*
 * Wraps integer add, subtract, multiply and divide as instance methods on a Component.
 */
using System.ComponentModel;

namespace MyMath
{
    public class MathFunctions : System.ComponentModel.Component
    {
        public int DoAdd(int Value1, int Value2) => Value1 + Value2;
        public int DoSubtract(int Value1, int Value2) => Value1 - Value2;
        public int DoMultiply(int Value1, int Value2) => Value1 * Value2;
        /// <summary>
        /// Integer division truncates toward zero, so 7 and 2 give 3.
        /// </summary>
        public int DoDivide(int Value1, int Value2) => Value1 / Value2;
    }
}
