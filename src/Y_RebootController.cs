/*
 * Declares a native function block with a single BOOL Execute input and Done, Busy, Error and
 * ErrorID outputs. Unlike the other blocks, it has no axis or other in/out parameter, and all of
 * its method bodies are empty.
 */
using System;

using System.Iec61131Lib;

namespace com.ixbeza.MotionWorksIEC
{
    [System.Iec61131Lib.FUNCTION_BLOCK]
    [Eclr.Native]
    class Y_RebootController
        : Eclr.DcgNonGeneric
    {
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

        public Y_RebootController() { }
        ~Y_RebootController()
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
