using System;

namespace DanteController.Common
{
    /// <summary>
    /// Marks a method that the native Dante driver calls back into.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CollectedExceptionAttribute : Attribute
    {
    }
}
