/*
 * Declares a native function block that takes an axis by reference, an Enable flag, a numeric
 * control mode and position, velocity, acceleration, torque, filter and buffer inputs, and reports
 * Busy, Active, CommandAborted, Error and ErrorID. Every C# method body here is empty.
 */
using System;

using System.Iec61131Lib;

namespace com.ixbeza.MotionWorksIEC
{
    /// <summary>
    /// Members take the implicit values 0 to 3 in declaration order. ControlMode below is a plain
    /// INT, not this enum, so nothing here limits it to that range.
    /// </summary>
    enum Y_ControlMode
    {
        NoControl = 0,
        PositionMode,
        VelocityTLMode,
        TorqueVLMode,
    }

#pragma warning disable 626

    [System.Iec61131Lib.FUNCTION_BLOCK]
    [Eclr.Native]
    class Y_DirectControl
        : Eclr.DcgNonGeneric
    {
        /// <summary>
        /// As an IEC 61131-3 in/out variable, the block refers to the caller's axis variable itself
        /// rather than to a copy.
        /// </summary>
        [VAR_IN_OUT("ANY")]
        public System.Iec61131Lib.Any Axis;
    
        [VAR_INPUT("BOOL")]
        public bool Enable;
    
        [VAR_INPUT("INT")]
        public Int16 ControlMode;
    
        [VAR_INPUT("LREAL")]
        public double Position;
    
        [VAR_INPUT("LREAL")]
        public double Velocity;
    
        [VAR_INPUT("LREAL")]
        public double Acceleration;
    
        [VAR_INPUT("LREAL")]
        public double Torque;
    
        [VAR_INPUT("LREAL")]
        public double FilterTimeConstant;
    
        [VAR_INPUT("INT")]
        public Int16 BufferMode;
    
        [VAR_OUTPUT("BOOL")]
        public bool Busy;
    
        [VAR_OUTPUT("BOOL")]
        public bool Active;
    
        [VAR_OUTPUT("BOOL")]
        public bool CommandAborted;
    
        [VAR_OUTPUT("BOOL")]
        public bool Error;
    
        [VAR_OUTPUT("UINT")]
        public UInt16 ErrorID;
    
        public Y_DirectControl() { }
        ~Y_DirectControl()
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
