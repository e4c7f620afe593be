/*
 * Marks the method that raises PropertyChanged, for code analysis; it has no effect at run time.
 */
using System;

namespace ScanOperations.Annotations
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
