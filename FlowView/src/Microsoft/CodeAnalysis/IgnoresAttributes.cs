using System;

/// <summary>
/// Empty classes added to avoid reference to system runtime libraries
/// </summary>
namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Marks compiler-support attributes as local so they do not clash with runtime library
    /// definitions.
    /// </summary>
    [Microsoft.CodeAnalysis.Embedded]
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    };
}
/// <summary>
/// Stop compiler error
/// </summary>
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Lets readonly language features compile without the runtime library that defines this
    /// attribute.
    /// </summary>
    [Microsoft.CodeAnalysis.Embedded]
    internal sealed class IsReadOnlyAttribute : System.Attribute
    {
    }
}
