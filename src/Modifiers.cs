/*
 * Holds an item's modifier set as a 64-bit value with one independent bit per modifier. Each of
 * the 64 names is a single bit, so reading a name tests one bit, and setting it flips that bit
 * only when its state differs. The int overloads first turn a position into a name, so position i
 * addresses the bit with value 2 to the power i.
 */
using System;
using System.Globalization;

namespace ItemEditor
{
    public class Modifiers
    {
        public ulong modifiers;
        /// <summary>
        /// Each member's name spells its value in hexadecimal, from 1 up to 9223372036854775808;
        /// the top value fits in ulong but not in long.
        /// </summary>
        public enum ModifierNames : ulong
        {
            imodbit_0x0000000000000001 = 1,
            imodbit_0x0000000000000002 = 2,
            imodbit_0x0000000000000004 = 4,
            imodbit_0x0000000000000008 = 8,
            imodbit_0x0000000000000010 = 16,
            imodbit_0x0000000000000020 = 32,
            imodbit_0x0000000000000040 = 64,
            imodbit_0x0000000000000080 = 128,
            imodbit_0x0000000000000100 = 256,
            imodbit_0x0000000000000200 = 512,
            imodbit_0x0000000000000400 = 1024,
            imodbit_0x0000000000000800 = 2048,
            imodbit_0x0000000000001000 = 4096,
            imodbit_0x0000000000002000 = 8192,
            imodbit_0x0000000000004000 = 16384,
            imodbit_0x0000000000008000 = 32768,
            imodbit_0x0000000000010000 = 65536,
            imodbit_0x0000000000020000 = 131072,
            imodbit_0x0000000000040000 = 262144,
            imodbit_0x0000000000080000 = 524288,
            imodbit_0x0000000000100000 = 1048576,
            imodbit_0x0000000000200000 = 2097152,
            imodbit_0x0000000000400000 = 4194304,
            imodbit_0x0000000000800000 = 8388608,
            imodbit_0x0000000001000000 = 16777216,
            imodbit_0x0000000002000000 = 33554432,
            imodbit_0x0000000004000000 = 67108864,
            imodbit_0x0000000008000000 = 134217728,
            imodbit_0x0000000010000000 = 268435456,
            imodbit_0x0000000020000000 = 536870912,
            imodbit_0x0000000040000000 = 1073741824,
            imodbit_0x0000000080000000 = 2147483648,
            imodbit_0x0000000100000000 = 4294967296,
            imodbit_0x0000000200000000 = 8589934592,
            imodbit_0x0000000400000000 = 17179869184,
            imodbit_0x0000000800000000 = 34359738368,
            imodbit_0x0000001000000000 = 68719476736,
            imodbit_0x0000002000000000 = 137438953472,
            imodbit_0x0000004000000000 = 274877906944,
            imodbit_0x0000008000000000 = 549755813888,
            imodbit_0x0000010000000000 = 1099511627776,
            imodbit_0x0000020000000000 = 2199023255552,
            imodbit_0x0000040000000000 = 4398046511104,
            imodbit_0x0000080000000000 = 8796093022208,
            imodbit_0x0000100000000000 = 17592186044416,
            imodbit_0x0000200000000000 = 35184372088832,
            imodbit_0x0000400000000000 = 70368744177664,
            imodbit_0x0000800000000000 = 140737488355328,
            imodbit_0x0001000000000000 = 281474976710656,
            imodbit_0x0002000000000000 = 562949953421312,
            imodbit_0x0004000000000000 = 1125899906842624,
            imodbit_0x0008000000000000 = 2251799813685248,
            imodbit_0x0010000000000000 = 4503599627370496,
            imodbit_0x0020000000000000 = 9007199254740992,
            imodbit_0x0040000000000000 = 18014398509481984,
            imodbit_0x0080000000000000 = 36028797018963968,
            imodbit_0x0100000000000000 = 72057594037927936,
            imodbit_0x0200000000000000 = 144115188075855872,
            imodbit_0x0400000000000000 = 288230376151711744,
            imodbit_0x0800000000000000 = 576460752303423488,
            imodbit_0x1000000000000000 = 1152921504606846976,
            imodbit_0x2000000000000000 = 2305843009213693952,
            imodbit_0x4000000000000000 = 4611686018427387904,
            imodbit_0x8000000000000000 = 9223372036854775808
        }
        /// <summary>
        /// Fixed en-US separators on any machine, set before a constructor body runs.
        /// </summary>
        private CultureInfo MyCultureInfo = new CultureInfo("en-US");

        public Modifiers(ulong modifiers)
        {
            this.modifiers = modifiers;
        }

        public Modifiers(string modifiers)
        {
            // "1,099,511,627,776" is accepted; a sign or surrounding white space throws.
            this.modifiers = ulong.Parse(modifiers, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, 
                MyCultureInfo);
        }

        /// <summary>
        /// Enum.GetValues orders by unsigned value, so position 5 gives 32, and position 63 gives
        /// the top bit instead of it sorting first as a negative number.
        /// </summary>
        private ModifierNames ConvertIntModifier(int index)
        {
            int prospectiveIndex = 0;
            foreach (var modifier in Enum.GetValues(typeof(ModifierNames)))
            {
                if (prospectiveIndex == index)
                    return (ModifierNames)modifier;
                prospectiveIndex++;
            }
            // Positions below 0 or above 63 yield 0; GetModifier(0) is true because masking with 0
            // gives 0, and SetModifier then changes nothing.
            return 0;
        }

        public bool GetModifier(int index)
        {
            return GetModifier(ConvertIntModifier(index));
        }

        public bool GetModifier(ModifierNames modifierName)
        {
            // With modifiers 40 (bits 8 and 32), asking for 32 gives 40 & 32 = 32, so true; asking
            // for 16 gives 0, so false.
            if ((modifiers & (ulong)modifierName) == (ulong)modifierName)
                return true;
            else
                return false;
        }

        public void SetModifier(int index, bool set)
        {
            SetModifier(ConvertIntModifier(index), set);
        }

        /// <summary>
        /// Setting true on a set bit, or false on a clear one, leaves the value unchanged;
        /// otherwise XOR flips just that bit, so 40 with 32 cleared becomes 8.
        /// </summary>
        public void SetModifier(ModifierNames modifierName, bool set)
        {
            // Set flag if it differs from existing flags
            if (GetModifier(modifierName) != set) modifiers ^= (ulong)modifierName;
        }
    }
}
