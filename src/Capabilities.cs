/*
 * Stores an item's capability flags as one 64-bit word and reads or writes single flags, either by
 * enum member or by position. Most flags are independent bits. The shoot/throw, carry and reload
 * names act as exclusive groups: their values share the bits covered by a mask member, so reading
 * compares the whole masked field and writing clears the group first. GetPrefix picks the group
 * from the member's name, and the int overloads turn a position into a member through
 * ConvertIntCapability before delegating.
 */
using System;
using System.Globalization;
using System.Text;

namespace ItemEditor
{
    public class Capabilities
    {
        /// <summary>
        /// Raw flag word, public so callers can read or store it directly; every method reads and
        /// changes it in place.
        /// </summary>
        public ulong capabilities = 0;
        /// <summary>
        /// Members are not all single bits: group members can combine bits (for example 196608 is
        /// 65536 | 131072), and the mask members cover all the bits of their group.
        /// </summary>
        public enum CapabilityNames : ulong
        {
            itcf_thrust_onehanded = 1,
            itcf_overswing_onehanded = 2,
            itcf_slashright_onehanded = 4,
            itcf_slashleft_onehanded = 8,
            itcf_thrust_twohanded = 16,
            itcf_overswing_twohanded = 32,
            itcf_slashright_twohanded = 64,
            itcf_slashleft_twohanded = 128,
            itcf_thrust_polearm = 256,
            itcf_overswing_polearm = 512,
            itcf_slashright_polearm = 1024,
            itcf_slashleft_polearm = 2048,
            itcf_shoot_bow = 4096,
            itcf_shoot_javelin = 8192,
            itcf_shoot_crossbow = 16384,
            itcf_throw_stone = 65536,
            itcf_throw_knife = 131072,
            itcf_throw_axe = 196608,
            itcf_throw_javelin = 262144,
            itcf_shoot_pistol = 458752,
            itcf_shoot_musket = 524288,
            itcf_shoot_mask = 1044480,
            itcf_horseback_thrust_onehanded = 1048576,
            itcf_horseback_overswing_right_onehanded = 2097152,
            itcf_horseback_overswing_left_onehanded = 4194304,
            itcf_horseback_slashright_onehanded = 8388608,
            itcf_horseback_slashleft_onehanded = 16777216,
            itcf_thrust_onehanded_lance = 67108864,
            itcf_thrust_onehanded_lance_horseback = 134217728,
            itcf_carry_mask = 34091302912,
            itcf_carry_sword_left_hip = 268435456,
            itcf_carry_axe_left_hip = 536870912,
            itcf_carry_dagger_front_left = 805306368,
            itcf_carry_dagger_front_right = 1073741824,
            itcf_carry_quiver_front_right = 1342177280,
            itcf_carry_quiver_back_right = 1610612736,
            itcf_carry_quiver_right_vertical = 1879048192,
            itcf_carry_quiver_back = 2147483648,
            itcf_carry_revolver_right = 2415919104,
            itcf_carry_pistol_front_left = 2684354560,
            itcf_carry_bowcase_left = 2952790016,
            itcf_carry_axe_back = 4294967296,
            itcf_carry_sword_back = 4563402752,
            itcf_carry_kite_shield = 4831838208,
            itcf_carry_round_shield = 5100273664,
            itcf_carry_buckler_left = 5368709120,
            itcf_carry_crossbow_back = 5637144576,
            itcf_carry_bow_back = 5905580032,
            itcf_carry_spear = 6174015488,
            itcf_carry_katana = 8858370048,
            itcf_carry_wakizashi = 9126805504,
            itcf_show_holster_when_drawn = 34359738368,
            itcf_reload_pistol = 481036337152,
            itcf_reload_musket = 549755813888,
            itcf_reload_mask = 1030792151040,
            itcf_parry_forward_onehanded = 1099511627776,
            itcf_parry_up_onehanded = 2199023255552,
            itcf_parry_right_onehanded = 4398046511104,
            itcf_parry_left_onehanded = 8796093022208,
            itcf_parry_forward_twohanded = 17592186044416,
            itcf_parry_up_twohanded = 35184372088832,
            itcf_parry_right_twohanded = 70368744177664,
            itcf_parry_left_twohanded = 140737488355328,
            itcf_parry_forward_polearm = 281474976710656,
            itcf_parry_up_polearm = 562949953421312,
            itcf_parry_right_polearm = 1125899906842624,
            itcf_parry_left_polearm = 2251799813685248,
            itcf_force_64_bits = 9223372036854775808
        }
        /// <summary>
        /// Field initializers run before constructor bodies, so this culture is ready when the
        /// string constructor parses.
        /// </summary>
        private CultureInfo MyCultureInfo = new CultureInfo("en-US");

        public Capabilities(ulong capabilities)
        {
            this.capabilities = capabilities;
        }

