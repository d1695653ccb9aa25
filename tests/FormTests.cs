/*
 * Drives the editor window through its private fields and event handlers by reflection, as a user
 * would through the controls. Most tests open a fresh temporary copy of the six-item test file, so
 * no test sees another's changes. Modal dialogs, message boxes and the About box are answered by
 * timer-based helpers that act while the handler waits in its modal loop. Each test then checks
 * the controls, the ItemKinds held in the form's "ik" field, or the file written to disk.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ItemEditor.Tests.Helpers;

namespace ItemEditor.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartShowsTheWindowWithOnlyFileAndHelpUsable()
        {
            bool[] enabled = null;
            RunProgram(form =>
            {
                // The array holds six menu states, then the item list's state, then the window's
                // visibility, in the order compared below.
                enabled = new[] { "menFile", "menHelp", "menEdit", "menAdvanced", "menSave_File", "menSave_As" }
                    .Select(m => Get<ToolStripMenuItem>(form, m).Enabled)
                    .Concat(new[] { Get<ComboBox>(form, "cbItems").Enabled, form.Visible }).ToArray();
                // Closing the main window ends Application.Run, so RunProgram can return; without
                // this the test would never finish.
                form.Close();
            });
            Assert.Equal(new[] { true, true, false, false, false, false, false, true }, enabled);
        }

        [Fact]
        public void LanguageFileGivesEveryText()
        {
            // The first form is built in the test run's own folder, where English.txt is read
            // from.
            using (Form1 form = OpenForm(null))
            {
                // Lines starting with '*' are skipped; every other line is one key=value text, and
                // there must be exactly 237 of them.
                string[] lines = File.ReadAllLines("English.txt").Where(l => !l.StartsWith("*")).ToArray();
                Assert.Equal(237, lines.Length);
                foreach (string line in lines)
                {
                    // The split is at the first '=' only, so a value may itself contain '='.
                    string[] keyValue = line.Split(new[] { '=' }, 2);
                    // Each key names a private field lang_<key> that must hold that line's value
                    // exactly.
                    Assert.Equal(keyValue[1], Get<string>(form, "lang_" + keyValue[0]));
                }
                Assert.Equal("Damage must be between 0 and 255.", Get<string>(form, "lang_Damage_must_be_between_0_and_255"));
                Assert.Equal("Open File", Get<ToolStripMenuItem>(form, "menOpen_File").Text);
                Assert.Equal("Display Name 1", Get<Label>(form, "lblDisplay_Name_1").Text);
                Assert.Equal("type horse", Get<CheckedListBox>(form, "clbFlags").Items[0]);
                Assert.Equal("thrust onehanded", Get<CheckedListBox>(form, "clbCapabilities").Items[0]);
                // The last modifier box is named by the hex value of its bit, 1 shifted left 63
                // times.
                Assert.Equal("0x8000000000000000", Get<CheckedListBox>(form, "clbModifiers").Items[63]);
                Assert.Equal(new object[] { "Blunt", "Pierce", "Cut" }, Get<ComboBox>(form, "cbSwingType").Items.Cast<object>());
                Assert.Equal(new object[] { "None", "ixmesh_inventory", "ixmesh_flying_ammo", "ixmesh_carry" },
                    Get<DataGridViewComboBoxColumn>(form, "Column2").Items.Cast<object>());
            }

            string folder = Environment.CurrentDirectory;
            // The working folder is switched to a fresh temp folder with no English.txt, so the
            // form uses its built-in texts. Labels and damage types come out the same, but the
            // mesh kinds show spaces where the file has underscores.
            Environment.CurrentDirectory = Path.GetDirectoryName(WriteItemKinds());
            try
            {
                using (Form1 form = OpenForm(null))
                {
                    Assert.Equal("Display Name 1", Get<Label>(form, "lblDisplay_Name_1").Text);
                    Assert.Equal(new object[] { "Blunt", "Pierce", "Cut" }, Get<ComboBox>(form, "cbThrustType").Items.Cast<object>());
                    Assert.Equal(new object[] { "None", "ixmesh inventory", "ixmesh flying ammo", "ixmesh carry" },
                        Get<DataGridViewComboBoxColumn>(form, "Column2").Items.Cast<object>());
                }
            }
            finally
            {
                // The current directory is shared by the whole process, so it is put back even if
                // an assertion fails.
                Environment.CurrentDirectory = folder;
            }
        }

        [Fact]
        public void OpenListsTheItemsShowsTheFirstAndEnablesTheMenus()
        {
            using (Form1 form = OpenForm(null))
            {
                // The path is typed into the open dialog and accepted while the handler is still
                // waiting on it.
                AnswerFileDialog(WriteItemKinds(), () => Call(form, "openFileToolStripMenuItem_Click", form, EventArgs.Empty));
                ComboBox items = Get<ComboBox>(form, "cbItems");
                Assert.Equal(6, items.Items.Count);
                // Each list entry is "index display name (id)"; here index 2 holds itm_bread.
                Assert.Equal("2 Bread (itm_bread)", items.Items[2]);
                Assert.Equal(0, items.SelectedIndex);
                Assert.True(items.Enabled);
                Assert.Equal("itm_sword", Get<TextBox>(form, "txtName0").Text);
                // The sword's swing damage in the file is a plain 27. Blunt adds 512 and Pierce
                // adds 256 (see the damage test), so a value with neither shows as Cut.
                Assert.Equal("Cut", Get<ComboBox>(form, "cbSwingType").Text);
                Assert.All(new[] { "menSave_File", "menSave_As", "menEdit", "menAdvanced" }, m => Assert.True(Get<ToolStripMenuItem>(form, m).Enabled));
            }
        }

        [Fact]
        public void BrowseShowsFieldsAndLabelsByType()
        {
            using (Form1 form = OpenForm(WriteItemKinds()))
            {
                Choose(form, 2);
                Assert.Equal("Bread", Get<TextBox>(form, "txtName2").Text);
                // The weight is shown with six decimals, as it is written in the file.
                Assert.Equal("3.000000", Get<TextBox>(form, "txtWeight").Text);
                Assert.Equal("50", Get<TextBox>(form, "txtMaxAmmo").Text);
                // Each trigger line of the item becomes one line of the box.
                Assert.Equal("0.0 0 1 2 3", Get<TextBox>(form, "txtTriggers").Text);
                DataGridView meshes = Get<DataGridView>(form, "dgMeshes");
                // Three rows are bread's two meshes plus the grid's empty row for adding a new
                // one.
                Assert.Equal(3, meshes.RowCount);
                Assert.Equal("bread_b", meshes.Rows[1].Cells[0].Value);
                // Mesh number 1152921504606846976, which is 0x1000000000000000, is shown as the
                // ixmesh_inventory kind.
                Assert.Equal("ixmesh_inventory", meshes.Rows[1].Cells[1].Value);
                Assert.True(Get<CheckedListBox>(form, "clbFlags").GetItemChecked(10));
                // Labels depend on the chosen item's type. For bread, the head armor box is
                // relabelled Popularity and the max ammo box Food Units.
                Assert.Equal("Popularity", Get<Label>(form, "lblHead_Armor").Text);
                Assert.Equal("Food Units", Get<Label>(form, "lblMax_Ammo").Text);

                // Choosing the horse relabels four boxes at once, in the order of the label names
                // below.
                Choose(form, 3);
                Assert.Equal(new[] { "Maneuverability", "Speed", "Charge", "Head Armor" },
                    new[] { "lblSpeed", "lblMissile_Speed", "lblThrust_Damage", "lblHead_Armor" }.Select(l => Get<Label>(form, l).Text));
                Choose(form, 4);
                // After the horse comes the shield. Its foot armor label reads Foot Armor and its
                // body armor label Resistance.
                Assert.Equal("Resistance", Get<Label>(form, "lblBody_Armor").Text);
                Assert.Equal("Foot Armor", Get<Label>(form, "lblFoot_Armor").Text);
                Choose(form, 5);
                // On the bow, the shield's Resistance label is back to Body Armor, so one type's
                // labels do not carry over to the next type.
                Assert.Equal("Accuracy", Get<Label>(form, "lblFoot_Armor").Text);
                Assert.Equal("Body Armor", Get<Label>(form, "lblBody_Armor").Text);
            }
        }

        [Fact]
        public void NamesTurnSpacesToUnderscoresAndRenameTheListEntry()
        {
            using (Form1 form = OpenForm(WriteItemKinds()))
            {
                Get<TextBox>(form, "txtName0").Text = "itm long sword";
                // Validating and then Validated are called in the order WinForms raises them when
                // focus leaves a box.
                Call(form, "txtName0_Validating", form, new CancelEventArgs());
                Call(form, "txtName0_Validated", form, EventArgs.Empty);
                Get<TextBox>(form, "txtName2").Text = "Long Swords";
                Call(form, "txtName2_Validating", form, new CancelEventArgs());
                Call(form, "txtName2_Validated", form, EventArgs.Empty);
                ItemKinds ik = Get<ItemKinds>(form, "ik");
                // Spaces become underscores in both the id (name 0) and the plural name (name 2).
                // The display name is left as it was.
                Assert.Equal(new[] { "itm_long_sword", "Sword", "Long_Swords" }, ik.items[0].name);
                // The list entry is rebuilt right away from the display name and the new id.
                Assert.Equal("0 Sword (itm_long_sword)", Get<ComboBox>(form, "cbItems").Items[0]);
            }
        }

        [Fact]
        public void MeshGridChangesExactlyTheMeshActedOn()
        {
            string path = WriteItemKinds();
            using (Form1 form = OpenForm(path))
            {
                DataGridView grid = Get<DataGridView>(form, "dgMeshes");
                // Runs one cell edit: enter the cell, start editing, change the editing control,
                // then move to the other column of the same row so the edit is committed.
                Action<int, int, Action> edit = (row, column, change) =>
                {
                    grid.CurrentCell = grid.Rows[row].Cells[column];
                    grid.BeginEdit(true);
                    change();
                    grid.CurrentCell = grid.Rows[row].Cells[1 - column];
                };
                // Selects one whole row and sends the Delete key through the grid's protected
                // OnKeyDown. It returns the message box shown, or null if none.
                Func<int, string> deleteRow = row =>
                {
                    grid.ClearSelection();
                    grid.Rows[row].Selected = true;
                    return AnswerMessageBox(() => Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete)));
                };

                // The sword has a single mesh, so deleting it is refused with a message and the
                // grid keeps its two rows.
                Assert.Equal("Delete prohibited: You must have at least one mesh.", deleteRow(0));
                Assert.Equal(2, grid.RowCount);

                Choose(form, 2);
                // The current cell passes through the empty new row (row 2) and back to row 1
                // before any edit is made.
                grid.CurrentCell = grid.Rows[2].Cells[0];
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // Typing into the empty row 2 adds a third mesh to bread. It is saved as bread_c,
                // so the space is turned into an underscore.
                edit(2, 0, () => grid.EditingControl.Text = "bread c");
                grid.CurrentCell = grid.Rows[3].Cells[1];
                // Row 0 is renamed and then given the carry kind. Row 2 gets flying ammo.
                edit(0, 0, () => grid.EditingControl.Text = "bread x");
                edit(0, 1, () => ((ComboBox)grid.EditingControl).SelectedItem = "ixmesh_carry");
                edit(2, 1, () => ((ComboBox)grid.EditingControl).SelectedItem = "ixmesh_flying_ammo");
                // Bread has three meshes here, so deleting row 1 (bread_b) happens without a
                // message. Two meshes plus the new row remain.
                Assert.Null(deleteRow(1));
                Assert.Equal(3, grid.RowCount);
                Call(form, "saveFileToolStripMenuItem_Click", form, EventArgs.Empty);
            }
            ItemKinds ik = new ItemKinds(path);
            // 3458764513820540928 is 0x3000000000000000 (carry) and 2305843009213693952 is
            // 0x2000000000000000 (flying ammo). Each new kind landed on the mesh it was set for.
            Assert.Equal(new[] { "bread_x 3458764513820540928", "bread_c 2305843009213693952" },
                ik.items[2].animation.Select(a => a.name + " " + a.number));
            // The sword's mesh list is untouched by the bread edits.
            Assert.Single(ik.items[0].animation);
        }

        [Fact]
        public void FlagCapabilityAndModifierBoxesSetTheirBits()
        {
            using (Form1 form = OpenForm(WriteItemKinds()))
            {
                // Checking a box writes straight into the item's bit fields, with no save or
                // validation step needed.
                CheckedListBox flags = Get<CheckedListBox>(form, "clbFlags");
                flags.SetItemChecked(6, true);
                flags.SetItemChecked(22, true);
                Get<CheckedListBox>(form, "clbCapabilities").SetItemChecked(14, true);
                Get<CheckedListBox>(form, "clbModifiers").SetItemChecked(1, true);
                Item sword = Get<ItemKinds>(form, "ik").items[0];
                // These are the sword's whole flag and capability values after the clicks; in the
                // file they are 2 and 268435471. Box 1 ends up unchecked after the changes.
                Assert.Equal((ulong)(7 | 3840), sword.flags.flags);
                Assert.False(flags.GetItemChecked(1));
                Assert.Equal(268435471uL | 16384, sword.capabilities.capabilities);
                // Modifier box i is bit 1 << i, so box 1 adds 2 to the file's 1, giving 3.
                Assert.Equal(3uL, sword.modifiers.modifiers);
            }
        }

        [Fact]
        public void CapabilityBoxesAreNamedForTheCapabilityTheySet()
        {
            string path = WriteItemKinds();
            using (Form1 form = OpenForm(path))
            {
                CheckedListBox caps = Get<CheckedListBox>(form, "clbCapabilities");
                // Each box is named by its enum name minus the first five characters, with
                // underscores turned into spaces, in enum order.
                Assert.Equal(Enum.GetValues(typeof(Capabilities.CapabilityNames)).Cast<Capabilities.CapabilityNames>()
                    .Select(c => c.ToString().Substring(5).Replace('_', ' ')), caps.Items.Cast<string>());
                Assert.True(caps.GetItemChecked(caps.Items.IndexOf("carry sword left hip")));
                Assert.False(caps.GetItemChecked(caps.Items.IndexOf("carry mask")));

                caps.SetItemChecked(caps.Items.IndexOf("carry axe left hip"), true);
                Call(form, "saveFileToolStripMenuItem_Click", form, EventArgs.Empty);
            }
            // The file's 268435471 is 268435456 (carry sword left hip) plus 15. Checking carry axe
            // left hip replaces 268435456 with 536870912 and keeps the 15, so the carry choice is
            // one value, not separate bits.
            Assert.Equal(15uL + 536870912, new ItemKinds(path).items[0].capabilities.capabilities);
        }

        [Fact]
        public void NumbersAreStoredAndWrongEntriesRefused()
        {
            using (Form1 form = OpenForm(WriteItemKinds()))
            {
                TextBox cost = Get<TextBox>(form, "txtCost");
                // A thousands separator is accepted: "1,500" passes validation and is stored as
                // 1500.
                cost.Text = "1,500";
                CancelEventArgs valid = new CancelEventArgs();
                Assert.Null(AnswerMessageBox(() => Call(form, "txtCost_Validating", cost, valid)));
                Assert.False(valid.Cancel);
                Call(form, "txtCost_Validated", cost, EventArgs.Empty);
                Assert.Equal(1500u, Get<ItemKinds>(form, "ik").items[0].cost);

                // Under German settings "2.000000" would read as two million. Keeping 2.0 and the
                // same text shows the weight is parsed and formatted without the machine's
                // culture.
                InCulture("de-DE", () =>
                {
                    Choose(form, 1);
                    Call(form, "txtWeight_Validated", form, EventArgs.Empty);
                });
                Assert.Equal(2.0f, Get<ItemKinds>(form, "ik").items[1].weight);
                Assert.Equal("2.000000", Get<TextBox>(form, "txtWeight").Text);

                // All three number boxes refuse -1 with the same message, and setting Cancel keeps
                // focus in the box.
                foreach (string field in new[] { "txtCost", "txtWeight", "txtMaxAmmo" })
                {
                    TextBox box = Get<TextBox>(form, field);
                    box.Text = "-1";
                    CancelEventArgs refused = new CancelEventArgs();
                    Assert.Equal("Invalid Amount: Invalid TextBox must be numeric and greater than or equal to 0.",
                        AnswerMessageBox(() => Call(form, field + "_Validating", box, refused)));
                    Assert.True(refused.Cancel);
                }
            }
        }

        [Fact]
        public void DamageAmountAndTypeMakeOneNumber()
        {
            using (Form1 form = OpenForm(WriteItemKinds()))
            {
                Item sword = Get<ItemKinds>(form, "ik").items[0];
                Get<ComboBox>(form, "cbSwingType").SelectedItem = "Blunt";
                // The type is added above the 0–255 amount: Blunt adds 512 to the sword's 27,
                // giving 539. Pierce adds 256 to 30, giving 286.
                Assert.Equal(512u + 27, sword.swingDamage);
                Get<ComboBox>(form, "cbThrustType").SelectedItem = "Pierce";
                Get<TextBox>(form, "txtThrustDamage").Text = "30";
                Call(form, "txtThrustDamage_Validated", form, EventArgs.Empty);
                Assert.Equal(256u + 30, sword.thrustDamage);

                Get<TextBox>(form, "txtSwingDamage").Text = "256";
                CancelEventArgs refused = new CancelEventArgs();
                // 256 does not fit in the amount's range, so it is refused before it could reach
                // the type's bits.
                Assert.Equal("Invalid Amount: Damage must be between 0 and 255.", AnswerMessageBox(() => Call(form, "txtSwingDamage_Validating", form, refused)));
                Assert.True(refused.Cancel);
            }
        }

        [Fact]
        public void TriggersDropBlankLines()
        {
            using (Form1 form = OpenForm(WriteItemKinds()))
            {
                // Blank lines typed between triggers are dropped when stored, so none ends up in
                // the file.
                Get<TextBox>(form, "txtTriggers").Lines = new[] { "1.0 0 1", "", "2.0 0 2" };
                Call(form, "txtTriggers_Validated", form, EventArgs.Empty);
                Assert.Equal(new[] { "1.0 0 1", "2.0 0 2" }, Get<ItemKinds>(form, "ik").items[0].triggers);
            }
        }

        [Fact]
        public void SaveFileWithAutoSaveKeepsTheOldFileFirst()
        {
            string path = WriteItemKinds();
            using (Form1 form = OpenForm(path))
            {
                // Setting the private autoSave field turns the backup option on without going
                // through the menu.
                Set(form, "autoSave", true);
                Get<ItemKinds>(form, "ik").items[0].cost = 7;
                Call(form, "saveFileToolStripMenuItem_Click", form, EventArgs.Empty);
            }
            // The backup keeps the original file name with an underscore, eight digits, an
            // underscore and six digits added. It holds the unchanged text, while the file itself
            // gets the new cost.
            string[] copies = Directory.GetFiles(Path.GetDirectoryName(path), "item_kinds1.txt_*");
            Assert.Single(copies);
            Assert.Matches(@"_\d{8}_\d{6}$", copies[0]);
            Assert.Equal(ItemKindsText, File.ReadAllText(copies[0]));
            Assert.Equal(7u, new ItemKinds(path).items[0].cost);
        }

        [Fact]
        public void SaveAsWritesTheChosenFileAndGoesOnWithIt()
        {
            string path = WriteItemKinds();
            string other = path + ".new";
            using (Form1 form = OpenForm(path))
            {
                Get<ItemKinds>(form, "ik").items[0].cost = 7;
                AnswerFileDialog(other, () => Call(form, "saveAsToolStripMenuItem_Click", form, EventArgs.Empty));
                // After Save As, the form works on the new file, and its controls are filled again
                // from the data just saved.
                Assert.Equal(other, Get<ItemKinds>(form, "ik").Path);
                Assert.Equal("7", Get<TextBox>(form, "txtCost").Text);
            }
            Assert.Equal(7u, new ItemKinds(other).items[0].cost);
            // The first file on disk is left exactly as it was.
            Assert.Equal(ItemKindsText, File.ReadAllText(path));
        }

        [Fact]
        public void InsertHereCopiesTheChosenItemWithItsTriggers()
        {
            using (Form1 form = OpenForm(WriteItemKinds()))
            {
                Choose(form, 2);
                Call(form, "hereToolStripMenuItem_Click", form, EventArgs.Empty);
                ItemKinds ik = Get<ItemKinds>(form, "ik");
                // A copy of bread is inserted right after it. Index 2 and index 3 then match line
                // for line, triggers included, and the list shows seven entries.
                Assert.Equal(7, ik.items.Count);
                Assert.Equal(ik.BuildMainLine(3), ik.BuildMainLine(2));
                Assert.Equal(new[] { "0.0 0 1 2 3" }, ik.items[2].triggers);
                Assert.Equal(new[] { "0.0 0 1 2 3" }, ik.items[3].triggers);
                Assert.Equal(7, Get<ComboBox>(form, "cbItems").Items.Count);
            }
        }

        [Fact]
        public void InsertAtEndOfFileCopiesTheChosenItemWithItsOwnTriggers()
        {
            string path = WriteItemKinds();
            using (Form1 form = OpenForm(path))
            {
                Choose(form, 1);
                Call(form, "endOfFileToolStripMenuItem_Click", form, EventArgs.Empty);
                Choose(form, 2);
                Call(form, "endOfFileToolStripMenuItem_Click", form, EventArgs.Empty);
                Call(form, "saveFileToolStripMenuItem_Click", form, EventArgs.Empty);
            }
            ItemKinds ik = new ItemKinds(path);
            // Each copy is appended at the end with its source's triggers: the helmet copy has
            // none, and the bread copy has bread's one trigger line.
            Assert.Equal(new[] { "itm_helmet", "itm_bread" }, ik.items.Skip(6).Select(i => i.name[0]));
            Assert.Equal(ik.BuildMainLine(1), ik.BuildMainLine(6));
            Assert.Empty(ik.items[6].triggers);
            Assert.Equal(new[] { "0.0 0 1 2 3" }, ik.items[7].triggers);
            Assert.Equal(new[] { "0.0 0 1 2 3" }, ik.items[2].triggers);
        }

        [Fact]
        public void DeleteRemovesTheChosenItem()
        {
            using (Form1 form = OpenForm(WriteItemKinds()))
            {
                Choose(form, 1);
                Call(form, "menDeleteToolStripMenuItem_Click", form, EventArgs.Empty);
                ItemKinds ik = Get<ItemKinds>(form, "ik");
                Assert.Equal(new[] { "itm_sword", "itm_bread", "itm_horse", "itm_shield", "itm_bow" }, ik.items.Select(i => i.name[0]));
                // Removing index 1 renumbers the entries after it, so bread moves from 2 to 1.
                Assert.Equal("1 Bread (itm_bread)", Get<ComboBox>(form, "cbItems").Items[1]);
            }
        }

        [Fact]
        public void CalculateRecomputesTheSelectedWeaponAndAllArmors()
        {
            using (Form1 form = OpenForm(WriteItemKinds()))
            {
                // After a file opens, the sword is selected, so the weapon calculation changes it
                // and refills its boxes. The armor calculation runs over the whole list and raises
                // the helmet's head armor to 31.
                Call(form, "selectedWeaponToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(new[] { "99", "21", "148" }, new[] { "txtSpeed", "txtSwingDamage", "txtCost" }.Select(t => Get<TextBox>(form, t).Text));
                Call(form, "menAll_Armor_Attributes_Click", form, EventArgs.Empty);
                Assert.Equal(31u, Get<ItemKinds>(form, "ik").items[1].headArmor);
            }
        }

        [Fact]
        public void ExportWritesTheCsvAndSaysSo()
        {
            string csv = WriteItemKinds() + ".csv";
            using (Form1 form = OpenForm(WriteItemKinds()))
            {
                // The export handler shows a file dialog and then a message box, so both helpers
                // are nested and answered in turn.
                string said = AnswerMessageBox(() => AnswerFileDialog(csv, () => Call(form, "exportToolStripMenuItem_Click", form, EventArgs.Empty)));
                Assert.Equal(": Export Successful!", said);
            }
            // The CSV holds a header and one line each for the sword and the helmet.
            Assert.Equal(3, File.ReadAllLines(csv).Length);
        }

        [Fact]
        public void AboutShowsNameAndVersionAndOkClosesIt()
        {
            using (Form1 form = OpenForm(WriteItemKinds()))
            {
                string[] texts = null;
                // Waits for the About box to open as a modal window, reads its three texts, then
                // closes it with OK.
                AnswerForm("AboutBox1", about =>
                {
                    texts = new[] { about.Text, Get<Label>(about, "lblProductName").Text, Get<Label>(about, "lblVersion").Text };
                    Get<Button>(about, "butOK").PerformClick();
                }, () => Call(form, "aboutToolStripMenuItem_Click", form, EventArgs.Empty));
                // The version label's "Version" text from the designer is filled out at run time.
                Assert.Equal(new[] { "About", "Mount&Blade Item Editor", "Version 1.0.0.0" }, texts);
                // OK closes the About box, and the editor's data is left as it was.
                Assert.Empty(Application.OpenForms.OfType<AboutBox1>());
                Assert.Equal("itm_sword", Get<TextBox>(form, "txtName0").Text);
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            Form1 shown = null;
            RunProgram(form =>
            {
                shown = form;
                // Exit closes the main window, which ends Application.Run in Main and disposes the
                // form.
                Call(form, "exitToolStripMenuItem_Click", form, EventArgs.Empty);
            });
            Assert.True(shown.IsDisposed);
        }
    }
}
