/*
 * Runs the editor window: it builds the three checked lists from enum names, then sets every
 * display string by reflection, first from each lang_ field's own name and then from a key=value
 * language file named in the application settings. After a file is opened, the entry of ik.items
 * at itemIdx is copied into the controls, and each edit is written back to that same entry. Text
 * boxes work in pairs: a Validating handler parses the text and cancels the focus change if it
 * fails, and a Validated handler then stores the parsed value. Thrust and swing damage are stored
 * as a number below 256 plus an offset of 256 or 512 that stands for the damage type. Check-list
 * and grid handlers unhook themselves while the code fills controls, so that loading an item does
 * not write back into it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Reflection;
using System.Globalization;
namespace ItemEditor
{
    public partial class Form1 : Form
    {
        /// <summary>
        ///  Begin Language Variables
        /// </summary>

        private string lang_File;
        /// <summary>
        /// Each lang_ field holds one display string, and GetLanguage fills all of them by
        /// reflection. The default is the field name after its prefix, with underscores turned into
        /// spaces, so lang_Open_File shows "Open File". A language-file line whose key is the same
        /// suffix replaces that default. The same suffix also links the field to an lbl or men
        /// control, so renaming a field changes its default text, its language-file key and the
        /// control it labels.
        /// </summary>
        private string lang_Open_File;
        private string lang_Save_File;
        private string lang_Save_As;
        private string lang_Exit;
        private string lang_Edit;
        private string lang_Insert;
        private string lang_Delete;
        private string lang_Here;
        private string lang_End_Of_File;
        private string lang_Advanced;
        private string lang_Calculate_Attributes;
        private string lang_Selected_Item_Attributes;
        private string lang_All_Weapon_Attributes;
        private string lang_All_Armor_Attributes;
        private string lang_Help;
        private string lang_About;
        private string lang_ID;
        private string lang_Display_Name_1;
        private string lang_Display_Name_2;
        private string lang_Meshes;
        private string lang_Mesh_Name;
        private string lang_Mesh_ID;
        private string lang_Flags;
        private string lang_Capabilities;
        private string lang_Modifiers;
        private string lang_Cost;
        private string lang_Weight;
        private string lang_Abundance;
        private string lang_Head_Armor;
        private string lang_Body_Armor;
        private string lang_Foot_Armor;
        private string lang_Accuracy;
        private string lang_Resistance;
        private string lang_Difficulty;
        private string lang_Hit_Points;
        private string lang_Missile_Speed;
        private string lang_Weapon_Length;
        private string lang_Max_Ammo;
        private string lang_Thrust_Damage;
        private string lang_Swing_Damage;
        private string lang_Triggers;
        private string lang_Blunt;
        private string lang_Pierce;
        private string lang_Cut;
        private string lang_None;
        private string lang_Trigger;
        private string lang_Manueverability;
        private string lang_Speed;
        private string lang_Charge;
        private string lang_Popularity;
        private string lang_Food_Units;
        private string lang_ixmesh_inventory;
        private string lang_ixmesh_flying_ammo;
        private string lang_ixmesh_carry;

        /// <summary>
        /// Message strings shown by the validation and delete handlers. Unless the language file
        /// overrides them, they read as their own names, so lang_Damage_must_be_between_0_and_255
        /// shows "Damage must be between 0 and 255".
        /// </summary>
        private string lang_Damage_must_be_between_0_and_255;
        private string lang_Invalid_Amount;
        private string lang_All_Files;
        private string lang_Must_be_numeric_entry;
        private string lang_Invalid;
        private string lang_Must_be_numeric_and_greater_than_or_equal_to_0;
        private string lang_You_must_have_at_least_one_mesh;
        private string lang_Enter_data_first;
        private string lang_Invalid_Action;
        private string lang_Delete_prohibited;

        /// <summary>
        /// Flag captions. GetLanguage strips the 9-character prefix "lang_itp_", so
        /// lang_itp_type_horse defaults to "type horse". These fields are assigned to clbFlags by
        /// fixed index in the order listed, and UpdateLabels tests some of those indexes directly.
        /// </summary>
        private string lang_itp_type_horse;
        private string lang_itp_type_one_handed_wpn;
        private string lang_itp_type_two_handed_wpn;
        private string lang_itp_type_polearm;
        private string lang_itp_type_arrows;
        private string lang_itp_type_bolts;
        private string lang_itp_type_shield;
        private string lang_itp_type_bow;
        private string lang_itp_type_crossbow;
        private string lang_itp_type_thrown;
        private string lang_itp_type_goods;
        private string lang_itp_type_head_armor;
        private string lang_itp_type_body_armor;
        private string lang_itp_type_foot_armor;
        private string lang_itp_type_hand_armor;
        private string lang_itp_type_pistol;
        private string lang_itp_type_musket;
        private string lang_itp_type_bullets;
        private string lang_itp_type_animal;
        private string lang_itp_attach_left_item;
        private string lang_itp_attach_left_hand;
        private string lang_itp_attach_forearm;
        private string lang_itp_attach_armature;
        private string lang_itp_unique;
        private string lang_itp_melee;
        private string lang_itp_no_parry;
        private string lang_itp_spear;
        private string lang_itp_merchandise;
        private string lang_itp_food;
        private string lang_itp_two_handed;
        private string lang_itp_primary;
        private string lang_itp_secondary;
        private string lang_itp_covers_legs_or_doesnt_cover_hair;
        private string lang_itp_consumable;
        private string lang_itp_bonus_against_shield;
        private string lang_itp_penalty_with_shield;
        private string lang_itp_cant_use_on_horseback;
        private string lang_itp_civilian;
        private string lang_itp_fit_to_head;
        private string lang_itp_covers_head;

        /// <summary>
        /// Capability captions. GetLanguage strips the 10-character prefix "lang_itcf_", so
        /// lang_itcf_shoot_bow defaults to "shoot bow". Each field is placed into clbCapabilities
        /// at a fixed index in GetLanguage.
        /// </summary>
        private string lang_itcf_thrust_onehanded;
        private string lang_itcf_overswing_onehanded;
        private string lang_itcf_slashright_onehanded;
        private string lang_itcf_slashleft_onehanded;
        private string lang_itcf_thrust_twohanded;
        private string lang_itcf_overswing_twohanded;
        private string lang_itcf_slashright_twohanded;
        private string lang_itcf_slashleft_twohanded;
        private string lang_itcf_thrust_polearm;
        private string lang_itcf_overswing_polearm;
        private string lang_itcf_slashright_polearm;
        private string lang_itcf_slashleft_polearm;
        private string lang_itcf_shoot_bow;
        private string lang_itcf_shoot_javelin;
        private string lang_itcf_shoot_crossbow;
        private string lang_itcf_throw_stone;
        private string lang_itcf_throw_knife;
        private string lang_itcf_throw_axe;
        private string lang_itcf_throw_javelin;
        private string lang_itcf_shoot_pistol;
        private string lang_itcf_shoot_musket;
        private string lang_itcf_shoot_mask;
        private string lang_itcf_horseback_thrust_onehanded;
        private string lang_itcf_horseback_overswing_right_onehanded;
        private string lang_itcf_horseback_overswing_left_onehanded;
        private string lang_itcf_horseback_slashright_onehanded;
        private string lang_itcf_horseback_slashleft_onehanded;
        private string lang_itcf_thrust_onehanded_lance;
        private string lang_itcf_thrust_onehanded_lance_horseback;
        private string lang_itcf_carry_mask;
        private string lang_itcf_carry_sword_left_hip;
        private string lang_itcf_carry_axe_left_hip;
        private string lang_itcf_carry_dagger_front_left;
        private string lang_itcf_carry_dagger_front_right;
        private string lang_itcf_carry_quiver_front_right;
        private string lang_itcf_carry_quiver_back_right;
        private string lang_itcf_carry_quiver_right_vertical;
        private string lang_itcf_carry_quiver_back;
        private string lang_itcf_carry_revolver_right;
        private string lang_itcf_carry_pistol_front_left;
        private string lang_itcf_carry_bowcase_left;
        private string lang_itcf_carry_axe_back;
        private string lang_itcf_carry_sword_back;
        private string lang_itcf_carry_kite_shield;
        private string lang_itcf_carry_round_shield;
        private string lang_itcf_carry_buckler_left;
        private string lang_itcf_carry_crossbow_back;
        private string lang_itcf_carry_bow_back;
        private string lang_itcf_carry_spear;
        private string lang_itcf_carry_katana;
        private string lang_itcf_carry_wakizashi;
        private string lang_itcf_show_holster_when_drawn;
        private string lang_itcf_reload_pistol;
        private string lang_itcf_reload_musket;
        private string lang_itcf_reload_mask;
        private string lang_itcf_parry_forward_onehanded;
        private string lang_itcf_parry_up_onehanded;
        private string lang_itcf_parry_right_onehanded;
        private string lang_itcf_parry_left_onehanded;
        private string lang_itcf_parry_forward_twohanded;
        private string lang_itcf_parry_up_twohanded;
        private string lang_itcf_parry_right_twohanded;
        private string lang_itcf_parry_left_twohanded;
        private string lang_itcf_parry_forward_polearm;
        private string lang_itcf_parry_up_polearm;
        private string lang_itcf_parry_right_polearm;
        private string lang_itcf_parry_left_polearm;
        private string lang_itcf_force_64_bits;

        /// <summary>
        /// Modifier captions, one per bit of a 64-bit value. GetLanguage finds them by building
        /// "lang_imodbit_0x" plus 2^i written as exactly 16 upper-case hex digits. A field only
        /// matches if its name keeps that exact form. With the 13-character prefix stripped, the
        /// default caption is the hex text itself, for example "0x0000000000000001".
        /// </summary>
        private string lang_imodbit_0x0000000000000001;
        private string lang_imodbit_0x0000000000000002;
        private string lang_imodbit_0x0000000000000004;
        private string lang_imodbit_0x0000000000000008;
        private string lang_imodbit_0x0000000000000010;
        private string lang_imodbit_0x0000000000000020;
        private string lang_imodbit_0x0000000000000040;
        private string lang_imodbit_0x0000000000000080;
        private string lang_imodbit_0x0000000000000100;
        private string lang_imodbit_0x0000000000000200;
        private string lang_imodbit_0x0000000000000400;
        private string lang_imodbit_0x0000000000000800;
        private string lang_imodbit_0x0000000000001000;
        private string lang_imodbit_0x0000000000002000;
        private string lang_imodbit_0x0000000000004000;
        private string lang_imodbit_0x0000000000008000;
        private string lang_imodbit_0x0000000000010000;
        private string lang_imodbit_0x0000000000020000;
        private string lang_imodbit_0x0000000000040000;
        private string lang_imodbit_0x0000000000080000;
        private string lang_imodbit_0x0000000000100000;
        private string lang_imodbit_0x0000000000200000;
        private string lang_imodbit_0x0000000000400000;
        private string lang_imodbit_0x0000000000800000;
        private string lang_imodbit_0x0000000001000000;
        private string lang_imodbit_0x0000000002000000;
        private string lang_imodbit_0x0000000004000000;
        private string lang_imodbit_0x0000000008000000;
        private string lang_imodbit_0x0000000010000000;
        private string lang_imodbit_0x0000000020000000;
        private string lang_imodbit_0x0000000040000000;
        private string lang_imodbit_0x0000000080000000;
        private string lang_imodbit_0x0000000100000000;
        private string lang_imodbit_0x0000000200000000;
        private string lang_imodbit_0x0000000400000000;
        private string lang_imodbit_0x0000000800000000;
        private string lang_imodbit_0x0000001000000000;
        private string lang_imodbit_0x0000002000000000;
        private string lang_imodbit_0x0000004000000000;
        private string lang_imodbit_0x0000008000000000;
        private string lang_imodbit_0x0000010000000000;
        private string lang_imodbit_0x0000020000000000;
        private string lang_imodbit_0x0000040000000000;
        private string lang_imodbit_0x0000080000000000;
        private string lang_imodbit_0x0000100000000000;
        private string lang_imodbit_0x0000200000000000;
        private string lang_imodbit_0x0000400000000000;
        private string lang_imodbit_0x0000800000000000;
        private string lang_imodbit_0x0001000000000000;
        private string lang_imodbit_0x0002000000000000;
        private string lang_imodbit_0x0004000000000000;
        private string lang_imodbit_0x0008000000000000;
        private string lang_imodbit_0x0010000000000000;
        private string lang_imodbit_0x0020000000000000;
        private string lang_imodbit_0x0040000000000000;
        private string lang_imodbit_0x0080000000000000;
        private string lang_imodbit_0x0100000000000000;
        private string lang_imodbit_0x0200000000000000;
        private string lang_imodbit_0x0400000000000000;
        private string lang_imodbit_0x0800000000000000;
        private string lang_imodbit_0x1000000000000000;
        private string lang_imodbit_0x2000000000000000;
        private string lang_imodbit_0x4000000000000000;
        private string lang_imodbit_0x8000000000000000;
        /// <summary>
        ///  End Language Variables
        /// </summary>

        private ItemKinds ik;
        /// <summary>
        /// Fixed en-US culture for every parse and format of numbers. The decimal point is
        /// therefore always '.', and the thousands separator ',', whatever the system locale is.
        /// </summary>
        private CultureInfo MyCultureInfo = new CultureInfo("en-US");
        /// <summary>
        /// Set from the "autoSave" application setting in Form1_Load. When true, Save File first
        /// copies the existing file to a timestamped name before writing it.
        /// </summary>
        private bool autoSave = false;
        private string currentLanguage = "English";

        /// <summary>
        /// Index into ik.items of the item shown in the controls. cbItems_SelectedIndexChanged sets
        /// it, and every edit handler reads it, so a handler writes to whichever item is selected
        /// at the moment it runs.
        /// </summary>
        private int itemIdx = 0;
        /// <summary>
        /// Control fields created and wired in InitializeComponent. EnableAllMembers and
        /// GetLanguage find controls by these name prefixes (cb, clb, txt, dg, lbl, men), so a new
        /// control only joins that behaviour if it follows the same naming.
        /// </summary>
        CheckedListBox clbFlags;
        CheckedListBox clbCapabilities;
        ComboBox cbItems;
        TextBox txtCost;
        CheckedListBox clbModifiers;
        TextBox txtAbundance;
        TextBox txtHeadArmor;
        TextBox txtBodyArmor;
        TextBox txtFootArmor;
        TextBox txtDifficulty;
        TextBox txtHitPoints;
        TextBox txtSpeed;
        TextBox txtThrustDamage;
        TextBox txtSwingDamage;
        TextBox txtWeight;
        TextBox txtMaxAmmo;
        TextBox txtWeaponLength;
        TextBox txtMissileSpeed;
        ComboBox cbThrustType;
        ComboBox cbSwingType;

        /// <summary>
        /// Each label's name after "lbl" must equal a lang_ field's suffix for GetLanguage to set
        /// its text; for example lblHit_Points takes lang_Hit_Points. UpdateLabels later swaps some
        /// of these texts depending on the item type.
        /// </summary>
        Label lblFlags;
        Label lblCapabilities;
        Label lblModifiers;
        Label lblCost;
        Label lblWeight;
        Label lblAbundance;
        Label lblHead_Armor;
        Label lblBody_Armor;
        Label lblFoot_Armor;
        Label lblDifficulty;
        Label lblHit_Points;
        Label lblSpeed;
        Label lblMissile_Speed;
        Label lblWeapon_Length;
        Label lblMax_Ammo;
        Label lblThrust_Damage;
        Label lblSwing_Damage;
        MenuStrip menuStrip1;

        /// <summary>
        /// Menu items are matched the same way, by the name after "men"; for example menSave_As
        /// takes lang_Save_As. Save, Save As, Edit and Advanced start disabled and are enabled only
        /// after a file is opened.
        /// </summary>
        ToolStripMenuItem menFile;
        ToolStripMenuItem menOpen_File;
        ToolStripMenuItem menSave_File;
        ToolStripMenuItem menSave_As;
        ToolStripMenuItem menAdvanced;
        ToolStripMenuItem menCalculate_Attributes;
        ToolStripMenuItem menSelected_Item_Attributes;
        ToolStripMenuItem menHelp;
        ToolStripMenuItem menAbout;
        ToolStripMenuItem menExit;
        Label lblTriggers;
        TextBox txtName2;
        TextBox txtName0;
        TextBox txtName1;
        Label lblID;
        Label lblDisplay_Name_1;
        Label lblDisplay_Name_2;
        Label lblMeshes;
        /// <summary>
        /// Shows one row per entry in the item's animation list, plus the grid's trailing new row.
        /// Column1 holds the mesh name and Column2 holds one of the localized mesh-ID captions.
        /// </summary>
        DataGridView dgMeshes;
        BindingSource form1BindingSource;
        DataGridViewTextBoxColumn Column1;
        DataGridViewComboBoxColumn Column2;
        ToolStripMenuItem menEdit;
        ToolStripMenuItem menInsert;
        ToolStripMenuItem menDelete;
        DataGridViewComboBoxColumn triggerCol;
        DataGridViewComboBoxColumn operationCol;
        DataGridViewButtonColumn inBut;
        DataGridViewButtonColumn outBut;
        DataGridViewTextBoxColumn argumentCol;
        ToolStripMenuItem menHere;
        ToolStripMenuItem menEnd_Of_File;
        ContextMenuStrip contextMenuStrip1;
        ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Multiline box holding the item's triggers, one trigger per text line. Empty lines are
        /// removed when it is validated.
        /// </summary>
        TextBox txtTriggers;
        ToolStripMenuItem menAll_Weapon_Attributes;
        ToolStripMenuItem menAll_Armor_Attributes;
        ToolStripMenuItem exportToolStripMenuItem;

        /// <summary>
        /// Builds the controls only. No item data exists until a file is opened, which is why
        /// Form1_Load disables the editing controls.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters here. The lists must be filled first, because GetLanguage
        /// overwrites their entries by index and would fail on empty lists. Controls stay disabled
        /// until a file is loaded, because their handlers dereference ik.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Adds one entry per FlagNames value, in enum value order. List index i therefore
            // refers to the i-th enum value, and that index is what SetFlag and GetFlag receive
            // from the handlers.
            foreach (Flags.FlagNames fn in Enum.GetValues(typeof(Flags.FlagNames)))
                clbFlags.Items.Add(fn.ToString());

            foreach (Capabilities.CapabilityNames fn in Enum.GetValues(typeof(Capabilities.CapabilityNames)))
                clbCapabilities.Items.Add(fn.ToString());

            foreach (Modifiers.ModifierNames fn in Enum.GetValues(typeof(Modifiers.ModifierNames)))
                clbModifiers.Items.Add(fn.ToString());

            // Every editing handler indexes ik.items, and ik stays null until Open File succeeds,
            // so the editing controls start disabled.
            EnableAllMembers(false);
            GetLanguage();
            // RefreshSection makes the next AppSettings read come from the configuration file on
            // disk rather than a cached copy.
            ConfigurationManager.RefreshSection("appSettings");
            try
            {
                // Boolean.Parse throws on a missing key (null) or on text other than true/false in
                // any letter case. The catch then turns autosave off.
                autoSave = Boolean.Parse(ConfigurationManager.AppSettings["autoSave"]);
            }
            catch
            {
                autoSave = false;
            }
        }

        /// <summary>
        /// Works in three passes. First it sets every lang_ field from its own name. Then it
        /// overrides those fields from the language file. Finally it pushes the strings into
        /// labels, menu items, list entries, combo boxes and grid columns.
        /// </summary>
        private void GetLanguage()
        {
            Type t = this.GetType();
            // Control fields and lang_ fields are both private instance fields, so this one list
            // holds everything the later passes look for.
            FieldInfo[] fieldsInfo = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 0; i < fieldsInfo.Length; i++)
            {
                FieldInfo fieldInfo = fieldsInfo[i];
                if (fieldInfo.Name.StartsWith("lang_"))
                {
                    // The longer prefixes are tested before the generic "lang_" case, so each
                    // caption loses its whole prefix. For example, lang_itp_type_horse becomes
                    // Substring(9) = "type_horse", which is shown as "type horse".
                    if (fieldInfo.Name.StartsWith("lang_itp_"))
                        fieldInfo.SetValue(this, fieldInfo.Name.Substring(9, fieldInfo.Name.Length - 9).Replace('_', ' '));
                    else if (fieldInfo.Name.StartsWith("lang_itcf_"))
                        fieldInfo.SetValue(this, fieldInfo.Name.Substring(10, fieldInfo.Name.Length - 10).Replace('_', ' '));
                    else if (fieldInfo.Name.StartsWith("lang_imodbit_"))
                        fieldInfo.SetValue(this, fieldInfo.Name.Substring(13, fieldInfo.Name.Length - 13).Replace('_', ' '));
                    else
                        fieldInfo.SetValue(this, fieldInfo.Name.Substring(5, fieldInfo.Name.Length - 5).Replace('_', ' '));
                }
            }

            // langFile stays null if the "languageFile" key is missing. In that case the
            // StreamReader constructor throws and the empty stream below is used instead.
            string langFile;
            try
            {
                ConfigurationManager.RefreshSection("appSettings");
                langFile = ConfigurationManager.AppSettings["languageFile"];
            }
            catch
            {
                langFile = null;
            }
            StreamReader sr;
            try
            {
                sr = new StreamReader(langFile);
            }
            catch
            {
                // Stream.Null reports end of stream at once, so the read loop runs zero times and
                // every default caption from the first pass remains.
                sr = new StreamReader(Stream.Null);
            }
            try
            {
                string[] keyValue = new string[2];
                while (!sr.EndOfStream)
                {
                    string currentLine = sr.ReadLine();
                    // Skips blank lines and lines whose first non-space character is '*'. These
                    // are treated as comment lines in the language file.
                    if (!(currentLine.Replace(" ", "").StartsWith("*") || currentLine.Equals("")))
                    {
                        // The key is the text before the first '=' with all spaces removed, and
                        // the value is everything after it, kept exactly. For example, "Hit_Points
                        // = Vie" gives key "Hit_Points" and value " Vie", with the leading space
                        // kept. Lines without '=' are ignored.
                        int eqPos = currentLine.IndexOf('=');
                        if (eqPos >= 0)
                        {
                            keyValue[0] = currentLine.Substring(0, eqPos).Replace(" ", "");
                            keyValue[1] = currentLine.Substring(eqPos + 1, currentLine.Length - eqPos - 1);
                            // A value that is empty or only spaces is ignored, so that key keeps
                            // its default caption.
                            if (!keyValue[1].Replace(" ", "").Equals(""))
                            {
                                fieldsInfo = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                                for (int i = 0; i < fieldsInfo.Length; i++)
                                {
                                    FieldInfo fieldInfo = fieldsInfo[i];
                                    // The key must match a field name exactly once "lang_" is put
                                    // in front. Flag keys therefore carry their own prefix, as in
                                    // "itp_type_horse". Keys with no matching field are dropped
                                    // silently.
                                    if (fieldInfo.Name.Equals("lang_" + keyValue[0]))
                                    {
                                        fieldInfo.SetValue(this, keyValue[1]);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }
            // Any error while reading ends the override pass. Strings already set from earlier
            // lines stay as they are, and the reader is still closed.
            sr.Close();

            // Third pass: for each lbl or men field, the text after its 3-character prefix is
            // looked up as a lang_ suffix. lblCost maps to lang_Cost, for example. menuStrip1 also
            // starts with "men", but no lang_uStrip1 exists, so it is left alone.
            fieldsInfo = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 0; i < fieldsInfo.Length; i++)
            {
                FieldInfo fieldInfo = fieldsInfo[i];
                if (fieldInfo.Name.StartsWith("lbl") || fieldInfo.Name.StartsWith("men"))
                {
                    FieldInfo[] fieldsInfo2 = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                    for (int j = 0; j < fieldsInfo2.Length; j++)
                    {
                        FieldInfo fieldInfo2 = fieldsInfo2[j];
                        if (fieldInfo2.Name == "lang_" + fieldInfo.Name.Substring(3, fieldInfo.Name.Length - 3))
                        {
                            // Label fields are set through Control and menu fields through
                            // ToolStripMenuItem. Any men-prefixed field that has a matching lang_
                            // entry must therefore be a ToolStripMenuItem.
                            if (fieldInfo.Name.StartsWith("lbl"))
                                ((Control)fieldInfo.GetValue(this)).Text = (string)fieldInfo2.GetValue(this);
                            else
                                ((ToolStripMenuItem)fieldInfo.GetValue(this)).Text = (string)fieldInfo2.GetValue(this);
                            break;
                        }
                    }
                }
            }
            // Replaces the enum-name entries added in Form1_Load with the captions, by fixed
            // position. Indexes 0 to 39 must follow the FlagNames order, and clbFlags must already
            // hold at least 40 entries.
            clbFlags.Items[0] = lang_itp_type_horse;
            clbFlags.Items[1] = lang_itp_type_one_handed_wpn;
            clbFlags.Items[2] = lang_itp_type_two_handed_wpn;
            clbFlags.Items[3] = lang_itp_type_polearm;
            clbFlags.Items[4] = lang_itp_type_arrows;
            clbFlags.Items[5] = lang_itp_type_bolts;
            clbFlags.Items[6] = lang_itp_type_shield;
            clbFlags.Items[7] = lang_itp_type_bow;
            clbFlags.Items[8] = lang_itp_type_crossbow;
            clbFlags.Items[9] = lang_itp_type_thrown;
            clbFlags.Items[10] = lang_itp_type_goods;
            clbFlags.Items[11] = lang_itp_type_head_armor;
            clbFlags.Items[12] = lang_itp_type_body_armor;
            clbFlags.Items[13] = lang_itp_type_foot_armor;
            clbFlags.Items[14] = lang_itp_type_hand_armor;
            clbFlags.Items[15] = lang_itp_type_pistol;
            clbFlags.Items[16] = lang_itp_type_musket;
            clbFlags.Items[17] = lang_itp_type_bullets;
            clbFlags.Items[18] = lang_itp_type_animal;
            clbFlags.Items[19] = lang_itp_attach_left_item;
            clbFlags.Items[20] = lang_itp_attach_left_hand;
            clbFlags.Items[21] = lang_itp_attach_forearm;
            clbFlags.Items[22] = lang_itp_attach_armature;
            clbFlags.Items[23] = lang_itp_unique;
            clbFlags.Items[24] = lang_itp_melee;
            clbFlags.Items[25] = lang_itp_no_parry;
            clbFlags.Items[26] = lang_itp_spear;
            clbFlags.Items[27] = lang_itp_merchandise;
            clbFlags.Items[28] = lang_itp_food;
            clbFlags.Items[29] = lang_itp_two_handed;
            clbFlags.Items[30] = lang_itp_primary;
            clbFlags.Items[31] = lang_itp_secondary;
            clbFlags.Items[32] = lang_itp_covers_legs_or_doesnt_cover_hair;
            clbFlags.Items[33] = lang_itp_consumable;
            clbFlags.Items[34] = lang_itp_bonus_against_shield;
            clbFlags.Items[35] = lang_itp_penalty_with_shield;
            clbFlags.Items[36] = lang_itp_cant_use_on_horseback;
            clbFlags.Items[37] = lang_itp_civilian;
            clbFlags.Items[38] = lang_itp_fit_to_head;
            clbFlags.Items[39] = lang_itp_covers_head;

            // The same positional replacement for capabilities, covering indexes 0 to 67, so 68
            // entries must already exist. carry_mask is written to index 50, between the carry
            // entries at 29–49 and show_holster_when_drawn at 51.
            clbCapabilities.Items[0] = lang_itcf_thrust_onehanded;
            clbCapabilities.Items[1] = lang_itcf_overswing_onehanded;
            clbCapabilities.Items[2] = lang_itcf_slashright_onehanded;
            clbCapabilities.Items[3] = lang_itcf_slashleft_onehanded;
            clbCapabilities.Items[4] = lang_itcf_thrust_twohanded;
            clbCapabilities.Items[5] = lang_itcf_overswing_twohanded;
            clbCapabilities.Items[6] = lang_itcf_slashright_twohanded;
            clbCapabilities.Items[7] = lang_itcf_slashleft_twohanded;
            clbCapabilities.Items[8] = lang_itcf_thrust_polearm;
            clbCapabilities.Items[9] = lang_itcf_overswing_polearm;
            clbCapabilities.Items[10] = lang_itcf_slashright_polearm;
            clbCapabilities.Items[11] = lang_itcf_slashleft_polearm;
            clbCapabilities.Items[12] = lang_itcf_shoot_bow;
            clbCapabilities.Items[13] = lang_itcf_shoot_javelin;
            clbCapabilities.Items[14] = lang_itcf_shoot_crossbow;
            clbCapabilities.Items[15] = lang_itcf_throw_stone;
            clbCapabilities.Items[16] = lang_itcf_throw_knife;
            clbCapabilities.Items[17] = lang_itcf_throw_axe;
            clbCapabilities.Items[18] = lang_itcf_throw_javelin;
            clbCapabilities.Items[19] = lang_itcf_shoot_pistol;
            clbCapabilities.Items[20] = lang_itcf_shoot_musket;
            clbCapabilities.Items[21] = lang_itcf_shoot_mask;
            clbCapabilities.Items[22] = lang_itcf_horseback_thrust_onehanded;
            clbCapabilities.Items[23] = lang_itcf_horseback_overswing_right_onehanded;
            clbCapabilities.Items[24] = lang_itcf_horseback_overswing_left_onehanded;
            clbCapabilities.Items[25] = lang_itcf_horseback_slashright_onehanded;
            clbCapabilities.Items[26] = lang_itcf_horseback_slashleft_onehanded;
            clbCapabilities.Items[27] = lang_itcf_thrust_onehanded_lance;
            clbCapabilities.Items[28] = lang_itcf_thrust_onehanded_lance_horseback;
            clbCapabilities.Items[50] = lang_itcf_carry_mask;
            clbCapabilities.Items[29] = lang_itcf_carry_sword_left_hip;
            clbCapabilities.Items[30] = lang_itcf_carry_axe_left_hip;
            clbCapabilities.Items[31] = lang_itcf_carry_dagger_front_left;
            clbCapabilities.Items[32] = lang_itcf_carry_dagger_front_right;
            clbCapabilities.Items[33] = lang_itcf_carry_quiver_front_right;
            clbCapabilities.Items[34] = lang_itcf_carry_quiver_back_right;
            clbCapabilities.Items[35] = lang_itcf_carry_quiver_right_vertical;
            clbCapabilities.Items[36] = lang_itcf_carry_quiver_back;
            clbCapabilities.Items[37] = lang_itcf_carry_revolver_right;
            clbCapabilities.Items[38] = lang_itcf_carry_pistol_front_left;
            clbCapabilities.Items[39] = lang_itcf_carry_bowcase_left;
            clbCapabilities.Items[40] = lang_itcf_carry_axe_back;
            clbCapabilities.Items[41] = lang_itcf_carry_sword_back;
            clbCapabilities.Items[42] = lang_itcf_carry_kite_shield;
            clbCapabilities.Items[43] = lang_itcf_carry_round_shield;
            clbCapabilities.Items[44] = lang_itcf_carry_buckler_left;
            clbCapabilities.Items[45] = lang_itcf_carry_crossbow_back;
            clbCapabilities.Items[46] = lang_itcf_carry_bow_back;
            clbCapabilities.Items[47] = lang_itcf_carry_spear;
            clbCapabilities.Items[48] = lang_itcf_carry_katana;
            clbCapabilities.Items[49] = lang_itcf_carry_wakizashi;
            clbCapabilities.Items[51] = lang_itcf_show_holster_when_drawn;
            clbCapabilities.Items[52] = lang_itcf_reload_pistol;
            clbCapabilities.Items[53] = lang_itcf_reload_musket;
            clbCapabilities.Items[54] = lang_itcf_reload_mask;
            clbCapabilities.Items[55] = lang_itcf_parry_forward_onehanded;
            clbCapabilities.Items[56] = lang_itcf_parry_up_onehanded;
            clbCapabilities.Items[57] = lang_itcf_parry_right_onehanded;
            clbCapabilities.Items[58] = lang_itcf_parry_left_onehanded;
            clbCapabilities.Items[59] = lang_itcf_parry_forward_twohanded;
            clbCapabilities.Items[60] = lang_itcf_parry_up_twohanded;
            clbCapabilities.Items[61] = lang_itcf_parry_right_twohanded;
            clbCapabilities.Items[62] = lang_itcf_parry_left_twohanded;
            clbCapabilities.Items[63] = lang_itcf_parry_forward_polearm;
            clbCapabilities.Items[64] = lang_itcf_parry_up_polearm;
            clbCapabilities.Items[65] = lang_itcf_parry_right_polearm;
            clbCapabilities.Items[66] = lang_itcf_parry_left_polearm;
            clbCapabilities.Items[67] = lang_itcf_force_64_bits;
            
            // For each bit i, this builds the field name from 2^i. Example for i = 4: 2^4 = 16,
            // which gives "0000000000000010", so lang_imodbit_0x0000000000000010 goes to
            // clbModifiers.Items[4]. Math.Pow returns a double, and powers of two up to 2^63 are
            // exact in a double, so the cast to ulong gives the exact bit.
            string mb="";
            for (int i = 0; i < 64; i++)
            {
                ulong mbNumeric = (ulong)Math.Pow(2, i);
                mb = "lang_imodbit_0x" + mbNumeric.ToString("X16");
                fieldsInfo = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                for (int j = 0; j < fieldsInfo.Length; j++)
                {
                    FieldInfo fieldInfo = fieldsInfo[j];
                    if (fieldInfo.Name.Equals(mb))
                    {
                        clbModifiers.Items[i] = (string)fieldInfo.GetValue(this);
                        break;
                    }
                }
            }

            // Both type lists are ordered Blunt, Pierce, Cut. The damage handlers compare the
            // combo Text with these strings instead of using the index, so the three captions must
            // stay distinct from each other.
            cbThrustType.Items.Add(lang_Blunt);
            cbThrustType.Items.Add(lang_Pierce);
            cbThrustType.Items.Add(lang_Cut);

            cbSwingType.Items.Add(lang_Blunt);
            cbSwingType.Items.Add(lang_Pierce);
            cbSwingType.Items.Add(lang_Cut);

            // Grid headers and mesh-ID choices are replaced with captions. Cell values are later
            // set to, and compared with, these same strings, and a cell value missing from
            // Column2's items makes the grid raise DataError.
            Column1.HeaderText = lang_Mesh_Name;
            Column2.HeaderText = lang_Mesh_ID;
            Column2.Items.Clear();
            Column2.Items.AddRange(lang_None, lang_ixmesh_inventory, lang_ixmesh_flying_ammo, lang_ixmesh_carry);
        }

        /// <summary>
        /// Only controls placed directly on the form are visited. Labels and menus never match
        /// these prefixes, so they stay enabled either way.
        /// </summary>
        void EnableAllMembers(bool enable)
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Name.StartsWith("cb") || ctrl.Name.StartsWith("clb") || ctrl.Name.StartsWith("txt") || ctrl.Name.StartsWith("but") || ctrl.Name.StartsWith("dg"))
                    ctrl.Enabled = enable;
            }
        }

        /// <summary>
        /// Copies the selected item into every control. Other handlers also call it directly, with
        /// any sender, to refresh the view after they change ik.
        /// </summary>
        private void cbItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            itemIdx = cbItems.SelectedIndex;
            // The combo can point one past the end right after an item is removed. For example,
            // with 10 items and index 9 selected, deleting the item leaves Count = 9 while
            // SelectedIndex is still 9, so the item shown becomes 8.
            if (itemIdx >= ik.items.Count)
                itemIdx--;
            txtName0.Text = ik.items[itemIdx].name[0];
            txtName1.Text = ik.items[itemIdx].name[1];
            txtName2.Text = ik.items[itemIdx].name[2];

            // CellValidated is detached while rows are cleared and refilled. Otherwise building
            // the grid could run dgMeshes_CellValidated and write into the item being loaded.
            dgMeshes.CellValidated -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMeshes_CellValidated);
            dgMeshes.Rows.Clear();
            for (int k = 0; k < ik.items[itemIdx].animation.Count; k++)
            {
                string mesh = lang_None;
                // Only these three exact numbers get a mesh caption. Any other number is shown as
                // None.
                if (ik.items[itemIdx].animation[k].number == 0x1000000000000000)
                    mesh = lang_ixmesh_inventory;
                if (ik.items[itemIdx].animation[k].number == 0x2000000000000000)
                    mesh = lang_ixmesh_flying_ammo;
                if (ik.items[itemIdx].animation[k].number == 0x3000000000000000)
                    mesh = lang_ixmesh_carry;

                // Each new row is added before the grid's trailing new row, so row k holds
                // animation k. After the loop, the trailing row sits at index Count.
                dgMeshes.Rows.Add();
                dgMeshes.Rows[k].SetValues(ik.items[itemIdx].animation[k].name, mesh);
            }
            // Gives the trailing new row a default mesh ID, so a name typed there is saved with
            // the None number.
            dgMeshes.Rows[ik.items[itemIdx].animation.Count].Cells[1].Value = lang_None;
            dgMeshes.CellValidated += new
            System.Windows.Forms.DataGridViewCellEventHandler(this.dgMeshes_CellValidated);

            // The check lists are refreshed before UpdateLabels, because UpdateLabels reads the
            // checked state of the flag list.
            SetFlags();
            SetCapabilities();
            SetModifiers();
            txtCost.Text = ik.items[itemIdx].cost.ToString();
            // Weight always has six decimals with a '.' separator; 2.5 shows as "2.500000".
            txtWeight.Text = ik.items[itemIdx].weight.ToString("0.000000", MyCultureInfo);
            txtAbundance.Text = ik.items[itemIdx].abundance.ToString();
            txtHeadArmor.Text = ik.items[itemIdx].headArmor.ToString();
            txtBodyArmor.Text = ik.items[itemIdx].bodyArmor.ToString();
            txtFootArmor.Text = ik.items[itemIdx].footArmor.ToString();
            txtDifficulty.Text = ik.items[itemIdx].difficulty.ToString();
            txtHitPoints.Text = ik.items[itemIdx].hitPoints.ToString();
            txtSpeed.Text = ik.items[itemIdx].speed.ToString();
            txtMissileSpeed.Text = ik.items[itemIdx].missileSpeed.ToString();
            txtWeaponLength.Text = ik.items[itemIdx].weaponLength.ToString();
            txtMaxAmmo.Text = ik.items[itemIdx].maxAmmo.ToString();
            // Splits the stored damage into a type and an amount. 530 is at least 512, so it shows
            // Blunt and 18. 300 shows Pierce and 44, and 20 shows Cut and 20. Setting Text raises
            // cbThrustType_SelectedIndexChanged, which rebuilds the same value because the type
            // matches.
            if (ik.items[itemIdx].thrustDamage >= 512)
            {
                cbThrustType.Text = lang_Blunt;
                txtThrustDamage.Text = (ik.items[itemIdx].thrustDamage - 512).ToString();
            }
            else if (ik.items[itemIdx].thrustDamage >= 256)
            {
                cbThrustType.Text = lang_Pierce;
                txtThrustDamage.Text = (ik.items[itemIdx].thrustDamage - 256).ToString();
            }
            else
            {
                cbThrustType.Text = lang_Cut;
                txtThrustDamage.Text = ik.items[itemIdx].thrustDamage.ToString();
            }
            if (ik.items[itemIdx].swingDamage >= 512)
            {
                cbSwingType.Text = lang_Blunt;
                txtSwingDamage.Text = (ik.items[itemIdx].swingDamage - 512).ToString();
            }
            else if (ik.items[itemIdx].swingDamage >= 256)
            {
                cbSwingType.Text = lang_Pierce;
                txtSwingDamage.Text = (ik.items[itemIdx].swingDamage - 256).ToString();
            }
            else
            {
                cbSwingType.Text = lang_Cut;
                txtSwingDamage.Text = ik.items[itemIdx].swingDamage.ToString();
            }

            // Each trigger string becomes one line of the box.
            txtTriggers.Lines = ik.items[itemIdx].triggers.ToArray();

            UpdateLabels();
        }

        /// <summary>
        /// ItemCheck fires before the box changes state, so the new state is taken from e.NewValue.
        /// SetFlags then rereads every box from the stored flags, so the list shows exactly what
        /// the item now holds.
        /// </summary>
        private void clbFlags_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
                ik.items[itemIdx].flags.SetFlag(e.Index, true);
            else
                ik.items[itemIdx].flags.SetFlag(e.Index, false);
            SetFlags();
        }

        /// <summary>
        /// The handler is unhooked while boxes are set from code. Otherwise every SetItemChecked
        /// call would run clbFlags_ItemCheck and write the same value back, setting the list again
        /// from inside itself.
        /// </summary>
        private void SetFlags()
        {
            clbFlags.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.clbFlags_ItemCheck);
            for (int i = 0; i < clbFlags.Items.Count; i++)
                clbFlags.SetItemChecked(i, ik.items[itemIdx].flags.GetFlag(i));
            clbFlags.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbFlags_ItemCheck);
        }

        /// <summary>
        /// Same pattern as the flags: the new state is stored first, then the whole list is
        /// resynced from the item.
        /// </summary>
        private void clbCapabilities_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
                ik.items[itemIdx].capabilities.SetCapability(e.Index, true);
            else
                ik.items[itemIdx].capabilities.SetCapability(e.Index, false);

            SetCapabilities();
        }

        private void SetCapabilities()
        {
            clbCapabilities.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.clbCapabilities_ItemCheck);
            for (int i = 0; i < clbCapabilities.Items.Count; i++)
                clbCapabilities.SetItemChecked(i, ik.items[itemIdx].capabilities.GetCapability(i));
            clbCapabilities.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbCapabilities_ItemCheck);
        }

        /// <summary>
        /// Stores only the one modifier bit from e.NewValue, with no resync of the list. The
        /// handler is detached while SetModifier runs.
        /// </summary>
        private void clbModifiers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            clbModifiers.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.clbModifiers_ItemCheck);
            if (e.NewValue == CheckState.Checked)
                ik.items[itemIdx].modifiers.SetModifier(e.Index, true);
            else
                ik.items[itemIdx].modifiers.SetModifier(e.Index, false);
            clbModifiers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbModifiers_ItemCheck);
        }

        /// <summary>
        /// Unhooks the handler for the same reason as SetFlags, so that loading the item's
        /// modifiers writes nothing back.
        /// </summary>
        private void SetModifiers()
        {
            clbModifiers.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.clbModifiers_ItemCheck);
            for (int i = 0; i < clbModifiers.Items.Count; i++)
                clbModifiers.SetItemChecked(i, ik.items[itemIdx].modifiers.GetModifier(i));
            clbModifiers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbModifiers_ItemCheck);
        }

        /// <summary>
        /// Relabels the shared number fields according to type flags at fixed list indexes,
        /// following the order used in GetLanguage. 0 is type_horse, 10 is type_goods and 6 is
        /// type_shield. Indexes 7, 8, 9, 15 and 16 are bow, crossbow, thrown, pistol and musket.
        /// </summary>
        private void UpdateLabels()
        {
            if (clbFlags.GetItemChecked(0))
            {
                lblSpeed.Text = lang_Manueverability;
                lblMissile_Speed.Text = lang_Speed;
                lblThrust_Damage.Text = lang_Charge;
            }
            else
            {
                lblSpeed.Text = lang_Speed;
                lblMissile_Speed.Text = lang_Missile_Speed;
                lblThrust_Damage.Text = lang_Thrust_Damage;
            }

            if (clbFlags.GetItemChecked(10))
            {
                lblHead_Armor.Text = lang_Popularity;
                lblMax_Ammo.Text = lang_Food_Units;
            }
            else
            {
                lblHead_Armor.Text = lang_Head_Armor;
                lblMax_Ammo.Text = lang_Max_Ammo;
            }

            if (clbFlags.GetItemChecked(6))
            {
                lblBody_Armor.Text = lang_Resistance;
            }
            else
            {
                lblBody_Armor.Text = lang_Body_Armor;
            }

            if (clbFlags.GetItemChecked(7) ||
            clbFlags.GetItemChecked(8) ||
            clbFlags.GetItemChecked(9) ||
            clbFlags.GetItemChecked(15) ||
            clbFlags.GetItemChecked(16))
            {
                lblFoot_Armor.Text = lang_Accuracy;
            }
            else
            {
                lblFoot_Armor.Text = lang_Foot_Armor;
            }
        }

        /// <summary>
        /// Runs only after txtCost_Validating accepted the text, so this parse succeeds.
        /// AllowThousands turns "1,200" into 1200, and AllowDecimalPoint accepts "12.00" as 12. A
        /// nonzero fraction or a minus sign is already rejected during validation.
        /// </summary>
        private void txtCost_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].cost = uint.Parse(txtCost.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        /// <summary>
        /// Parsed with the fixed culture, so "2.5" is two and a half on any system. Validating has
        /// already rejected negative or non-numeric text.
        /// </summary>
        private void txtWeight_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].weight = float.Parse(txtWeight.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        /// <summary>
        /// The Validated handlers from here on follow the txtCost pattern: each parses its box as
        /// uint with the fixed culture and stores the result in the matching field of the selected
        /// item.
        /// </summary>
        private void txtAbundance_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].abundance = uint.Parse(txtAbundance.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        private void txtHeadArmor_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].headArmor = uint.Parse(txtHeadArmor.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        private void txtBodyArmor_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].bodyArmor = uint.Parse(txtBodyArmor.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        private void txtFootArmor_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].footArmor = uint.Parse(txtFootArmor.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        private void txtDifficulty_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].difficulty = uint.Parse(txtDifficulty.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        private void txtHitPoints_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].hitPoints = uint.Parse(txtHitPoints.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        private void txtSpeed_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].speed = uint.Parse(txtSpeed.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        private void txtMissileSpeed_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].missileSpeed = uint.Parse(txtMissileSpeed.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        private void txtWeaponLength_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].weaponLength = uint.Parse(txtWeaponLength.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        private void txtMaxAmmo_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].maxAmmo = uint.Parse(txtMaxAmmo.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
        }

        /// <summary>
        /// The type offset is added back before storing. An amount of 18 with Blunt selected is
        /// stored as 530, with Pierce as 274, and with Cut or any other text as 18.
        /// </summary>
        private void txtThrustDamage_Validated(object sender, EventArgs e)
        {
            uint td = uint.Parse(txtThrustDamage.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            if (cbThrustType.Text == lang_Blunt)
                ik.items[itemIdx].thrustDamage = td + 512;
            else if (cbThrustType.Text == lang_Pierce)
                ik.items[itemIdx].thrustDamage = td + 256;
            else
                ik.items[itemIdx].thrustDamage = td;
        }

        /// <summary>
        /// Same encoding as thrust damage: Blunt adds 512, Pierce adds 256, anything else adds
        /// nothing.
        /// </summary>
        private void txtSwingDamage_Validated(object sender, EventArgs e)
        {
            uint sd = uint.Parse(txtSwingDamage.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            if (cbSwingType.Text == lang_Blunt)
                ik.items[itemIdx].swingDamage = sd + 512;
            else if (cbSwingType.Text == lang_Pierce)
                ik.items[itemIdx].swingDamage = sd + 256;
            else
                ik.items[itemIdx].swingDamage = sd;
        }

        /// <summary>
        /// Accepts only whole numbers from 0 to 255, so the amount cannot reach the 256 offset and
        /// change the type. Text that fails to parse and values above 255 both land in the catch,
        /// which cancels the focus change and keeps the cursor in the box.
        /// </summary>
        private void txtThrustDamage_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint td = uint.Parse(txtThrustDamage.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                if (td > 255)
                    throw new Exception();
            }
            catch
            {
                e.Cancel = true;
                MessageBox.Show(lang_Damage_must_be_between_0_and_255, lang_Invalid_Amount);
            }
        }

        /// <summary>
        /// Same 0–255 rule for swing damage, so the stored value always decodes back to the type
        /// shown.
        /// </summary>
        private void txtSwingDamage_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint sd = uint.Parse(txtSwingDamage.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                if (sd > 255)
                    throw new Exception();
            }
            catch
            {
                e.Cancel = true;
                MessageBox.Show(lang_Damage_must_be_between_0_and_255, lang_Invalid_Amount);
            }
        }

        /// <summary>
        /// A new ItemKinds is built from the chosen file, and the first item is shown. Save, Edit
        /// and Advanced menus are enabled only here, after ik exists.
        /// </summary>
        private void openFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "item_kinds1.txt|item_kinds1.txt|All files (*.*)|*.*";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                ik = new ItemKinds(ofd.FileName);
                // Index 0 selects the first item after loading, which also fills every control
                // through cbItems_SelectedIndexChanged.
                InitializeControls(0);
                menSave_As.Enabled = true;
                menSave_File.Enabled = true;
                menAdvanced.Enabled = true;
                menEdit.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the item list as "index name1 (name0)". Setting Text selects the entry at
        /// index, which raises SelectedIndexChanged and reloads the controls. The index must be
        /// inside the rebuilt list.
        /// </summary>
        private void InitializeControls(int index)
        {
            EnableAllMembers(true);
            cbItems.Items.Clear();
            for (int i = 0; i < ik.items.Count; i++)
                cbItems.Items.Add(i + " " + ik.items[i].name[1] + " (" + ik.items[i].name[0] + ")");
            cbItems.Text = cbItems.Items[index].ToString();
        }

        private void saveFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (autoSave)
            {
                // With autosave on, the file on disk is copied to its own path with a
                // "_yyyyMMdd_HHmmss" suffix before it is written, so the previous contents
                // survive.
                string newFile = ik.Path + DateTime.Now.ToString("_yyyyMMdd_HHmmss");
                File.Copy(ik.Path, newFile);
            }
            ik.WriteItemKinds(ik.Path);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "text file (*.txt)|*.txt|All files (*.*)|*.*";
            sfd.OverwritePrompt = true;

            // After writing to the chosen file, ik is rebuilt from that file and the list is
            // rebuilt on the same item index.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ik.WriteItemKinds(sfd.FileName);
                ik = new ItemKinds(sfd.FileName);
                InitializeControls(itemIdx);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal dialog once it closes.
            using (AboutBox1 about = new AboutBox1())
            {
                about.ShowDialog(this);
            }
        }

        /// <summary>
        /// The check is only a trial parse, with the result discarded; the Validated handler parses
        /// again to store it. The message inserts sender.GetType().Name, which is the control's
        /// class name, between the two captions.
        /// </summary>
        private void txtCost_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint.Parse(txtCost.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                // Selecting the text lets the user retype at once, since cancelling keeps the
                // focus in this box.
                txtCost.SelectAll();
            }
        }

        private void txtWeight_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Without AllowLeadingSign, text such as "-1" already fails to parse, and the
                // explicit check also refuses negative results.
                float d1 = float.Parse(txtWeight.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                if (d1 < 0)
                    throw new Exception();
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                txtWeight.SelectAll();
            }
        }

        /// <summary>
        /// Each Validating handler from here on does the txtCost check for its own box: a uint
        /// parse with the fixed culture, a message and a cancel on failure, and the text selected
        /// again.
        /// </summary>
        private void txtAbundance_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint.Parse(txtAbundance.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                txtAbundance.SelectAll();
            }
        }

        private void txtHeadArmor_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint.Parse(txtHeadArmor.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                txtHeadArmor.SelectAll();
            }
        }

        private void txtBodyArmor_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint.Parse(txtBodyArmor.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                txtBodyArmor.SelectAll();
            }
        }

        private void txtFootArmor_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint.Parse(txtFootArmor.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                txtFootArmor.SelectAll();
            }
        }

        private void txtDifficulty_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint.Parse(txtDifficulty.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                txtDifficulty.SelectAll();
            }
        }

        private void txtHitPoints_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint.Parse(txtHitPoints.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                txtHitPoints.SelectAll();
            }
        }

        private void txtSpeed_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint.Parse(txtSpeed.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                txtSpeed.SelectAll();
            }
        }

        private void txtMissileSpeed_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint.Parse(txtMissileSpeed.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                txtMissileSpeed.SelectAll();
            }
        }

        private void txtWeaponLength_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint.Parse(txtWeaponLength.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                txtWeaponLength.SelectAll();
            }
        }

        private void txtMaxAmmo_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                uint.Parse(txtMaxAmmo.Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
            }
            catch
            {
                string msg = lang_Invalid + " " + sender.GetType().Name + " " + lang_Must_be_numeric_and_greater_than_or_equal_to_0;
                MessageBox.Show(msg, lang_Invalid_Amount);
                e.Cancel = true;
                txtMaxAmmo.SelectAll();
            }
        }

        /// <summary>
        /// Recalculates only the selected item. Weapon types (one-handed, two-handed, polearm) use
        /// CalcWeapon, armor types use CalcArmor, and other items are left as they are. The
        /// controls are then reloaded to show the new values.
        /// </summary>
        private void selectedWeaponToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ik.items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_one_handed_wpn) ||
            ik.items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_two_handed_wpn) ||
            ik.items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_polearm))
            {
                ik.CalcWeapon(itemIdx);
            }
            else if (ik.items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_body_armor) ||
            ik.items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_foot_armor) ||
            ik.items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_hand_armor) ||
            ik.items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_head_armor))
            {
                ik.CalcArmor(itemIdx);
            }
            cbItems_SelectedIndexChanged(new object(), new EventArgs());
        }

        /// <summary>
        /// Swaps the damage type while keeping the amount. It subtracts the offset the stored value
        /// already has and adds the offset of the type now shown. For example, 530 (Blunt, 18)
        /// switched to Pierce gives 530 − 512 = 18, plus 256 = 274. If Text matches none of the
        /// three captions, the old offset is added back and nothing changes.
        /// </summary>
        private void cbThrustType_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint cut = 0;
            uint pierce = 256;
            uint blunt = 512;
            uint subtract = 0;
            if (ik.items[itemIdx].thrustDamage >= pierce)
                subtract = pierce;
            if (ik.items[itemIdx].thrustDamage >= blunt)
                subtract = blunt;
            uint newValue = ik.items[itemIdx].thrustDamage - subtract;
            if (cbThrustType.Text == lang_Cut)
                subtract = cut;
            if (cbThrustType.Text == lang_Pierce)
                subtract = pierce;
            if (cbThrustType.Text == lang_Blunt)
                subtract = blunt;

            ik.items[itemIdx].thrustDamage = newValue + subtract;
        }

        /// <summary>
        /// Same offset swap for swing damage. A stored value below 256 counts as Cut, 256 to 511 as
        /// Pierce, and 512 and up as Blunt.
        /// </summary>
        private void cbSwingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint cut = 0;
            uint pierce = 256;
            uint blunt = 512;
            uint subtract = 0;
            if (ik.items[itemIdx].swingDamage >= pierce)
                subtract = pierce;
            if (ik.items[itemIdx].swingDamage >= blunt)
                subtract = blunt;
            uint newValue = ik.items[itemIdx].swingDamage - subtract;
            if (cbSwingType.Text == lang_Cut)
                subtract = cut;
            if (cbSwingType.Text == lang_Pierce)
                subtract = pierce;
            if (cbSwingType.Text == lang_Blunt)
                subtract = blunt;

            ik.items[itemIdx].swingDamage = newValue + subtract;
        }

        /// <summary>
        /// Runs CalcWeapon for every index in cbItems, then reloads the selected item into the
        /// controls.
        /// </summary>
        private void allWeaponsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cbItems.Items.Count; i++)
            {
                ik.CalcWeapon(i);
            }
            cbItems_SelectedIndexChanged(new object(), new EventArgs());
        }

        /// <summary>
        /// Moving focus to cbItems makes the focused edit box run its Validating and Validated
        /// handlers. Its value thus reaches the item before any menu command reads or saves it.
        /// </summary>
        private void menuStrip1_Click(object sender, EventArgs e)
        {
            cbItems.Focus();
        }

        /// <summary>
        /// Spaces are replaced by underscores before the name is stored, so a name stays a single
        /// token; "short sword" becomes "short_sword".
        /// </summary>
        private void txtName0_Validating(object sender, CancelEventArgs e)
        {
            txtName0.Text = txtName0.Text.Replace(' ', '_');
        }

        private void txtName1_Validating(object sender, CancelEventArgs e)
        {
            txtName1.Text = txtName1.Text.Replace(' ', '_');
        }

        private void txtName2_Validating(object sender, CancelEventArgs e)
        {
            txtName2.Text = txtName2.Text.Replace(' ', '_');
        }

        /// <summary>
        /// Stores the ID name and rewrites this item's entry in cbItems in the same "index name1
        /// (name0)" form used by InitializeControls.
        /// </summary>
        private void txtName0_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].name[0] = txtName0.Text;
            cbItems.Items[cbItems.SelectedIndex] = itemIdx + " " + txtName1.Text + " (" + txtName0.Text + ")";
        }

        private void txtName1_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].name[1] = txtName1.Text;
            cbItems.Items[cbItems.SelectedIndex] = itemIdx + " " + txtName1.Text + " (" + txtName0.Text + ")";
        }

        /// <summary>
        /// This name is not part of the item list caption, so only the item field is updated.
        /// </summary>
        private void txtName2_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].name[2] = txtName2.Text;
        }

        /// <summary>
        /// Shows the grid's data error text in a simple message box instead of the grid's own error
        /// dialog.
        /// </summary>
        private void dgMeshes_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message + " ");
        }

        private void dgMeshes_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // RowCount includes the trailing new row, so 2 means only one real mesh is left, and
            // that last one cannot be deleted. With 3 rows, meaning 2 meshes, the delete goes
            // ahead and 1 remains.
            if (dgMeshes.RowCount <= 2)
            {
                MessageBox.Show(lang_You_must_have_at_least_one_mesh, lang_Delete_prohibited);
                e.Cancel = true;
            }
            else
            {
                // The row and its animation share an index. A row at or past Count, such as the
                // new row, has no animation to remove.
                if (e.Row.Index < ik.items[itemIdx].animation.Count)
                    ik.items[itemIdx].animation.RemoveAt(e.Row.Index);
            }
        }

        private void dgMeshes_KeyDown(object sender, KeyEventArgs e)
        {
            // Mono's DataGridView deletes the selected rows on Delete without raising UserDeletingRow.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                foreach (DataGridViewRow row in dgMeshes.SelectedRows)
                    if (!row.IsNewRow)
                    {
                        // Each selected row goes through the same check as a mouse delete, so the
                        // one-mesh minimum is tested again before every single removal.
                        DataGridViewRowCancelEventArgs args = new DataGridViewRowCancelEventArgs(row);
                        dgMeshes_UserDeletingRow(dgMeshes, args);
                        if (!args.Cancel)
                            dgMeshes.Rows.Remove(row);
                    }
                dgMeshes.ClearSelection();
            }
        }

        private void dgMeshes_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Returns when no file is loaded, since there is no item to add a mesh to.
            if (ik == null)
                return;
            // The new row gets a default mesh ID, so its combo cell never holds a value outside
            // Column2's items.
            e.Row.Cells[1].Value = lang_None;
            // Windows raises this once the user types in the new row, and e.Row is the next one; Mono raises it on entering the new row.
            if (dgMeshes.CurrentRow.Index < e.Row.Index)
                ik.items[itemIdx].animation.Insert(e.Row.Index - 1, new Animation(string.Empty, 0));
        }

        private void dgMeshes_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises this before the edited value is stored in the cell: read what was entered.
            DataGridViewRow row = dgMeshes.Rows[e.RowIndex];
            // Rows whose name cell is still empty are ignored, so an untouched new row never
            // creates an animation.
            if (row.Cells[0].EditedFormattedValue.ToString() != "")
            {
                // A row one past the end of the list has no placeholder yet, so one is appended
                // before the write below.
                if (e.RowIndex == ik.items[itemIdx].animation.Count)
                    ik.items[itemIdx].animation.Add(new Animation(string.Empty, 0));
                if (e.RowIndex < ik.items[itemIdx].animation.Count)
                {
                    // The name is stored with spaces replaced by underscores, and the cell is
                    // updated to match; "my mesh" becomes "my_mesh".
                    string name = row.Cells[0].EditedFormattedValue.ToString().Replace(' ', '_');
                    row.Cells[0].Value = name;

                    ik.items[itemIdx].animation[e.RowIndex].name = name;

                    // Turns the caption back into the number used in cbItems_SelectedIndexChanged.
                    // None stores 0, and each ixmesh caption stores its fixed constant.
                    if ((string)row.Cells[1].EditedFormattedValue == lang_None)
                        ik.items[itemIdx].animation[e.RowIndex].number = 0;
                    if ((string)row.Cells[1].EditedFormattedValue == lang_ixmesh_inventory)
                        ik.items[itemIdx].animation[e.RowIndex].number = 0x1000000000000000;
                    if ((string)row.Cells[1].EditedFormattedValue == lang_ixmesh_flying_ammo)
                        ik.items[itemIdx].animation[e.RowIndex].number = 0x2000000000000000;
                    if ((string)row.Cells[1].EditedFormattedValue == lang_ixmesh_carry)
                        ik.items[itemIdx].animation[e.RowIndex].number = 0x3000000000000000;
                }
            }
        }

        private void menInsertItemToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removes the selected item, then reloads. While the combo still holds the old list, the
        /// step back in cbItems_SelectedIndexChanged keeps the index in range. InitializeControls
        /// then rebuilds the list so the index numbers shift down.
        /// </summary>
        private void menDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ik.items.RemoveAt(itemIdx);
            cbItems_SelectedIndexChanged(null, null);
            InitializeControls(itemIdx);
        }

        /// <summary>
        /// Inserts a new item built by BuildMainLine from the selected index at that same index.
        /// The source item moves to itemIdx + 1, which is why its triggers are copied from there.
        /// Rebuilding the list afterwards shows the new item selected and renumbers the entries
        /// after it.
        /// </summary>
        private void hereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitializeControls(itemIdx);
            ik.items.Insert(itemIdx, new Item(ik.BuildMainLine(itemIdx)));
            ik.items[itemIdx].triggers.AddRange(ik.items[itemIdx + 1].triggers);
            InitializeControls(itemIdx);
        }

        /// <summary>
        /// Appends a new item built from the selected one at the end of the list and copies the
        /// selected item's triggers to it. The selection stays on the original item.
        /// </summary>
        private void endOfFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitializeControls(itemIdx);
            ik.items.Insert(ik.items.Count, new Item(ik.BuildMainLine(itemIdx)));
            ik.items[ik.items.Count - 1].triggers.AddRange(ik.items[itemIdx].triggers);
            InitializeControls(itemIdx);
        }

        /// <summary>
        /// Replaces the trigger list with the non-empty lines of the box. Writing the list back
        /// removes blank lines from the display as well.
        /// </summary>
        private void txtTriggers_Validated(object sender, EventArgs e)
        {
            ik.items[itemIdx].triggers.Clear();
            foreach (string str in txtTriggers.Lines)
                if (!str.Equals(""))
                    ik.items[itemIdx].triggers.Add(str);
            txtTriggers.Lines = ik.items[itemIdx].triggers.ToArray();
        }

        /// <summary>
        /// Runs CalcWeapon for every item index and then reloads the selected item. cbItems holds
        /// one entry per item after InitializeControls, so its count bounds the loop.
        /// </summary>
        private void menAll_Weapon_Attributes_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cbItems.Items.Count; i++)
                ik.CalcWeapon(i);
            cbItems_SelectedIndexChanged(new object(), new EventArgs());
        }

        /// <summary>
        /// Runs CalcArmor for every item index the same way, then reloads the selected item.
        /// </summary>
        private void menAll_Armor_Attributes_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < cbItems.Items.Count; i++)
                ik.CalcArmor(i);
            cbItems_SelectedIndexChanged(new object(), new EventArgs());
        }

        /// <summary>
        /// Asks for a .csv target and shows the string returned by Export in a message box.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "comma delimited file (*.csv)|*.csv|All files (*.*)|*.*";
            sfd.OverwritePrompt = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show(ik.Export(sfd.FileName));
            }
        }
    }
}
