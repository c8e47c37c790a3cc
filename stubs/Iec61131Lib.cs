/*
 * Stands in for the System.Iec61131Lib types of the controller's IEC runtime, which no registry
 * serves: the FUNCTION_BLOCK marker, the variable declarations that keep their IEC type name for
 * the runtime to read, and the Any and IecString80 variable types. Only what src/ uses is here.
 */
using System;

namespace System.Iec61131Lib
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class FUNCTION_BLOCK : Attribute
    {
    }

    /// <summary>
    /// A block variable's declaration; Type holds its IEC type name, such as "BOOL" or "LREAL".
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public abstract class VariableAttribute : Attribute
    {
        protected VariableAttribute(string type)
        {
            Type = type;
        }

        public string Type { get; }
    }

    public sealed class VAR_INPUT : VariableAttribute
    {
        public VAR_INPUT(string type) : base(type) { }
    }

    public sealed class VAR_OUTPUT : VariableAttribute
    {
        public VAR_OUTPUT(string type) : base(type) { }
    }

    public sealed class VAR_IN_OUT : VariableAttribute
    {
        public VAR_IN_OUT(string type) : base(type) { }
    }

    /// <summary>
    /// A reference to a variable of any type that the caller hands to an in/out parameter.
    /// </summary>
    public class Any
    {
    }

    /// <summary>
    /// An IEC STRING of up to 80 characters.
    /// </summary>
    public class IecString80
    {
    }
}
