/*
 * Runs the example, which does the controller runtime's part, against each block.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace NativeBlocks.Tests
{
    public class ExampleTests
    {
        /// <summary>
        /// Both streams go to StringWriters, so each test can check exit code, output and error on
        /// their own.
        /// </summary>
        static int Run(out string output, out string error, params string[] args)
        {
            StringWriter outWriter = new StringWriter();
            StringWriter errorWriter = new StringWriter();
            int exitCode = Example.Program.Run(args, outWriter, errorWriter);
            output = outWriter.ToString();
            error = errorWriter.ToString();
            return exitCode;
        }

        /// <summary>
        /// Each case first finds the block's declaration in the listing, then runs one cycle with a
        /// single input and checks that it reads back formatted. For example,
        /// "ParameterNumber=65535" must print "= 65535".
        /// </summary>
        [Theory]
        [InlineData("Y_DirectControl", "VAR_IN_OUT Axis : ANY", "Position=10.5", "VAR_INPUT Position : LREAL = 10.5")]
        [InlineData("Y_ProbeContinuous", "VAR_IN_OUT Pattern : ANY", "Enable=TRUE", "VAR_INPUT Enable : BOOL = TRUE")]
        [InlineData("Y_ReadMultipleParameters", "VAR_OUTPUT ErrorPrm : UINT", "Enable=TRUE", "VAR_INPUT Enable : BOOL = TRUE")]
        [InlineData("Y_ReadStringParameter", "VAR_OUTPUT Value : STRING", "ParameterNumber=65535", "VAR_INPUT ParameterNumber : UINT = 65535")]
        [InlineData("Y_RebootController", "VAR_INPUT Execute : BOOL", "Execute=TRUE", "VAR_INPUT Execute : BOOL = TRUE")]
        [InlineData("Y_SetRTC", "VAR_IN_OUT DateAndTime : ANY", "Execute=TRUE", "VAR_INPUT Execute : BOOL = TRUE")]
        public void BlockIsDeclaredAndRunsOneCycle(string block, string declaration, string input, string readBack)
        {
            Assert.Equal(0, Run(out string declarations, out _));
            string[] lines = declarations.Split(Environment.NewLine);
            // The block's name line opens its section. The indented lines that follow it, up to
            // the next unindented line, are that block's declarations.
            int start = Array.IndexOf(lines, block);
            Assert.Contains("    " + declaration, lines.Skip(start + 1).TakeWhile(l => l.StartsWith("    ")));

            Assert.Equal(0, Run(out string cycle, out string error, block, input));
            Assert.Equal("", error);
            Assert.StartsWith(block, cycle);
            Assert.Contains(readBack, cycle);
            // Every listed block must leave ErrorID at 0 after one cycle with the given input.
            Assert.Contains("VAR_OUTPUT ErrorID : UINT = 0", cycle);
        }

        /// <summary>
        /// Each case must exit with 1, write one line to error and nothing to output, because
        /// validation throws before anything is printed.
        /// </summary>
        [Theory]
        [InlineData("unknown block: Y_Missing", "Y_Missing")]
        [InlineData("unknown input: Busy", "Y_RebootController", "Busy=TRUE")]
        [InlineData("bad value for ControlMode (INT): 1.5", "Y_DirectControl", "ControlMode=1.5")]
        [InlineData("bad value for Enable (BOOL): YES", "Y_DirectControl", "Enable=YES")]
        [InlineData("bad value for ParameterNumber (UINT): 70000", "Y_ReadStringParameter", "ParameterNumber=70000")]
        public void BadArgumentPrintsOneLineAndFails(string message, params string[] args)
        {
            Assert.Equal(1, Run(out string output, out string error, args));
            Assert.Equal("", output);
            Assert.Equal(message, error.Trim());
        }
    }
}
