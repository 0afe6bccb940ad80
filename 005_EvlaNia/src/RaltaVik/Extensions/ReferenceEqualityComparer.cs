/*
 * Comparer that treats two objects as equal only when they are the same reference, because == on
 * object compares references.
 */
using System.Collections.Generic;

namespace RaltaVik.Extensions
{
   public class ReferenceEqualityComparer : EqualityComparer<object>
   {
      public override bool Equals(object x, object y)
      {
         return x == y;
      }
      public override int GetHashCode(object obj)
      {
         return null == obj ? 0 : obj.GetHashCode();
      }
   }

}
