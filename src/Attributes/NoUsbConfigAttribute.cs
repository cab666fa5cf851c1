/*
 * Data-free marker attribute that may be applied to any kind of target.
 */
using System;

namespace Rensatix.Attributes
{
   [AttributeUsage(AttributeTargets.All)]
   public class NoUsbConfigAttribute : Attribute
   {
      public NoUsbConfigAttribute()
      {
      }
   }
}
