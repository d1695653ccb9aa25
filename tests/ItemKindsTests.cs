/*
 * Checks the item file model on its own, without the window: reading every field, writing the file
 * back byte for byte, the weapon and armor calculations, and the CSV export. Each test reads its
 * own fresh copy of the six-item test file.
 */
using System.IO;
using Xunit;

namespace ItemEditor.Tests
{
    public class ItemKindsTests
    {
        [Fact]
        public void OpenReadsEveryItemWithMeshesAndTriggers()
        {
            ItemKinds ik = new ItemKinds(Helpers.WriteItemKinds());
            Assert.Equal("itemsfile version 2", ik.version);
            Assert.Equal(6, ik.items.Count);
            Item bread = ik.items[2];
            // The three names are the id, the display name and the plural, read from the start of
            // the item's line.
            Assert.Equal(new[] { "itm_bread", "Bread", "Bread" }, bread.name);
            Assert.Equal(2, bread.animation.Count);
            Assert.Equal("bread_b", bread.animation[1].name);
            // The file stores this mesh number as 1152921504606846976, which is
            // 0x1000000000000000.
            Assert.Equal(0x1000000000000000uL, bread.animation[1].number);
            Assert.Equal(65547uL, bread.flags.flags);
            Assert.Equal(3.0f, bread.weight);
            Assert.Equal(50u, bread.maxAmmo);
            Assert.Equal(new[] { "0.0 0 1 2 3" }, bread.triggers);
            // The sword's swing damage has no type value added, so it reads back as the plain 27.
            Assert.Equal(27u, ik.items[0].swingDamage);
        }

        [Fact]
        public void SaveWritesTheFileBackUnchanged()
        {
            string path = Helpers.WriteItemKinds();
            string copy = path + ".saved";
            // Writing unchanged data back must give the same text exactly, spacing and blank lines
            // included.
            new ItemKinds(path).WriteItemKinds(copy);
            Assert.Equal(Helpers.ItemKindsText, File.ReadAllText(copy));
        }

        [Fact]
        public void CalcWeaponAndArmor()
        {
            ItemKinds ik = new ItemKinds(Helpers.WriteItemKinds());
            ik.CalcWeapon(0);
            Item sword = ik.items[0];
            // The expected results are the sword's speed 99, thrust 0, swing 21, cost 148 and
            // difficulty 0.
            Assert.Equal(new uint[] { 99, 0, 21, 148, 0 }, new[] { sword.speed, sword.thrustDamage, sword.swingDamage, sword.cost, sword.difficulty });
            ik.CalcArmor(1);
            Item helmet = ik.items[1];
            Assert.Equal(new uint[] { 31, 0, 0, 478, 5 }, new[] { helmet.headArmor, helmet.bodyArmor, helmet.footArmor, helmet.cost, helmet.difficulty });
        }

        [Fact]
        public void CalcLeavesOtherKindsOfItemAlone()
        {
            ItemKinds ik = new ItemKinds(Helpers.WriteItemKinds());
            ik.CalcWeapon(1);
            ik.CalcArmor(0);
            Assert.Equal(Helpers.ItemKindsText.Split('\n')[2], ik.BuildMainLine(0));
            Assert.Equal(Helpers.ItemKindsText.Split('\n')[5], ik.BuildMainLine(1));
        }

        [Fact]
        public void ExportWritesWeaponsAndArmorsAsCsv()
        {
            string path = Helpers.WriteItemKinds();
            // Run under German settings, the CSV still writes 1.5, not 1,5. A weight of 2.000000
            // is written as 2, and only the sword and helmet of the six items appear.
            Helpers.InCulture("de-DE", () => Assert.Equal("Export Successful!", new ItemKinds(path).Export(path + ".csv")));
            Assert.Equal(new[]
            {
                "#,name,weight,length,speed,head,body,foot,thrust,swing,cost",
                "0,itm_sword,1.5,95,99,0,0,0,0,27,120",
                "1,itm_helmet,2,0,0,30,0,0,0,0,200"
            }, File.ReadAllLines(path + ".csv"));
        }
    }
}
