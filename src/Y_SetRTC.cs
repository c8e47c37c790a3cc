/*
 * Declares a native function block that takes its clock value by reference through an ANY in/out
 * named DateAndTime, is started by Execute, and reports Done, Busy, Error and ErrorID. A separate
 * DateAndTime struct lists seven unsigned 16-bit fields, from Year down to Millisecond.
 */
using System;

using System.Iec61131Lib;

namespace com.ixbeza.MotionWorksIEC
{
    /// <summary>
    /// Seven UInt16 fields take 14 bytes under sequential layout. Because every field is unsigned,
    /// no field can hold a negative value.
    /// </summary>
    [Eclr.Native]
    struct DateAndTime
    {
        public UInt16 Year;
        public UInt16 Month;
        public UInt16 Day;
        public UInt16 Hour;
        public UInt16 Minute;
        public UInt16 Second;
        public UInt16 Millisecond;
    }

    [System.Iec61131Lib.FUNCTION_BLOCK]
    [Eclr.Native]
    class Y_SetRTC
        : Eclr.DcgNonGeneric
    {
        /// <summary>
        /// The field's type is Any, not the struct of the same name, so this declaration does not
        /// restrict which variable is passed.
        /// </summary>
        [VAR_IN_OUT("ANY")]
        public System.Iec61131Lib.Any DateAndTime;

        [VAR_INPUT("BOOL")]
        public bool Execute;

        [VAR_OUTPUT("BOOL")]
        public bool Done;

        [VAR_OUTPUT("BOOL")]
        public bool Busy;

        [VAR_OUTPUT("BOOL")]
        public bool Error;

        [VAR_OUTPUT("UINT")]
        public UInt16 ErrorID;

        public Y_SetRTC() { }
        ~Y_SetRTC()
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
