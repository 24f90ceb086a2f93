using System;

namespace ZalviVio
{
    /// <summary>
    /// BasicPermissions - feature access granularity
    /// </summary>
    [Flags]
    public enum BasicPermissions
    {
      /// <summary>
      /// Values are distinct bits, so permissions combine with bitwise OR, e.g. Read|Write is 3.
      /// </summary>
      None = 0,
      Read = 1,
      Write = 2,
      Execute = 4,
      // MacroCommandCompiler: the permissions its compiler checks a property for
      ReadOnly = Read,
      ReadWrite = Read | Write
      }
}
