/*
 * Declares a native function block that takes an axis by reference, an Execute flag and a UINT
 * ParameterNumber, and exposes Done, Busy, Error, ErrorID and a STRING Value output. All of its C#
 * method bodies are empty.
 */
using System;

using System.Iec61131Lib;

namespace com.ixbeza.MotionWorksIEC
{
    [System.Iec61131Lib.FUNCTION_BLOCK]
    [Eclr.Native]
    class Y_ReadStringParameter
        : Eclr.DcgNonGeneric
    {
        [VAR_IN_OUT("ANY")]
        public System.Iec61131Lib.Any Axis;

        [VAR_INPUT("BOOL")]
        public bool Execute;

        /// <summary>
        /// UINT maps to UInt16, so parameter numbers range from 0 to 65535.
        /// </summary>
        [VAR_INPUT("UINT")]
        public UInt16 ParameterNumber;

        [VAR_OUTPUT("BOOL")]
        public bool Done;

        [VAR_OUTPUT("BOOL")]
        public bool Busy;

        [VAR_OUTPUT("BOOL")]
        public bool Error;

        [VAR_OUTPUT("UINT")]
        public UInt16 ErrorID;

        [VAR_OUTPUT("STRING")]
        public System.Iec61131Lib.IecString80 Value;

        public Y_ReadStringParameter() { }
        ~Y_ReadStringParameter()
        {
        }

        [Eclr.Managed]
        public void __Init() { }
        public void __Process() { }

        #region Abstract methods
        public override void Change(Object o) { }
        public override void Epilog(Object o) { }
        /// <summary>
        /// Prolog returns true unconditionally, and Change and Epilog do nothing.
        /// </summary>
        public override Boolean Prolog(Object o) { return true; }
        #endregion
    }
}
