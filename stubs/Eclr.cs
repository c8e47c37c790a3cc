/*
 * Stands in for the Eclr types of the controller's IEC runtime, which no registry serves: the
 * Native and Managed markers and the DcgNonGeneric base class that every function block derives
 * from. Only the members that src/ uses are here.
 */
using System;

namespace Eclr
{
    /// <summary>
    /// Marks a block or data type whose behaviour or layout the controller's firmware provides.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class Native : Attribute
    {
    }

    /// <summary>
    /// Marks a block method that runs as managed code.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class Managed : Attribute
    {
    }

    /// <summary>
    /// Base of every function block; the runtime calls Change, Prolog and Epilog each cycle.
    /// </summary>
    public abstract class DcgNonGeneric
    {
        public abstract void Change(Object o);
        public abstract void Epilog(Object o);
        public abstract Boolean Prolog(Object o);
    }
}
