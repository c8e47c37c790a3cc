/*
 * Declares a native function block that takes an axis, a buffer and a pattern by reference, is
 * gated by Enable, and reports Valid, Done, Busy, Error and ErrorID. ContinuousLatchRecord fixes a
 * record of two LREAL values followed by four 16-bit fields.
 */
using System;

using System.Iec61131Lib;

namespace com.ixbeza.MotionWorksIEC
{
    /// <summary>
    /// Under sequential layout the doubles sit at offsets 0 and 8 and the 16-bit fields at 16, 18,
    /// 20 and 22, giving 24 bytes with no padding. Reordering the fields would shift these offsets.
    /// </summary>
    [Eclr.Native]
    struct ContinuousLatchRecord
    {
        public double ValueCyclic;
        public double ValueNonCyclic;
        public Int16 InputID;
        public UInt16 PatternIndex;
        public UInt16 PatternCount;
        public UInt16 Reserved;
    }

    [System.Iec61131Lib.FUNCTION_BLOCK]
    [Eclr.Native]
    class Y_ProbeContinuous
        : Eclr.DcgNonGeneric
    {
        [VAR_IN_OUT("ANY")]
        public System.Iec61131Lib.Any Axis;

        [VAR_IN_OUT("ANY")]
        public System.Iec61131Lib.Any Buffer;

        [VAR_IN_OUT("ANY")]
        public System.Iec61131Lib.Any Pattern;

        [VAR_INPUT("BOOL")]
        public bool Enable;

        [VAR_OUTPUT("BOOL")]
        public bool Valid;

        [VAR_OUTPUT("BOOL")]
        public bool Done;

        [VAR_OUTPUT("BOOL")]
        public bool Busy;

        [VAR_OUTPUT("BOOL")]
        public bool Error;

        [VAR_OUTPUT("UINT")]
        public UInt16 ErrorID;

        public Y_ProbeContinuous() { }
        ~Y_ProbeContinuous()
        {
        }

        [Eclr.Managed]
        public void __Init() { }
        public void __Process() { }

        #region Abstract methods
        public override void Change(Object o) { }
        public override void Epilog(Object o) { }
        /// <summary>
        /// Prolog always returns true, and the other overrides and __Process have empty bodies.
        /// </summary>
        public override Boolean Prolog(Object o) { return true; }
        #endregion
    }
}
