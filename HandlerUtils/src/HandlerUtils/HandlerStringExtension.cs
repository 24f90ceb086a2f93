using System;
using System.Linq;

namespace HandlerUtils
{
   /// <summary>
   /// Helpful Extension Methods
   /// </summary>
   public static class HandlerStringExtension
   {
      /// <summary>
      /// Test String ignoring Nulls and case
      /// </summary>
      /// <param name="str1"></param>
      /// <param name="str2"></param>
      /// <returns></returns>
      public static bool IfContains(this String str1, String str2)
      {
         // Null, empty or whitespace on either side returns false. Case is ignored by lowercasing
         // both sides with invariant culture.
         if (string.IsNullOrWhiteSpace(str1) || string.IsNullOrWhiteSpace(str2))
         {
            return false;
         }
         return str1.ToLowerInvariant().Contains(str2.ToLowerInvariant());
      }
   }
}