        public Capabilities(string capabilities)
        {
            // Accepts en-US thousands separators and a decimal point, so "1,024" gives 1024; a
            // non-zero fractional part, a sign or empty text makes the parse throw.
            this.capabilities = ulong.Parse(capabilities, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, 
                MyCultureInfo);
        }

        /// <summary>
        /// Joins the first two underscore-separated parts, each followed by '_': itcf_shoot_bow
        /// gives "itcf_shoot_" and itcf_force_64_bits gives "itcf_force_". A name with no
        /// underscore yields that one part plus a trailing underscore.
        /// </summary>
        private string GetPrefix(CapabilityNames capabilityName)
        {
            string[] workingString = capabilityName.ToString().Split('_');
            StringBuilder prefixString = new StringBuilder();
            for (int i = 0; i <= workingString.GetUpperBound(0) && i < 2; i++)
                prefixString.Append(workingString[i] + '_');
            return prefixString.ToString();
        }

        /// <summary>
        /// Counts through Enum.GetValues, which orders members by value rather than by declaration.
        /// Index 0 is therefore itcf_thrust_onehanded, and the mask members fall among the others
        /// by size. An index past the last member returns 0.
        /// </summary>
        private CapabilityNames ConvertIntCapability(int index)
        {
            int prospectiveIndex = 0;
            foreach (var flag in Enum.GetValues(typeof(CapabilityNames)))
            {
                if (prospectiveIndex == index)
                    return (CapabilityNames)flag;
                prospectiveIndex++;
            }
            return 0;
        }

        public bool GetCapability(int index)
        {
            return GetCapability(ConvertIntCapability(index));
        }

        public bool GetCapability(CapabilityNames capabilityName)
        {
            // First every bit of the member must be present; for grouped members the group's
            // masked field must then equal the member exactly.
            if ((capabilities & (ulong)capabilityName) == (ulong)capabilityName)
            {
                string prefixString = GetPrefix(capabilityName);
                if (prefixString == "itcf_shoot_" || prefixString == "itcf_throw_")
                {
                    // With itcf_shoot_bow (4096) and itcf_shoot_javelin (8192) both set, the
                    // masked field is 12288, so neither reads as true. Likewise itcf_throw_stone
                    // reads false when itcf_throw_axe is set, because 196608 contains 65536 but
                    // does not equal it.
                    if (((ulong)CapabilityNames.itcf_shoot_mask & capabilities) == (ulong)capabilityName)
                        return true;
                    else
                        return false;
                }
                else if (prefixString == "itcf_carry_")
                {
                    if (((ulong)CapabilityNames.itcf_carry_mask & capabilities) == (ulong)capabilityName)
                        return true;
                    else
                        return false;
                }
                else if (prefixString == "itcf_reload_")
                {
                    if (((ulong)CapabilityNames.itcf_reload_mask & capabilities) == (ulong)capabilityName)
                        return true;
                    else
                        return false;
                }
                else
                    return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The position follows the same value ordering as ConvertIntCapability, so it names the
        /// same member as GetCapability(int) for the same index.
        /// </summary>
        public void SetCapability(int index, bool set)
        {
            SetCapability(ConvertIntCapability(index), set);
        }

        /// <summary>
        /// For grouped members the whole group is cleared before the new value is written, so
        /// setting one member replaces any other, and passing false leaves the group empty even if
        /// a different member was selected. Ungrouped flags are toggled only when their current
        /// reading differs from set, so a repeated call leaves the word unchanged.
        /// </summary>
        public void SetCapability(CapabilityNames capabilityName, bool set)
        {
            string prefixString = GetPrefix(capabilityName);
            // x ^= x & mask zeroes exactly the mask bits and keeps the rest; the XOR that follows
            // then adds the member's bits into the now-empty field.
            if (prefixString == "itcf_shoot_" || prefixString == "itcf_throw_")
            {
                // Clear existing shoot and throw capabilities
                capabilities ^= capabilities & (ulong)CapabilityNames.itcf_shoot_mask;
                // Set flag if needed
                if (set) capabilities ^= (ulong)capabilityName;
            }
            else if (prefixString == "itcf_carry_")
            {
                // Clear existing carry positions
                capabilities ^= capabilities & (ulong)CapabilityNames.itcf_carry_mask;
                // Set flag if needed
                if (set) capabilities ^= (ulong)capabilityName;
            }
            else if (prefixString == "itcf_reload_")
            {
                // Clear existing reload capabilities
                capabilities ^= capabilities & (ulong)CapabilityNames.itcf_reload_mask;
                // Set flag if needed
                if (set) capabilities ^= (ulong)capabilityName;
            }
            else
            {
                // If the flag doesn't match the set value, give it the set value
                if (GetCapability(capabilityName) != set)
                    capabilities ^= (ulong)capabilityName;
            }
        }
    }
}
