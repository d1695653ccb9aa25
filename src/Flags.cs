/*
 * Holds an item's flag word as a 64-bit value and reads or writes named parts of it. The low byte
 * is one field holding a single type number, and bits 256 to 3840 form a second field holding a
 * single attachment number. Every other name is an independent bit. GetFlag and SetFlag pick among
 * these three rules from the first two underscore parts of the name, and the int overloads first
 * turn a position into a name.
 */
using System;
using System.Globalization;
using System.Text;

namespace ItemEditor
{
    public class Flags
    {
        public ulong flags = 0;
        /// <summary>
        /// Type values are plain numbers, not bits, so they share bits (3 contains 1 and 2);
        /// itp_attach_armature equals the whole attachment mask 3840.
        /// </summary>
        public enum FlagNames : ulong
        {
            itp_type_horse = 1,
            itp_type_one_handed_wpn = 2,
            itp_type_two_handed_wpn = 3,
            itp_type_polearm = 4,
            itp_type_arrows = 5,
            itp_type_bolts = 6,
            itp_type_shield = 7,
            itp_type_bow = 8,
            itp_type_crossbow = 9,
            itp_type_thrown = 10,
            itp_type_goods = 11,
            itp_type_head_armor = 12,
            itp_type_body_armor = 13,
            itp_type_foot_armor = 14,
            itp_type_hand_armor = 15,
            itp_type_pistol = 16,
            itp_type_musket = 17,
            itp_type_bullets = 18,
            itp_type_animal = 19,
            itp_attach_left_item = 256,
            itp_attach_left_hand = 512,
            itp_attach_forearm = 768,
            itp_attach_armature = 3840,
            itp_unique = 4096,
            itp_melee = 8192,
            itp_no_parry = 16384,
            itp_spear = 32768,
            itp_merchandise = 65536,
            itp_food = 524288,
            itp_two_handed = 2097152,
            itp_primary = 4194304,
            itp_secondary = 8388608,
            itp_covers_legs_or_doesnt_cover_hair = 16777216,
            itp_consumable = 33554432,
            itp_bonus_against_shield = 67108864,
            itp_penalty_with_shield = 134217728,
            itp_cant_use_on_horseback = 268435456,
            itp_civilian = 536870912,
            itp_fit_to_head = 1073741824,
            itp_covers_head = 2147483648
        }
        /// <summary>
        /// A fixed en-US culture makes the comma a thousands separator and the period a decimal
        /// point on any machine; as a field initializer it is set before a constructor body uses
        /// it.
        /// </summary>
        private CultureInfo MyCultureInfo = new CultureInfo("en-US");

        public Flags(ulong flags)
        {
            this.flags = flags;
        }

        public Flags(string flags)
        {
            // "1,024" parses; a sign or surrounding white space makes Parse throw.
            this.flags = ulong.Parse(flags, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, 
                MyCultureInfo);
        }

        private string GetPrefix(FlagNames flagName)
        {
            // Keeps at most two parts, each followed by an underscore: "itp_type_horse" gives
            // "itp_type_", while "itp_unique" gives "itp_unique_", which matches neither special
            // prefix.
            string[] workingString = flagName.ToString().Split('_');
            StringBuilder prefixString = new StringBuilder();
            for (int i = 0; i <= workingString.GetUpperBound(0) && i < 2; i++)
                prefixString.Append(workingString[i] + '_');
            return prefixString.ToString();
        }

        /// <summary>
        /// Enum.GetValues lists members in ascending order of value, so positions 0 to 18 are the
        /// types and position 19 is itp_attach_left_item.
        /// </summary>
        private FlagNames ConvertIntFlag(int index)
        {
            int prospectiveIndex = 0;
            foreach (var flag in Enum.GetValues(typeof(FlagNames)))
            {
                if (prospectiveIndex == index) 
                    return (FlagNames)flag;
                prospectiveIndex++;
            }
            // An out-of-range position yields 0, which GetFlag reports as set and SetFlag then
            // leaves unchanged.
            return 0;
        }

        public bool GetFlag(int index)
        {
            return GetFlag(ConvertIntFlag(index));
        }

        public bool GetFlag(FlagNames flagName)
        {
            // All bits of the name must be present. A type or attachment name must also equal its
            // whole field: with type 3 stored, asking for type 2 passes here but 3 != 2.
            if ((flags & (ulong)flagName) == (ulong)flagName)
            {
                string prefixString = GetPrefix(flagName);
                if (prefixString == "itp_type_")
                {
                    if ((255uL & flags) == (ulong)flagName)
                        return true;
                    else
                        return false;
                }
                else if (prefixString == "itp_attach_")
                {
                    // With 768 stored, asking for 256 passes the bit test, but 768 != 256 returns
                    // false.
                    if ((3840uL & flags) == (ulong)flagName)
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

        public void SetFlag(int index, bool set)
        {
            SetFlag(ConvertIntFlag(index), set);
        }

        /// <summary>
        /// For a type or attachment name, XORing the field with its own bits zeroes it, then XORing
        /// the value writes it. Passing false leaves that field empty, whatever it held. Other
        /// names are flipped only when their state differs from set.
        /// </summary>
        public void SetFlag(FlagNames flagName, bool set)
        {
            string prefixString = GetPrefix(flagName);
            if (prefixString == "itp_type_")
            {
                // Clear existing types
                flags ^= flags & 255uL;
                // Set flag if needed
                if (set) flags ^= (ulong)flagName;
            }
            else if (prefixString == "itp_attach_")
            {
                // Clear existing attachments
                flags ^= flags & 3840uL;
                // Set flag if needed
                if (set) flags ^= (ulong)flagName;
            }
            else
            {
                // If the flag doesn't match the set value, give it the set value
                if (GetFlag(flagName) != set)
                    flags ^= (ulong)flagName;
            }
        }
    }
}
