namespace MyMath
{
	/// <summary>
	/// Deriving from ServicedComponent lets COM+ host this class for other applications to call.
	/// </summary>
	public class MathFunctions : System.EnterpriseServices.ServicedComponent
	{
		/// <summary>
		/// Adds two numbers and returns the result.
		/// </summary>
		/// <param name="Value1">First number to add</param>
		/// <param name="Value2">Second number to add</param>
		/// <returns>The sum of the value1 and value2 parameters</returns>
		public int DoAdd(int Value1, int Value2)
		{
			// In an unchecked context an overflowing sum wraps, so int.MaxValue + 1 gives
			// int.MinValue.
			return(Value1 + Value2);
		}

		/// <summary>
		/// Subtracts the value2 parameter from the value1 parameter
		/// and returns the result.
		/// </summary>
		/// <param name="Value1">Number to subtract from</param>
		/// <param name="Value2">Number to subtract</param>
		/// <returns>The value1 parameter minus the value2 parameter</returns>
		public int DoSubtract(int Value1, int Value2)
		{
			return(Value1 - Value2);
		}

		/// <summary>
		/// Multiplies two numbers together and returns the result.
		/// </summary>
		/// <param name="Value1">Number to multiply</param>
		/// <param name="Value2">Number to multiply by</param>
		/// <returns>The value1 parameter multiplied by the 
		/// value2 parameter.</returns>
		public int DoMultiply(int Value1, int Value2)
		{
			// In an unchecked context an out-of-range product wraps instead of throwing, so 65536
			// * 65536 gives 0.
			return(Value1 * Value2);
		}

		/// <summary>
		/// Divides the value1 parameter by the value2 parameter and
		/// returns the result.
		/// </summary>
		/// <param name="Value1">The numerator</param>
		/// <param name="Value2">The denominator</param>
		/// <returns>The value1 parameter divided by the value2 parameter</returns>
		public int DoDivide(int Value1, int Value2)
		{
			// Integer division truncates toward zero, so 7 / 2 gives 3 and -7 / 2 gives -3. A zero
			// Value2 throws DivideByZeroException, and int.MinValue / -1 overflows.
			return(Value1 / Value2);
		}
	}
}
