/*
 * Declares a native function block that takes an axis and a parameter structure by reference, is
 * gated by Enable, and reports Valid, Busy, Error, ErrorID and ErrorPrm. NumberValuePair defines a
 * 16-bit number, a 32-bit reserved field and an LREAL value.
 */
using System;

using System.Iec61131Lib;

namespace com.ixbeza.MotionWorksIEC
{
    /// <summary>
    /// Under sequential layout with natural alignment, number occupies offset 0, two padding bytes
    /// follow, reserved sits at 4 and value at 8, for 16 bytes in total.
    /// </summary>
    [Eclr.Native]
    struct NumberValuePair
    {
        public UInt16 number;
        public UInt32 reserved;
        public double value;
    }

    [System.Iec61131Lib.FUNCTION_BLOCK]
    [Eclr.Native]
    class Y_ReadMultipleParameters
        : Eclr.DcgNonGeneric
    {
        [VAR_IN_OUT("ANY")]
        public System.Iec61131Lib.Any Axis;

        [VAR_IN_OUT("ANY")]
        public System.Iec61131Lib.Any ParamStruct;

        [VAR_INPUT("BOOL")]
        public bool Enable;

        [VAR_OUTPUT("BOOL")]
        public bool Valid;

        [VAR_OUTPUT("BOOL")]
        public bool Busy;

        [VAR_OUTPUT("BOOL")]
        public bool Error;

        [VAR_OUTPUT("UINT")]
        public UInt16 ErrorID;

        /// <summary>
        /// ErrorPrm is a second UINT output next to ErrorID, with a range of 0 to 65535.
        /// </summary>
        [VAR_OUTPUT("UINT")]
        public UInt16 ErrorPrm;

        public Y_ReadMultipleParameters() { }
        ~Y_ReadMultipleParameters()
        {
        }

        [Eclr.Managed]
        public void __Init() { }
        public void __Process() { }

        #region Abstract methods
        public override void Change(Object o) { }
        public override void Epilog(Object o) { }
        public override Boolean Prolog(Object o) { return true; }
        #endregion
    }
}
