/*
 * Checks the bit rules of the flag, capability and modifier words directly, without the window or
 * a file. Some flag and capability groups hold one choice each, so setting one member replaces the
 * other. Clearing a value that is not set leaves the word unchanged.
 */
using Xunit;

namespace ItemEditor.Tests
{
    public class RuleTests
    {
        [Fact]
        public void FlagTypesAndAttachmentsHoldOneChoiceEach()
        {
            Flags flags = new Flags((ulong)(Flags.FlagNames.itp_type_two_handed_wpn | Flags.FlagNames.itp_attach_armature | Flags.FlagNames.itp_melee));
            // Within the type and attachment groups, only the stored choice reads as set, so
            // another value in the same group reads false.
            Assert.False(flags.GetFlag(Flags.FlagNames.itp_type_one_handed_wpn));
            Assert.False(flags.GetFlag(Flags.FlagNames.itp_attach_left_item));
            Assert.True(flags.GetFlag(Flags.FlagNames.itp_attach_armature));

            flags.SetFlag(Flags.FlagNames.itp_type_shield, true);
            flags.SetFlag(Flags.FlagNames.itp_attach_forearm, true);
            // Shield replaced the two-handed type and forearm replaced armature, while melee
            // stayed. This gives 7 | 768 | 8192.
            Assert.Equal((ulong)(7 | 768 | 8192), flags.flags);

            flags.SetFlag(Flags.FlagNames.itp_type_shield, false);
            flags.SetFlag(Flags.FlagNames.itp_melee, false);
            flags.SetFlag(Flags.FlagNames.itp_melee, false);
            // Clearing shield removes 7 and clearing melee removes 8192, leaving forearm's 768.
            // Clearing melee a second time changes nothing.
            Assert.Equal(768uL, flags.flags);
        }

        [Fact]
        public void ShootThrowCarryAndReloadCapabilitiesHoldOneChoiceEach()
        {
            Capabilities caps = new Capabilities((ulong)Capabilities.CapabilityNames.itcf_throw_axe | 1);
            Assert.False(caps.GetCapability(Capabilities.CapabilityNames.itcf_throw_stone));
            Assert.True(caps.GetCapability(Capabilities.CapabilityNames.itcf_throw_axe));

            caps.SetCapability(Capabilities.CapabilityNames.itcf_shoot_musket, true);
            caps.SetCapability(Capabilities.CapabilityNames.itcf_carry_katana, true);
            caps.SetCapability(Capabilities.CapabilityNames.itcf_carry_spear, true);
            caps.SetCapability(Capabilities.CapabilityNames.itcf_reload_pistol, true);
            caps.SetCapability(Capabilities.CapabilityNames.itcf_reload_musket, true);
            // Musket replaced throw axe. Carrying a spear replaced the katana, giving the single
            // value 6174015488. Reloading a musket replaced the pistol.
            Assert.Equal(1 + 524288 + 6174015488 + 549755813888, (long)caps.capabilities);

            caps.SetCapability(Capabilities.CapabilityNames.itcf_carry_spear, false);
            caps.SetCapability(Capabilities.CapabilityNames.itcf_thrust_onehanded, false);
            // Clearing the spear removes the whole carry value, and clearing thrust onehanded
            // removes the 1.
            Assert.Equal(524288 + 549755813888, (long)caps.capabilities);
        }

        [Fact]
        public void ModifiersSetAndClearSingleBits()
        {
            Modifiers mods = new Modifiers("5");
            mods.SetModifier(1, true);
            mods.SetModifier(0, false);
            mods.SetModifier(0, false);
            // "5" is parsed as 5. Setting bit 1 gives 7, and clearing bit 0 gives 6. Clearing bit
            // 0 again leaves 6, and the 4 bit is still set.
            Assert.Equal(6uL, mods.modifiers);
            Assert.True(mods.GetModifier(Modifiers.ModifierNames.imodbit_0x0000000000000004));
        }
    }
}
