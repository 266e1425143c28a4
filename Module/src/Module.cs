using System;
using System.Security;
using System.Text;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module
{
   [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
   [SuppressUnmanagedCodeSecurity] 
   public static extern UInt32 _mainCRTStartup();  // C++ startup function

   public static unsafe int Main(string[] args)
   {
      if (LoadLibrary("testdll.dll") == null)
      {
         StringBuilder text = new StringBuilder(256);
         FormatMessage(0x1000 /* FORMAT_MESSAGE_FROM_SYSTEM */, null, Marshal.GetLastWin32Error(), 0, text, text.Capacity, null);
         MessageBox(null, text.ToString(), "testdll.dll", 0);
         return 1;
      }
      Managed managed = new Managed();
      managed.SetName(args[0]);
      Unmanaged u;
      i((b*)&u, managed);
      g(&u);
      h(&u);
      for (int n = 1; n < args.Length; n++)
         Console.WriteLine("Square({0}) = {1}", args[n], Square(Int16.Parse(args[n])));
      return 0;
   }

   /// <summary>
   /// Call only after i has stored a handle in this structure and before j frees it.
   /// </summary>
   public static unsafe void g(Unmanaged* l)
   {
      Managed hnd = k((b*)l); // fetch the managed object from the unmanaged structure
      hnd.SayHello();
   }

   public static unsafe void h(Unmanaged* l)
   {
      j((b*)l);                // free the handle stored in this structure
   }

   [SpecialName]
   public static unsafe b* i(b* l, Managed t)
   {
      GCHandle hnd =  GCHandle.Alloc(t); // create a garbage collector handle that keeps the object alive

      // The handle is stored as a pointer-sized integer at the start of the unmanaged structure.
      System.IntPtr ptr = (IntPtr)hnd;
      *(IntPtr*)l = ptr;
      return l;
   }
   public static unsafe void j(b* l)
   {
      IntPtr z = *(IntPtr*)l;
      // The integer must be the value that i wrote. Casting it back to a GCHandle needs a handle
      // that has not been freed.
      GCHandle hnd = (GCHandle)z;
      // Once freed, the object can be collected. Zeroing the slot keeps the stale value from being
      // read again.
      hnd.Free();
      *(IntPtr*)l = IntPtr.Zero;
   }
   public static unsafe Managed k(b* l)
   {
      IntPtr y = *(IntPtr*)l;
      GCHandle hnd = (GCHandle)y;
      object obj = hnd.Target;
      return (Managed)obj;
   }
}

/// <summary>
/// The pointer-sized slot at the start of the unmanaged structure, where i stores the GCHandle.
/// </summary>
internal struct b
{
   public IntPtr handle;
}

internal struct Unmanaged
{
   public b slot;
}
