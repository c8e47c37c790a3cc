/*
 * Checks the data types' layout, which the controller's runtime relies on.
 */
using System;
using System.Runtime.InteropServices;
using com.ixbeza.MotionWorksIEC;
using Xunit;

namespace NativeBlocks.Tests
{
    public class LayoutTests
    {
        /// <summary>
        /// Sizes, offsets and enum numbers are pinned to fixed values, so any change to a struct's
        /// fields, their order or their packing fails here.
        /// </summary>
        [Fact]
        public void DataTypesKeepTheirLayoutAndValues()
        {
            Type latch = typeof(ContinuousLatchRecord);
            Assert.Equal(24, Marshal.SizeOf(latch));
            // The first two fields start 8 bytes apart and the four after them 2 bytes apart,
            // within 24 bytes in all.
            Assert.Equal(new[] { 0, 8, 16, 18, 20, 22 }, new[]
            {
                Marshal.OffsetOf(latch, "ValueCyclic").ToInt32(),
                Marshal.OffsetOf(latch, "ValueNonCyclic").ToInt32(),
                Marshal.OffsetOf(latch, "InputID").ToInt32(),
                Marshal.OffsetOf(latch, "PatternIndex").ToInt32(),
                Marshal.OffsetOf(latch, "PatternCount").ToInt32(),
                Marshal.OffsetOf(latch, "Reserved").ToInt32(),
            });

            Type pair = typeof(NumberValuePair);
            Assert.Equal(16, Marshal.SizeOf(pair));
            Assert.Equal(new[] { 0, 4, 8 }, new[]
            {
                Marshal.OffsetOf(pair, "number").ToInt32(),
                Marshal.OffsetOf(pair, "reserved").ToInt32(),
                Marshal.OffsetOf(pair, "value").ToInt32(),
            });

            // Only the total size of DateAndTime is pinned, not its field offsets.
            Assert.Equal(14, Marshal.SizeOf(typeof(DateAndTime)));

            // These numbers must match what Program prints for Y_ControlMode in its listing.
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[]
            {
                (int)Y_ControlMode.NoControl,
                (int)Y_ControlMode.PositionMode,
                (int)Y_ControlMode.VelocityTLMode,
                (int)Y_ControlMode.TorqueVLMode,
            });
        }
    }
}
