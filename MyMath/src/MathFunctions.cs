using System;
using System.Runtime.InteropServices;

namespace MyMath
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach these methods only through IMathFunctions.
    /// </summary>
    [Guid("0C4340A2-C362-4287-9A03-8CDD3D1F80F6")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class MathFunctions : IMathFunctions
    {
    }
}
