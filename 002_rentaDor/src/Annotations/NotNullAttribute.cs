/*
 * Marks a member that must not be null, for code analysis; it has no effect at run time.
 */
using System;

namespace rentaDor.Annotations
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class NotNullAttribute : Attribute
    {
    }
}
