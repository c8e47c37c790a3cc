/*
 * Stands in for the controller's IEC runtime, which runs on the device and is not here. With no
 * arguments it prints the blocks' declarations, the native structs' layout and Y_ControlMode; with
 * "<Block> [Name=Value ...]" it runs one cycle of that block and prints its inputs and outputs.
 * The outputs keep whatever the block's own code left in them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Iec61131Lib;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Every type this tool reflects over (blocks, native structs and Y_ControlMode) is looked
        /// up in the one assembly that defines DcgNonGeneric.
        /// </summary>
        static readonly Assembly Library = typeof(Eclr.DcgNonGeneric).Assembly;

        public static int Main(string[] args)
        {
            return Run(args, Console.Out, Console.Error);
        }

        /// <summary>
        /// Returns 0 on success and 1 when a block name, input name or value is rejected. Only
        /// ArgumentException is caught, so any other exception from reflection or from a block's
        /// cycle reaches the caller. Both writers are parameters so a caller can capture output and
        /// error separately.
        /// </summary>
        public static int Run(string[] args, TextWriter output, TextWriter error)
        {
            try
            {
                if (args.Length == 0)
                {
                    PrintDeclarations(output);
                }
                else
                {
                    RunCycle(args[0], args.Skip(1).ToArray(), output);
                }
                return 0;
            }
            catch (ArgumentException e)
            {
                error.WriteLine(e.Message);
                return 1;
            }
        }

        /// <summary>
        /// Sorting by name keeps the listing in a fixed order from run to run.
        /// </summary>
        static Type[] Blocks()
        {
            return Library.GetTypes()
                .Where(t => t.IsDefined(typeof(FUNCTION_BLOCK)))
                .OrderBy(t => t.Name)
                .ToArray();
        }

        /// <summary>
        /// GetFields promises no order, so sorting by MetadataToken is what puts the fields in
        /// declaration order in both the listing and the cycle output.
        /// </summary>
        static FieldInfo[] Fields(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance)
                .OrderBy(f => f.MetadataToken)
                .ToArray();
        }

        /// <summary>
        /// Every field passed here must carry a VariableAttribute. The attribute's class name and
        /// IEC type are joined, so a field Position marked VAR_INPUT("LREAL") gives "VAR_INPUT
        /// Position : LREAL".
        /// </summary>
        static string Declaration(FieldInfo field)
        {
            VariableAttribute variable = field.GetCustomAttribute<VariableAttribute>();
            return variable.GetType().Name + " " + field.Name + " : " + variable.Type;
        }

        static void PrintDeclarations(TextWriter output)
        {
            foreach (Type block in Blocks())
            {
                output.WriteLine(block.Name);
                foreach (FieldInfo field in Fields(block))
                {
                    output.WriteLine("    " + Declaration(field));
                }
            }

            // Marshal.SizeOf and OffsetOf report the unmanaged layout, which is the layout the
            // firmware side sees, rather than the managed one.
            foreach (Type record in Library.GetTypes()
                .Where(t => t.IsValueType && !t.IsEnum && t.IsDefined(typeof(Eclr.Native)))
                .OrderBy(t => t.Name))
            {
                output.WriteLine(record.Name + " : " + Marshal.SizeOf(record) + " bytes");
                foreach (FieldInfo field in Fields(record))
                {
                    output.WriteLine("    " + field.Name + " at " + Marshal.OffsetOf(record, field.Name));
                }
            }

            // Single throws unless exactly one type has this name, and that exception is not an
            // ArgumentException, so Run lets it through.
            Type controlMode = Library.GetTypes().Single(t => t.Name == "Y_ControlMode");
            output.WriteLine(controlMode.Name);
            foreach (object member in Enum.GetValues(controlMode))
            {
                // Convert.ToInt32 prints each member's underlying number, such as "PositionMode =
                // 1".
                output.WriteLine("    " + member + " = " + Convert.ToInt32(member));
            }
        }

        static void RunCycle(string name, string[] assignments, TextWriter output)
        {
            // Block names are matched exactly, including case.
            Type type = Blocks().FirstOrDefault(t => t.Name == name);
            if (type == null)
            {
                throw new ArgumentException("unknown block: " + name);
            }

            Eclr.DcgNonGeneric block = (Eclr.DcgNonGeneric)Activator.CreateInstance(type);
            // __Init runs before any input is assigned, so the values given on the command line
            // are applied on top of whatever it leaves.
            type.GetMethod("__Init").Invoke(block, null);

            FieldInfo[] fields = Fields(type);
            // There is no caller variable to bind, so each in/out parameter gets a fresh Any.
            foreach (FieldInfo field in fields.Where(f => f.IsDefined(typeof(VAR_IN_OUT))))
            {
                field.SetValue(block, new Any());
            }
            foreach (string assignment in assignments)
            {
                // A count of 2 keeps any later '=' inside the value. An argument with no '=' is
                // parsed as an empty value, so "Enable" alone fails as a bad BOOL.
                string[] parts = assignment.Split('=', 2);
                // Only VAR_INPUT fields can be assigned, so naming an output such as Busy fails as
                // an unknown input. If an input is named twice, the later value wins.
                FieldInfo input = fields.FirstOrDefault(
                    f => f.Name == parts[0] && f.IsDefined(typeof(VAR_INPUT)));
                if (input == null)
                {
                    throw new ArgumentException("unknown input: " + parts[0]);
                }
                input.SetValue(block, Parse(input, parts.Length > 1 ? parts[1] : ""));
            }

            // One cycle runs as Change, Prolog, __Process, Epilog. __Process runs only when Prolog
            // returns true, while Epilog runs either way.
            block.Change(null);
            if (block.Prolog(null))
            {
                type.GetMethod("__Process").Invoke(block, null);
            }
            block.Epilog(null);

            output.WriteLine(type.Name);
            // In/out fields are skipped because they only hold the placeholders set above. Inputs
            // and outputs are both printed.
            foreach (FieldInfo field in fields.Where(f => !f.IsDefined(typeof(VAR_IN_OUT))))
            {
                output.WriteLine("    " + Declaration(field) + " = " + Format(field.GetValue(block)));
            }
        }

        static object Parse(FieldInfo input, string text)
        {
            // BOOL accepts only the exact words TRUE and FALSE. Every other type goes through
            // Convert.ChangeType to the field's CLR type with invariant culture, so "1.5" for an
            // integer field throws FormatException and a number outside the field type's range
            // throws OverflowException.
            string type = input.GetCustomAttribute<VariableAttribute>().Type;
            try
            {
                if (type == "BOOL")
                {
                    if (text != "TRUE" && text != "FALSE")
                    {
                        throw new FormatException();
                    }
                    return text == "TRUE";
                }
                return Convert.ChangeType(text, input.FieldType, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                // Both kinds of failure become one message naming the input, its IEC type and the
                // raw text, such as "bad value for Enable (BOOL): YES".
                throw new ArgumentException("bad value for " + input.Name + " (" + type + "): " + text);
            }
        }

        static string Format(object value)
        {
            // Booleans print in the same spelling that Parse accepts.
            if (value is bool flag)
            {
                return flag ? "TRUE" : "FALSE";
            }
            // Invariant culture prints 10.5 with a dot whatever the machine's locale, and null
            // prints as an empty string.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
