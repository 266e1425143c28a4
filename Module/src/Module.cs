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
      StoreManaged(&u.slot, managed);
      SayHello(&u);
      ReleaseManaged(&u);
      for (int n = 1; n < args.Length; n++)
         Console.WriteLine("Square({0}) = {1}", args[n], Square(Int16.Parse(args[n])));
      return 0;
   }

   /// <summary>
   /// Call only after StoreManaged has stored a handle in this structure and before FreeHandle frees
   /// it.
   /// </summary>
   public static unsafe void SayHello(Unmanaged* u)
   {
      Managed managed = GetManaged(&u->slot); // fetch the managed object from the unmanaged structure
      managed.SayHello();
   }

   public static unsafe void ReleaseManaged(Unmanaged* u)
   {
      FreeHandle(&u->slot); // free the handle stored in this structure
   }

   [SpecialName]
   public static unsafe HandleSlot* StoreManaged(HandleSlot* slot, Managed managed)
   {
      GCHandle hnd =  GCHandle.Alloc(managed); // create a garbage collector handle that keeps the object alive

      // The handle is stored as a pointer-sized integer at the start of the unmanaged structure.
      slot->handle = (IntPtr)hnd;
      return slot;
   }
   public static unsafe void FreeHandle(HandleSlot* slot)
   {
      // The integer must be the value that StoreManaged wrote. Casting it back to a GCHandle needs
      // a handle that has not been freed.
      GCHandle hnd = (GCHandle)slot->handle;
      // Once freed, the object can be collected. Zeroing the slot keeps the stale value from being
      // read again.
      hnd.Free();
      slot->handle = IntPtr.Zero;
   }
   public static unsafe Managed GetManaged(HandleSlot* slot)
   {
      GCHandle hnd = (GCHandle)slot->handle;
      return (Managed)hnd.Target;
   }
}

/// <summary>
/// The pointer-sized slot at the start of the unmanaged structure, where StoreManaged stores the
/// GCHandle.
/// </summary>
internal struct HandleSlot
{
   public IntPtr handle;
}

internal struct Unmanaged
{
   public HandleSlot slot;
}
