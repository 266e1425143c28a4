/*
 * Stores one string, then writes it to the console in a greeting.
 */
using System;

public class Managed
{
   private string name;

   public void SetName(string nm)
   {
      name=nm;
   }

   public void SayHello()
   {
      Console.WriteLine("Hello, {0}",name);
   }
}
