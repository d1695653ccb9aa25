namespace ItemEditor
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.clbFlags = new System.Windows.Forms.CheckedListBox();
            this.clbCapabilities = new System.Windows.Forms.CheckedListBox();
            this.cbItems = new System.Windows.Forms.ComboBox();
            this.txtCost = new System.Windows.Forms.TextBox();
            this.clbModifiers = new System.Windows.Forms.CheckedListBox();
            this.txtAbundance = new System.Windows.Forms.TextBox();
            this.txtHeadArmor = new System.Windows.Forms.TextBox();
            this.txtBodyArmor = new System.Windows.Forms.TextBox();
            this.txtFootArmor = new System.Windows.Forms.TextBox();
            this.txtDifficulty = new System.Windows.Forms.TextBox();
            this.txtHitPoints = new System.Windows.Forms.TextBox();
            this.txtSpeed = new System.Windows.Forms.TextBox();
            this.txtThrustDamage = new System.Windows.Forms.TextBox();
            this.txtSwingDamage = new System.Windows.Forms.TextBox();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.txtMaxAmmo = new System.Windows.Forms.TextBox();
            this.txtWeaponLength = new System.Windows.Forms.TextBox();
            this.txtMissileSpeed = new System.Windows.Forms.TextBox();
            this.cbThrustType = new System.Windows.Forms.ComboBox();
            this.cbSwingType = new System.Windows.Forms.ComboBox();
            this.lblFlags = new System.Windows.Forms.Label();
            this.lblCapabilities = new System.Windows.Forms.Label();
            this.lblModifiers = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.lblAbundance = new System.Windows.Forms.Label();
            this.lblHead_Armor = new System.Windows.Forms.Label();
            this.lblBody_Armor = new System.Windows.Forms.Label();
            this.lblFoot_Armor = new System.Windows.Forms.Label();
            this.lblDifficulty = new System.Windows.Forms.Label();
            this.lblHit_Points = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblMissile_Speed = new System.Windows.Forms.Label();
            this.lblWeapon_Length = new System.Windows.Forms.Label();
            this.lblMax_Ammo = new System.Windows.Forms.Label();
            this.lblThrust_Damage = new System.Windows.Forms.Label();
            this.lblSwing_Damage = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menOpen_File = new System.Windows.Forms.ToolStripMenuItem();
            this.menSave_File = new System.Windows.Forms.ToolStripMenuItem();
            this.menSave_As = new System.Windows.Forms.ToolStripMenuItem();
            this.menExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.menHere = new System.Windows.Forms.ToolStripMenuItem();
            this.menEnd_Of_File = new System.Windows.Forms.ToolStripMenuItem();
            this.menDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menAdvanced = new System.Windows.Forms.ToolStripMenuItem();
            this.menCalculate_Attributes = new System.Windows.Forms.ToolStripMenuItem();
            this.menSelected_Item_Attributes = new System.Windows.Forms.ToolStripMenuItem();
            this.menAll_Weapon_Attributes = new System.Windows.Forms.ToolStripMenuItem();
            this.menAll_Armor_Attributes = new System.Windows.Forms.ToolStripMenuItem();
            this.menHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTriggers = new System.Windows.Forms.Label();
            this.txtName2 = new System.Windows.Forms.TextBox();
            this.txtName0 = new System.Windows.Forms.TextBox();
            this.txtName1 = new System.Windows.Forms.TextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.lblDisplay_Name_1 = new System.Windows.Forms.Label();
            this.lblDisplay_Name_2 = new System.Windows.Forms.Label();
            this.lblMeshes = new System.Windows.Forms.Label();
            this.dgMeshes = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.triggerCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.operationCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.inBut = new System.Windows.Forms.DataGridViewButtonColumn();
            this.outBut = new System.Windows.Forms.DataGridViewButtonColumn();
            this.argumentCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTriggers = new System.Windows.Forms.TextBox();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMeshes)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.form1BindingSource)).BeginInit();
            this.SuspendLayout();
            // clbFlags
            this.clbFlags.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.clbFlags.CheckOnClick = true;
            this.clbFlags.FormattingEnabled = true;
            this.clbFlags.Location = new System.Drawing.Point(2, 275);
            this.clbFlags.Name = "clbFlags";
            this.clbFlags.Size = new System.Drawing.Size(255, 679);
            this.clbFlags.TabIndex = 6;
            this.clbFlags.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbFlags_ItemCheck);
            // clbCapabilities
            this.clbCapabilities.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.clbCapabilities.CheckOnClick = true;
            this.clbCapabilities.FormattingEnabled = true;
            this.clbCapabilities.Location = new System.Drawing.Point(263, 275);
            this.clbCapabilities.Name = "clbCapabilities";
            this.clbCapabilities.Size = new System.Drawing.Size(255, 679);
            this.clbCapabilities.TabIndex = 7;
            this.clbCapabilities.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbCapabilities_ItemCheck);
            // cbItems
            this.cbItems.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItems.FormattingEnabled = true;
            this.cbItems.Location = new System.Drawing.Point(2, 27);
            this.cbItems.MaxDropDownItems = 50;
            this.cbItems.Name = "cbItems";
            this.cbItems.Size = new System.Drawing.Size(516, 21);
            this.cbItems.TabIndex = 0;
            this.cbItems.SelectedIndexChanged += new System.EventHandler(this.cbItems_SelectedIndexChanged);
            // txtCost
            this.txtCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCost.Location = new System.Drawing.Point(690, 465);
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(89, 20);
            this.txtCost.TabIndex = 9;
            this.txtCost.Validated += new System.EventHandler(this.txtCost_Validated);
            this.txtCost.Validating += new System.ComponentModel.CancelEventHandler(this.txtCost_Validating);
            // clbModifiers
            this.clbModifiers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clbModifiers.CheckOnClick = true;
            this.clbModifiers.FormattingEnabled = true;
            this.clbModifiers.Location = new System.Drawing.Point(524, 65);
            this.clbModifiers.Name = "clbModifiers";
            this.clbModifiers.Size = new System.Drawing.Size(255, 394);
            this.clbModifiers.TabIndex = 8;
            this.clbModifiers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbModifiers_ItemCheck);
            // txtAbundance
            this.txtAbundance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAbundance.Location = new System.Drawing.Point(690, 517);
            this.txtAbundance.Name = "txtAbundance";
            this.txtAbundance.Size = new System.Drawing.Size(89, 20);
            this.txtAbundance.TabIndex = 11;
            this.txtAbundance.Validated += new System.EventHandler(this.txtAbundance_Validated);
            this.txtAbundance.Validating += new System.ComponentModel.CancelEventHandler(this.txtAbundance_Validating);
            // txtHeadArmor
            this.txtHeadArmor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHeadArmor.Location = new System.Drawing.Point(690, 543);
            this.txtHeadArmor.Name = "txtHeadArmor";
            this.txtHeadArmor.Size = new System.Drawing.Size(89, 20);
            this.txtHeadArmor.TabIndex = 12;
            this.txtHeadArmor.Validated += new System.EventHandler(this.txtHeadArmor_Validated);
            this.txtHeadArmor.Validating += new System.ComponentModel.CancelEventHandler(this.txtHeadArmor_Validating);
            // txtBodyArmor
            this.txtBodyArmor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBodyArmor.Location = new System.Drawing.Point(690, 569);
            this.txtBodyArmor.Name = "txtBodyArmor";
            this.txtBodyArmor.Size = new System.Drawing.Size(89, 20);
            this.txtBodyArmor.TabIndex = 13;
            this.txtBodyArmor.Validated += new System.EventHandler(this.txtBodyArmor_Validated);
            this.txtBodyArmor.Validating += new System.ComponentModel.CancelEventHandler(this.txtBodyArmor_Validating);
            // txtFootArmor
            this.txtFootArmor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFootArmor.Location = new System.Drawing.Point(690, 595);
            this.txtFootArmor.Name = "txtFootArmor";
            this.txtFootArmor.Size = new System.Drawing.Size(89, 20);
            this.txtFootArmor.TabIndex = 14;
            this.txtFootArmor.Validated += new System.EventHandler(this.txtFootArmor_Validated);
            this.txtFootArmor.Validating += new System.ComponentModel.CancelEventHandler(this.txtFootArmor_Validating);
            // txtDifficulty
            this.txtDifficulty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDifficulty.Location = new System.Drawing.Point(690, 621);
            this.txtDifficulty.Name = "txtDifficulty";
            this.txtDifficulty.Size = new System.Drawing.Size(89, 20);
            this.txtDifficulty.TabIndex = 15;
            this.txtDifficulty.Validated += new System.EventHandler(this.txtDifficulty_Validated);
            this.txtDifficulty.Validating += new System.ComponentModel.CancelEventHandler(this.txtDifficulty_Validating);
            // txtHitPoints
            this.txtHitPoints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHitPoints.Location = new System.Drawing.Point(690, 647);
            this.txtHitPoints.Name = "txtHitPoints";
            this.txtHitPoints.Size = new System.Drawing.Size(89, 20);
            this.txtHitPoints.TabIndex = 16;
            this.txtHitPoints.Validated += new System.EventHandler(this.txtHitPoints_Validated);
            this.txtHitPoints.Validating += new System.ComponentModel.CancelEventHandler(this.txtHitPoints_Validating);
            // txtSpeed
            this.txtSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSpeed.Location = new System.Drawing.Point(690, 673);
            this.txtSpeed.Name = "txtSpeed";
            this.txtSpeed.Size = new System.Drawing.Size(89, 20);
            this.txtSpeed.TabIndex = 17;
            this.txtSpeed.Validated += new System.EventHandler(this.txtSpeed_Validated);
            this.txtSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtSpeed_Validating);
            // txtThrustDamage
            this.txtThrustDamage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtThrustDamage.Location = new System.Drawing.Point(716, 779);
            this.txtThrustDamage.Name = "txtThrustDamage";
            this.txtThrustDamage.Size = new System.Drawing.Size(63, 20);
            this.txtThrustDamage.TabIndex = 22;
            this.txtThrustDamage.Validated += new System.EventHandler(this.txtThrustDamage_Validated);
            this.txtThrustDamage.Validating += new System.ComponentModel.CancelEventHandler(this.txtThrustDamage_Validating);
            // txtSwingDamage
            this.txtSwingDamage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSwingDamage.Location = new System.Drawing.Point(716, 805);
            this.txtSwingDamage.Name = "txtSwingDamage";
            this.txtSwingDamage.Size = new System.Drawing.Size(63, 20);
            this.txtSwingDamage.TabIndex = 24;
            this.txtSwingDamage.Validated += new System.EventHandler(this.txtSwingDamage_Validated);
            this.txtSwingDamage.Validating += new System.ComponentModel.CancelEventHandler(this.txtSwingDamage_Validating);
            // txtWeight
            this.txtWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWeight.Location = new System.Drawing.Point(690, 491);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(89, 20);
            this.txtWeight.TabIndex = 10;
            this.txtWeight.Validated += new System.EventHandler(this.txtWeight_Validated);
            this.txtWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txtWeight_Validating);
            // txtMaxAmmo
            this.txtMaxAmmo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxAmmo.Location = new System.Drawing.Point(690, 750);
            this.txtMaxAmmo.Name = "txtMaxAmmo";
            this.txtMaxAmmo.Size = new System.Drawing.Size(89, 20);
            this.txtMaxAmmo.TabIndex = 20;
            this.txtMaxAmmo.Validated += new System.EventHandler(this.txtMaxAmmo_Validated);
            this.txtMaxAmmo.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaxAmmo_Validating);
            // txtWeaponLength
            this.txtWeaponLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWeaponLength.Location = new System.Drawing.Point(690, 725);
            this.txtWeaponLength.Name = "txtWeaponLength";
            this.txtWeaponLength.Size = new System.Drawing.Size(89, 20);
            this.txtWeaponLength.TabIndex = 19;
            this.txtWeaponLength.Validated += new System.EventHandler(this.txtWeaponLength_Validated);
            this.txtWeaponLength.Validating += new System.ComponentModel.CancelEventHandler(this.txtWeaponLength_Validating);
            // txtMissileSpeed
            this.txtMissileSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMissileSpeed.Location = new System.Drawing.Point(690, 699);
            this.txtMissileSpeed.Name = "txtMissileSpeed";
            this.txtMissileSpeed.Size = new System.Drawing.Size(89, 20);
            this.txtMissileSpeed.TabIndex = 18;
            this.txtMissileSpeed.Validated += new System.EventHandler(this.txtMissileSpeed_Validated);
            this.txtMissileSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtMissileSpeed_Validating);
            // cbThrustType
            this.cbThrustType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbThrustType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbThrustType.FormattingEnabled = true;
            this.cbThrustType.Location = new System.Drawing.Point(607, 779);
            this.cbThrustType.Name = "cbThrustType";
            this.cbThrustType.Size = new System.Drawing.Size(103, 21);
            this.cbThrustType.TabIndex = 21;
            this.cbThrustType.SelectedIndexChanged += new System.EventHandler(this.cbThrustType_SelectedIndexChanged);
            // cbSwingType
            this.cbSwingType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSwingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSwingType.FormattingEnabled = true;
            this.cbSwingType.Location = new System.Drawing.Point(606, 806);
            this.cbSwingType.Name = "cbSwingType";
            this.cbSwingType.Size = new System.Drawing.Size(104, 21);
            this.cbSwingType.TabIndex = 23;
            this.cbSwingType.SelectedIndexChanged += new System.EventHandler(this.cbSwingType_SelectedIndexChanged);
            // lblFlags
            this.lblFlags.AutoSize = true;
            this.lblFlags.Location = new System.Drawing.Point(11, 259);
            this.lblFlags.Name = "lblFlags";
            this.lblFlags.Size = new System.Drawing.Size(32, 13);
            this.lblFlags.TabIndex = 21;
            this.lblFlags.Text = "Flags";
            // lblCapabilities
            this.lblCapabilities.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCapabilities.AutoSize = true;
            this.lblCapabilities.Location = new System.Drawing.Point(271, 259);
            this.lblCapabilities.Name = "lblCapabilities";
            this.lblCapabilities.Size = new System.Drawing.Size(60, 13);
            this.lblCapabilities.TabIndex = 22;
            this.lblCapabilities.Text = "Capabilities";
            // lblModifiers
            this.lblModifiers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblModifiers.AutoSize = true;
            this.lblModifiers.Location = new System.Drawing.Point(533, 49);
            this.lblModifiers.Name = "lblModifiers";
            this.lblModifiers.Size = new System.Drawing.Size(49, 13);
            this.lblModifiers.TabIndex = 23;
            this.lblModifiers.Text = "Modifiers";
            // lblCost
            this.lblCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(592, 472);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(28, 13);
            this.lblCost.TabIndex = 24;
            this.lblCost.Text = "Cost";
            // lblWeight
            this.lblWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(592, 494);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(41, 13);
            this.lblWeight.TabIndex = 25;
            this.lblWeight.Text = "Weight";
            // lblAbundance
            this.lblAbundance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAbundance.AutoSize = true;
            this.lblAbundance.Location = new System.Drawing.Point(592, 520);
            this.lblAbundance.Name = "lblAbundance";
            this.lblAbundance.Size = new System.Drawing.Size(62, 13);
            this.lblAbundance.TabIndex = 26;
            this.lblAbundance.Text = "Abundance";
            // lblHead_Armor
            this.lblHead_Armor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHead_Armor.AutoSize = true;
            this.lblHead_Armor.Location = new System.Drawing.Point(592, 546);
            this.lblHead_Armor.Name = "lblHead_Armor";
            this.lblHead_Armor.Size = new System.Drawing.Size(63, 13);
            this.lblHead_Armor.TabIndex = 27;
            this.lblHead_Armor.Text = "Head Armor";
            // lblBody_Armor
            this.lblBody_Armor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBody_Armor.AutoSize = true;
            this.lblBody_Armor.Location = new System.Drawing.Point(592, 572);
            this.lblBody_Armor.Name = "lblBody_Armor";
            this.lblBody_Armor.Size = new System.Drawing.Size(61, 13);
            this.lblBody_Armor.TabIndex = 28;
            this.lblBody_Armor.Text = "Body Armor";
            // lblFoot_Armor
            this.lblFoot_Armor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFoot_Armor.AutoSize = true;
            this.lblFoot_Armor.Location = new System.Drawing.Point(592, 598);
            this.lblFoot_Armor.Name = "lblFoot_Armor";
            this.lblFoot_Armor.Size = new System.Drawing.Size(58, 13);
            this.lblFoot_Armor.TabIndex = 29;
            this.lblFoot_Armor.Text = "Foot Armor";
            // lblDifficulty
            this.lblDifficulty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDifficulty.AutoSize = true;
            this.lblDifficulty.Location = new System.Drawing.Point(592, 624);
            this.lblDifficulty.Name = "lblDifficulty";
            this.lblDifficulty.Size = new System.Drawing.Size(47, 13);
            this.lblDifficulty.TabIndex = 30;
            this.lblDifficulty.Text = "Difficulty";
            // lblHit_Points
            this.lblHit_Points.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHit_Points.AutoSize = true;
            this.lblHit_Points.Location = new System.Drawing.Point(592, 650);
            this.lblHit_Points.Name = "lblHit_Points";
            this.lblHit_Points.Size = new System.Drawing.Size(52, 13);
            this.lblHit_Points.TabIndex = 31;
            this.lblHit_Points.Text = "Hit Points";
            // lblSpeed
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(592, 676);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(38, 13);
            this.lblSpeed.TabIndex = 32;
            this.lblSpeed.Text = "Speed";
            // lblMissile_Speed
            this.lblMissile_Speed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMissile_Speed.AutoSize = true;
            this.lblMissile_Speed.Location = new System.Drawing.Point(592, 702);
            this.lblMissile_Speed.Name = "lblMissile_Speed";
            this.lblMissile_Speed.Size = new System.Drawing.Size(72, 13);
            this.lblMissile_Speed.TabIndex = 33;
            this.lblMissile_Speed.Text = "Missile Speed";
            // lblWeapon_Length
            this.lblWeapon_Length.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWeapon_Length.AutoSize = true;
            this.lblWeapon_Length.Location = new System.Drawing.Point(592, 728);
            this.lblWeapon_Length.Name = "lblWeapon_Length";
            this.lblWeapon_Length.Size = new System.Drawing.Size(84, 13);
            this.lblWeapon_Length.TabIndex = 34;
            this.lblWeapon_Length.Text = "Weapon Length";
            // lblMax_Ammo
            this.lblMax_Ammo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMax_Ammo.AutoSize = true;
            this.lblMax_Ammo.Location = new System.Drawing.Point(592, 753);
            this.lblMax_Ammo.Name = "lblMax_Ammo";
            this.lblMax_Ammo.Size = new System.Drawing.Size(59, 13);
            this.lblMax_Ammo.TabIndex = 35;
            this.lblMax_Ammo.Text = "Max Ammo";
            // lblThrust_Damage
            this.lblThrust_Damage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblThrust_Damage.AutoSize = true;
            this.lblThrust_Damage.Location = new System.Drawing.Point(521, 782);
            this.lblThrust_Damage.Name = "lblThrust_Damage";
            this.lblThrust_Damage.Size = new System.Drawing.Size(80, 13);
            this.lblThrust_Damage.TabIndex = 36;
            this.lblThrust_Damage.Text = "Thrust Damage";
            // lblSwing_Damage
            this.lblSwing_Damage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSwing_Damage.AutoSize = true;
            this.lblSwing_Damage.Location = new System.Drawing.Point(521, 809);
            this.lblSwing_Damage.Name = "lblSwing_Damage";
            this.lblSwing_Damage.Size = new System.Drawing.Size(79, 13);
            this.lblSwing_Damage.TabIndex = 37;
            this.lblSwing_Damage.Text = "Swing Damage";
            // menuStrip1
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menFile,
            this.menEdit,
            this.menAdvanced,
            this.menHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(782, 24);
            this.menuStrip1.TabIndex = 38;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Click += new System.EventHandler(this.menuStrip1_Click);
            // menFile
            this.menFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menOpen_File,
            this.menSave_File,
            this.menSave_As,
            this.menExit});
            this.menFile.Name = "menFile";
            this.menFile.Size = new System.Drawing.Size(35, 20);
            this.menFile.Text = "File";
            // menOpen_File
            this.menOpen_File.Name = "menOpen_File";
            this.menOpen_File.Size = new System.Drawing.Size(130, 22);
            this.menOpen_File.Text = "Open File";
            this.menOpen_File.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // menSave_File
            this.menSave_File.Enabled = false;
            this.menSave_File.Name = "menSave_File";
            this.menSave_File.Size = new System.Drawing.Size(130, 22);
            this.menSave_File.Text = "Save File";
            this.menSave_File.Click += new System.EventHandler(this.saveFileToolStripMenuItem_Click);
            // menSave_As
            this.menSave_As.Enabled = false;
            this.menSave_As.Name = "menSave_As";
            this.menSave_As.Size = new System.Drawing.Size(130, 22);
            this.menSave_As.Text = "Save As";
            this.menSave_As.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // menExit
            this.menExit.Name = "menExit";
            this.menExit.Size = new System.Drawing.Size(130, 22);
            this.menExit.Text = "Exit";
            this.menExit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // menEdit
            this.menEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menInsert,
            this.menDelete});
            this.menEdit.Enabled = false;
            this.menEdit.Name = "menEdit";
            this.menEdit.Size = new System.Drawing.Size(37, 20);
            this.menEdit.Text = "Edit";
            // menInsert
            this.menInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menHere,
            this.menEnd_Of_File});
            this.menInsert.Name = "menInsert";
            this.menInsert.Size = new System.Drawing.Size(126, 22);
            this.menInsert.Text = "Insert...";
            // menHere
            this.menHere.Name = "menHere";
            this.menHere.Size = new System.Drawing.Size(133, 22);
            this.menHere.Text = "Here";
            this.menHere.Click += new System.EventHandler(this.hereToolStripMenuItem_Click);
            // menEnd_Of_File
            this.menEnd_Of_File.Name = "menEnd_Of_File";
            this.menEnd_Of_File.Size = new System.Drawing.Size(133, 22);
            this.menEnd_Of_File.Text = "End of file";
            this.menEnd_Of_File.Click += new System.EventHandler(this.endOfFileToolStripMenuItem_Click);
            // menDelete
            this.menDelete.Name = "menDelete";
            this.menDelete.Size = new System.Drawing.Size(126, 22);
            this.menDelete.Text = "Delete";
            this.menDelete.Click += new System.EventHandler(this.menDeleteToolStripMenuItem_Click);
            // menAdvanced
            this.menAdvanced.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menCalculate_Attributes,
            this.exportToolStripMenuItem});
            this.menAdvanced.Enabled = false;
            this.menAdvanced.Name = "menAdvanced";
            this.menAdvanced.Size = new System.Drawing.Size(67, 20);
            this.menAdvanced.Text = "Advanced";
            // menCalculate_Attributes
            this.menCalculate_Attributes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menSelected_Item_Attributes,
            this.menAll_Weapon_Attributes,
            this.menAll_Armor_Attributes});
            this.menCalculate_Attributes.Name = "menCalculate_Attributes";
            this.menCalculate_Attributes.Size = new System.Drawing.Size(180, 22);
            this.menCalculate_Attributes.Text = "Calculate Attributes";
            // menSelected_Item_Attributes
            this.menSelected_Item_Attributes.Name = "menSelected_Item_Attributes";
            this.menSelected_Item_Attributes.Size = new System.Drawing.Size(202, 22);
            this.menSelected_Item_Attributes.Text = "Selected Item Attributes";
            this.menSelected_Item_Attributes.Click += new System.EventHandler(this.selectedWeaponToolStripMenuItem_Click);
            // menAll_Weapon_Attributes
            this.menAll_Weapon_Attributes.Name = "menAll_Weapon_Attributes";
            this.menAll_Weapon_Attributes.Size = new System.Drawing.Size(202, 22);
            this.menAll_Weapon_Attributes.Text = "All Weapon Attributes";
            this.menAll_Weapon_Attributes.Click += new System.EventHandler(this.menAll_Weapon_Attributes_Click);
            // menAll_Armor_Attributes
            this.menAll_Armor_Attributes.Name = "menAll_Armor_Attributes";
            this.menAll_Armor_Attributes.Size = new System.Drawing.Size(202, 22);
            this.menAll_Armor_Attributes.Text = "All Armor Attributes";
            this.menAll_Armor_Attributes.Click += new System.EventHandler(this.menAll_Armor_Attributes_Click);
            // menHelp
            this.menHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menAbout});
            this.menHelp.Name = "menHelp";
            this.menHelp.Size = new System.Drawing.Size(40, 20);
            this.menHelp.Text = "Help";
            // menAbout
            this.menAbout.Name = "menAbout";
            this.menAbout.Size = new System.Drawing.Size(114, 22);
            this.menAbout.Text = "About";
            this.menAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // lblTriggers
            this.lblTriggers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTriggers.AutoSize = true;
            this.lblTriggers.Location = new System.Drawing.Point(521, 841);
            this.lblTriggers.Name = "lblTriggers";
            this.lblTriggers.Size = new System.Drawing.Size(45, 13);
            this.lblTriggers.TabIndex = 40;
            this.lblTriggers.Text = "Triggers";
            // txtName2
            this.txtName2.Location = new System.Drawing.Point(96, 117);
            this.txtName2.Name = "txtName2";
            this.txtName2.Size = new System.Drawing.Size(421, 20);
            this.txtName2.TabIndex = 3;
            this.txtName2.Validated += new System.EventHandler(this.txtName2_Validated);
            this.txtName2.Validating += new System.ComponentModel.CancelEventHandler(this.txtName2_Validating);
            // txtName0
            this.txtName0.Location = new System.Drawing.Point(96, 65);
            this.txtName0.Name = "txtName0";
            this.txtName0.Size = new System.Drawing.Size(421, 20);
            this.txtName0.TabIndex = 1;
            this.txtName0.Validated += new System.EventHandler(this.txtName0_Validated);
            this.txtName0.Validating += new System.ComponentModel.CancelEventHandler(this.txtName0_Validating);
            // txtName1
            this.txtName1.Location = new System.Drawing.Point(96, 91);
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new System.Drawing.Size(421, 20);
            this.txtName1.TabIndex = 2;
            this.txtName1.Validated += new System.EventHandler(this.txtName1_Validated);
            this.txtName1.Validating += new System.ComponentModel.CancelEventHandler(this.txtName1_Validating);
            // lblID
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(-1, 68);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(18, 13);
            this.lblID.TabIndex = 44;
            this.lblID.Text = "ID";
            // lblDisplay_Name_1
            this.lblDisplay_Name_1.AutoSize = true;
            this.lblDisplay_Name_1.Location = new System.Drawing.Point(-1, 94);
            this.lblDisplay_Name_1.Name = "lblDisplay_Name_1";
            this.lblDisplay_Name_1.Size = new System.Drawing.Size(78, 13);
            this.lblDisplay_Name_1.TabIndex = 45;
            this.lblDisplay_Name_1.Text = "Display Name1";
            // lblDisplay_Name_2
            this.lblDisplay_Name_2.AutoSize = true;
            this.lblDisplay_Name_2.Location = new System.Drawing.Point(-1, 120);
            this.lblDisplay_Name_2.Name = "lblDisplay_Name_2";
            this.lblDisplay_Name_2.Size = new System.Drawing.Size(78, 13);
            this.lblDisplay_Name_2.TabIndex = 46;
            this.lblDisplay_Name_2.Text = "Display Name2";
            // lblMeshes
            this.lblMeshes.AutoSize = true;
            this.lblMeshes.Location = new System.Drawing.Point(-1, 165);
            this.lblMeshes.Name = "lblMeshes";
            this.lblMeshes.Size = new System.Drawing.Size(44, 13);
            this.lblMeshes.TabIndex = 47;
            this.lblMeshes.Text = "Meshes";
            // dgMeshes
            this.dgMeshes.AllowUserToResizeColumns = false;
            this.dgMeshes.AllowUserToResizeRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMeshes.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgMeshes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgMeshes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMeshes.DefaultCellStyle = cellStyle;
            this.dgMeshes.Location = new System.Drawing.Point(79, 145);
            this.dgMeshes.Name = "dgMeshes";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMeshes.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgMeshes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgMeshes.Size = new System.Drawing.Size(438, 100);
            this.dgMeshes.TabIndex = 4;
            this.dgMeshes.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgMeshes_UserDeletingRow);
            this.dgMeshes.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgMeshes_UserAddedRow);
            this.dgMeshes.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMeshes_CellValidated);
            this.dgMeshes.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgMeshes_DataError);
            this.dgMeshes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMeshes_KeyDown);
            // Column1
            this.Column1.HeaderText = "Mesh Name";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Width = 245;
            // Column2
            this.Column2.AutoComplete = false;
            this.Column2.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Column2.HeaderText = "Mesh ID";
            this.Column2.Items.AddRange(new object[] {
            "None",
            "ixmesh_inventory",
            "ixmesh_flying_ammo",
            "ixmesh_carry"});
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.Width = 130;
            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(117, 26);
            this.contextMenuStrip1.Text = "Delete";
            // toolStripMenuItem1
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem1.Text = "Delete";
            // triggerCol
            this.triggerCol.HeaderText = "TriggerType";
            this.triggerCol.Name = "triggerCol";
            this.triggerCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.triggerCol.Width = 150;
            // operationCol
            this.operationCol.HeaderText = "OperationType";
            this.operationCol.Name = "operationCol";
            this.operationCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.operationCol.Width = 150;
            // inBut
            this.inBut.HeaderText = "";
            this.inBut.Name = "inBut";
            this.inBut.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.inBut.Text = "->";
            this.inBut.Width = 20;
            // outBut
            this.outBut.HeaderText = "";
            this.outBut.Name = "outBut";
            this.outBut.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.outBut.Text = "<-";
            this.outBut.Width = 20;
            // argumentCol
            this.argumentCol.HeaderText = "Argument";
            this.argumentCol.Name = "argumentCol";
            // txtTriggers
            this.txtTriggers.AcceptsReturn = true;
            this.txtTriggers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTriggers.Location = new System.Drawing.Point(524, 860);
            this.txtTriggers.Multiline = true;
            this.txtTriggers.Name = "txtTriggers";
            this.txtTriggers.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTriggers.Size = new System.Drawing.Size(255, 93);
            this.txtTriggers.TabIndex = 48;
            this.txtTriggers.WordWrap = false;
            this.txtTriggers.Validated += new System.EventHandler(this.txtTriggers_Validated);
            // exportToolStripMenuItem
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // form1BindingSource
            this.form1BindingSource.DataSource = typeof(ItemEditor.Form1);
            // Form1
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(782, 1000);
            this.Controls.Add(this.txtTriggers);
            this.Controls.Add(this.dgMeshes);
            this.Controls.Add(this.lblMeshes);
            this.Controls.Add(this.lblDisplay_Name_2);
            this.Controls.Add(this.lblDisplay_Name_1);
            this.Controls.Add(this.txtName1);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.txtName0);
            this.Controls.Add(this.txtName2);
            this.Controls.Add(this.lblTriggers);
            this.Controls.Add(this.lblSwing_Damage);
            this.Controls.Add(this.lblThrust_Damage);
            this.Controls.Add(this.lblMax_Ammo);
            this.Controls.Add(this.lblWeapon_Length);
            this.Controls.Add(this.lblMissile_Speed);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.lblHit_Points);
            this.Controls.Add(this.lblDifficulty);
            this.Controls.Add(this.lblFoot_Armor);
            this.Controls.Add(this.lblHead_Armor);
            this.Controls.Add(this.lblBody_Armor);
            this.Controls.Add(this.lblAbundance);
            this.Controls.Add(this.lblWeight);
            this.Controls.Add(this.lblCost);
            this.Controls.Add(this.lblModifiers);
            this.Controls.Add(this.lblCapabilities);
            this.Controls.Add(this.lblFlags);
            this.Controls.Add(this.cbSwingType);
            this.Controls.Add(this.cbThrustType);
            this.Controls.Add(this.txtMissileSpeed);
            this.Controls.Add(this.txtWeaponLength);
            this.Controls.Add(this.txtMaxAmmo);
            this.Controls.Add(this.txtWeight);
            this.Controls.Add(this.txtSwingDamage);
            this.Controls.Add(this.txtThrustDamage);
            this.Controls.Add(this.txtSpeed);
            this.Controls.Add(this.txtHitPoints);
            this.Controls.Add(this.txtDifficulty);
            this.Controls.Add(this.txtFootArmor);
            this.Controls.Add(this.txtBodyArmor);
            this.Controls.Add(this.txtHeadArmor);
            this.Controls.Add(this.txtAbundance);
            this.Controls.Add(this.clbModifiers);
            this.Controls.Add(this.txtCost);
            this.Controls.Add(this.cbItems);
            this.Controls.Add(this.clbCapabilities);
            this.Controls.Add(this.clbFlags);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(790, 420);
            this.Name = "Form1";
            this.Text = "Mount&Blade Item Editor";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMeshes)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.form1BindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
