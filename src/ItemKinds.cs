using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;

namespace ItemEditor
{
    /// <summary>
    /// Struct to handle information held in item_kinds1.txt and save it back.
    /// </summary>
    class ItemKinds
    {
        public string version;                          //Item_Kinds1.txt Version
        private string path;                             //Path from which the file was loaded
        public List<Item> items = new List<Item>();     //Items held in the file
        private CultureInfo MyCultureInfo = new CultureInfo("en-US");       //CultureInfo so we don't assume our culture settings. (Comma vs Period)
        #region File IO
        /// <summary>
        /// Loads the whole file as ASCII. The layout is a version line and an item count line, then
        /// for each item a main line, a trigger count, that many trigger lines and one separator
        /// line. Input that ends inside an item makes the list indexer throw
        /// ArgumentOutOfRangeException, and an empty file throws at the version line.
        /// </summary>
        public ItemKinds(string path)
        {
            string line = "";                           //Loaded Line
            List<string> lines = new List<string>();    //File contents
            StreamReader sr = new StreamReader(path, Encoding.ASCII);
            while (!sr.EndOfStream) { lines.Add(sr.ReadLine()); }   //Copy everything to a list
            sr.Close();                                 //Release the hold on the file
            version = lines[0];                         //Keep track of version to give to write if needed.
            int numTriggers = 0;                        //Number of triggers an item has
            int items_count = 0;                        //Even though we could get the items count now, we should keep it neat and just add every item, triggers, etc as we loop.
            int i = 2;                                  //Start Line of first Item
            while (i < lines.Count)                     //While we are in the file...
            {
                items.Add(new Item(lines[i++]));        //Add a new item with the main line
                // With en-US, AllowThousands and AllowDecimalPoint, "1,200" reads as 1200 and
                // "3.0" reads as 3. Leading or trailing spaces, or a non-zero fraction, make Parse
                // throw.
                numTriggers = int.Parse(lines[i++], NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo); //Get the number of triggers
                while (numTriggers-- > 0)
                {
                    // A blank trigger line still uses up one of the counted lines, so the reader
                    // stays in step with the file even though the blank is dropped.
                    line = lines[i++];
                    if (!line.Equals("")) items[items_count].triggers.Add(line);
                }                                       //Add all the triggers. We throw away blanks during the load & ignore them on save.
                items_count++;                          //Increase the item index
                // Skips the separator line that WriteItemKinds writes after every item.
                i++;
            }                                           //Loop until we are out of lines.
            this.path = path;                           //Path for writing back
        }
        public string Path { get { return path; } }
        /// <summary>
        /// Create an ItemKinds1.txt file from the Items.
        /// </summary>
        /// <param name="path"></param>
        public void WriteItemKinds(string path)
        {
            if (File.Exists(path)) File.Delete(path);           //Delete old, we want to create new.
            // ASCII matches the reader. Characters outside ASCII are written as '?'.
            StreamWriter sw = new StreamWriter(path, false, Encoding.ASCII);              //New File
            sw.WriteLine(version);                              //Put the version and count at top
            // The count comes from the list, so items added or removed in the editor are counted
            // correctly.
            sw.WriteLine(items.Count.ToString());
            for (int i = 0; i < items.Count; i++)               //Loop for Items
            {
                sw.WriteLine(BuildMainLine(i));                //Add primary Item Line
                sw.WriteLine(items[i].triggers.Count.ToString());   //Add Trigger Count
                for (int j = 0; j < items[i].triggers.Count; j++)   //Add Triggers
                    sw.WriteLine(items[i].triggers[j]);
                // The loader skips exactly one line after the triggers, so this line must stay.
                sw.WriteLine("");                                    //Add BLANK line (Useless line which is sometimes needed. 1 count is actually 2 lines, main info & trigger count. etc)
            }
            sw.Close();                                         //Release hold on file
        }
        /// <summary>
        /// Build the primary Item Line for writing.
        /// </summary>
        /// <param name="itmIdx"></param>
        /// <returns></returns>
        public string BuildMainLine(int itmIdx)
        {
            // Fields are separated by spaces, with a leading and a trailing space, and each
            // animation block is two spaces, the name, a space and the number. Weight always has
            // six decimals in en-US, so 3 becomes "3.000000" whatever the user's culture.
            StringBuilder sb = new StringBuilder();     //Building a big string faster...
            sb.Append(" " + items[itmIdx].name[0] + " ");    //Blank & Name
            sb.Append(items[itmIdx].name[1] + " ");     //Name & Name2
            sb.Append(items[itmIdx].name[2] + " ");     //Name2 & Mesh
            sb.Append(items[itmIdx].animation.Count);   //Animation Count
            for (int i = 0; i < items[itmIdx].animation.Count; i++) sb.Append("  " + items[itmIdx].animation[i].name + " " + items[itmIdx].animation[i].number.ToString());    //Animations, 2 spaces around each block, for some reason.
            // Flags, capabilities and modifiers are written as plain unsigned decimals.
            sb.Append("  " + items[itmIdx].flags.flags.ToString() + " ");           //Flags
            sb.Append(items[itmIdx].capabilities.capabilities.ToString() + " ");    //Capabilities)
            sb.Append(items[itmIdx].cost.ToString() + " ");                         //Cost
            sb.Append(items[itmIdx].modifiers.modifiers.ToString() + " ");          //Modifiers
            sb.Append(items[itmIdx].weight.ToString("0.000000", MyCultureInfo) + " ");         //Weight
            sb.Append(items[itmIdx].abundance.ToString() + " ");                    //Abundance
            sb.Append(items[itmIdx].headArmor.ToString() + " ");                    //Head Armor
            sb.Append(items[itmIdx].bodyArmor.ToString() + " ");                    //Body Armor
            sb.Append(items[itmIdx].footArmor.ToString() + " ");                    //Foot Armor
            sb.Append(items[itmIdx].difficulty.ToString() + " ");                   //Difficulty
            sb.Append(items[itmIdx].hitPoints.ToString() + " ");                    //HitPoints
            sb.Append(items[itmIdx].speed.ToString() + " ");                        //Speed
            sb.Append(items[itmIdx].missileSpeed.ToString() + " ");                 //Missile Speed
            sb.Append(items[itmIdx].weaponLength.ToString() + " ");                 //Weapon Length
            sb.Append(items[itmIdx].maxAmmo.ToString() + " ");                      //MaxAmmo
            sb.Append(items[itmIdx].thrustDamage.ToString() + " ");                 //Thrust Damage
            sb.Append(items[itmIdx].swingDamage.ToString() + " ");                  //Swing Damage
            return sb.ToString();
        }
        #endregion
        #region Weapon Calcs
        /// <summary>
        /// Calculation for any weapon.
        /// </summary>
        /// <param name="itemIdx"></param>
        public void CalcWeapon(int itemIdx)
        {
            // Recomputes speed, damage, cost and difficulty from weight and length. One-handed
            // wins over two-handed or polearm, and an item with none of the three flags is left
            // unchanged.
            bool one_handed = items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_one_handed_wpn);     //Check for 1 handed
            bool two_handed = items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_two_handed_wpn);     //Check for 2 handed
            bool polearm = items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_polearm);               //Check for a polearm
            int wpn_type_eql = 0;           //Base for equations
            if (one_handed)                 //Set Level, One handed, 1; Two Handed & Polearm are 2. If neither it is not a weapon.
                wpn_type_eql = 1;           
            else if (two_handed || polearm)
                wpn_type_eql = 2;
            if (wpn_type_eql == 0) return;  //Return if not a weapon.
            int thrustBonus, swingBonus;    //Thrust/Swing Bonuses (Lance/Glaive/Spears) Using weird equivilants.
            // Damage values carry a type in the 256 and 512 bits on top of the amount. The bonus
            // is that type part, and it is added back at the end so the type survives the
            // recalculation.
            if (items[itemIdx].thrustDamage >= 512) thrustBonus = 512;      //Each one of these if else's are to set bonuses appropriatly. (512 = 2 Handed Lance, 256 = 1 Handed lance, no matter what the damage is)
            else if (items[itemIdx].thrustDamage >= 256) thrustBonus = 256;
            else thrustBonus = 0;
            if (items[itemIdx].swingDamage >= 512) swingBonus = 512;
            else if (items[itemIdx].swingDamage >= 256) swingBonus = 256;
            else swingBonus = 0;
            //Equations DO NOT CHANGE!
            double Wx = 190;
            double Wr = 8;
            double Ws = 125;
            double Wt = 200;
            double Wq = 10;
            double Wh = 0.5;
            double Wa = 0.9;
            double Wy = 1;
            double Wz = 450;
            double Wi = 350;
            float Wp = items[itemIdx].weight;
            uint Wg = items[itemIdx].weaponLength;
            // Example: one-handed (factor 1), weight 1.5, length 95 gives 1520/9.5 = 160, then
            // ×200/295 = 108.5, then ×10/11 = 98.6, stored as 99.
            double W = Wx * Wr * wpn_type_eql / (Wr * wpn_type_eql + Wp) * Wt / (Wt + Wg) * Wq / (Wq + wpn_type_eql);       //Speed
            double Wb = 0;
            // An amount of zero, where the value is exactly its type bits, stays zero. Only items
            // that already deal this kind of damage get a computed amount.
            if (items[itemIdx].thrustDamage != thrustBonus) Wb = (Wr + Wp * 50) * W / Wz;       //Thrust Damage
            // Type multipliers are ×0.9 with no type bit, ×1 for 256 and ×0.5 for 512. Swing uses
            // the same rule.
            if (thrustBonus == 0) Wb *= Wa; else if (thrustBonus == 256) Wb *= Wy; else Wb *= Wh;
            double Wj = 0;
            if (items[itemIdx].swingDamage != swingBonus) Wj = Wp * Wg * W * Ws / (Ws + Wg) / Wi;   //Swing Damage
            if (swingBonus == 0) Wj *= Wa; else if (swingBonus == 256) Wj *= Wy; else Wj *= Wh;
            // Wd is the larger of the two rounded amounts, taken before the type bits are added
            // back. The cost is based on it.
            double Wd = Math.Round(Wj); if (Wb >= Wj) Wd = Math.Round(Wb);
            Wb += thrustBonus;
            Wj += swingBonus;
            double Wc = 9;
            double Wk = 80;
            double Wn = 49;
            double Wo = 141;
            double Wl = 27;
            double Wm = 240;
            double VL = 10;
            double VH = 1500;
            // Damage, speed and length are each scaled to 0..1 over 9..80, 49..141 and 27..240.
            // Values outside those ranges fall below 0 or above 1.
            double VV = (Wd - Wc) / (Wk - Wc);
            double VS = (Math.Round(W) - Wn) / (Wo - Wn);
            double VD = (Wg - Wl) / (Wm - Wl);
            VV = Adjust(VV); VS = Adjust(VS); VD = Adjust(VD);
            // Example: with all three scales at 1, each adjusts to 0.909, their product is 0.751,
            // and 10 + 0.751 × 1490 ≈ 1129 before the 1.1 factors.
            double VC = VL + VV * VS * VD * (VH - VL);                      //Value
            // These three checks each multiply by 1.1 on their own, so the total factor can reach
            // 1.331.
            if (!items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_two_handed)) VC *= 1.1;
            if (items[itemIdx].capabilities.GetCapability(Capabilities.CapabilityNames.itcf_horseback_slashleft_onehanded)
                || items[itemIdx].capabilities.GetCapability(Capabilities.CapabilityNames.itcf_horseback_slashright_onehanded)
                || items[itemIdx].weaponLength < 80) VC *= 1.1;
            if (items[itemIdx].capabilities.GetCapability(Capabilities.CapabilityNames.itcf_thrust_onehanded_lance_horseback)) VC *= 1.1;
            double One_Hand_Floater = 1; //Everything below here is close, Hard Difficulty!
            // When none of the bits in mask 3822 is set, difficulty is halved.
            if ((items[itemIdx].capabilities.capabilities & 3822) == 0) One_Hand_Floater = 0.5;
            // Example: weight 3 and length 100 give 3 × 150 − 225 = 225, and /100 = 2.25, stored
            // as 2 (or 1 when halved). Light or short weapons go negative and are clamped to 0.
            double VD2 = Wp * (Wg + 50) - 225; VD2 /= 100;
            VD2 *= One_Hand_Floater;
            if (VD2 < 0) VD2 = 0;
            // Outputs are written only here, so every formula above works on the item's original
            // values.
            items[itemIdx].speed = (uint)Math.Round(W);
            items[itemIdx].difficulty = (uint)Math.Round(VD2);
            items[itemIdx].cost = (uint)Math.Round(VC);
            items[itemIdx].swingDamage = (uint)Math.Round(Wj);
            items[itemIdx].thrustDamage = (uint)Math.Round(Wb);
        }
        /// <summary>
        /// Small equation.
        /// </summary>
        /// <param name="percent"></param>
        /// <returns></returns>
        private double Adjust(double percent)
        {
            // Maps 0 to 0, 0.5 to 0.714 and 1 to 0.909. The square makes negative inputs count
            // like positive ones.
            return Math.Pow(percent, 2) / (Math.Pow(percent, 2) + 0.1);
        }
        #endregion
        #region Armor Calcs
        /// <summary>
        /// Calculations for any armor on an item. 
        /// </summary>
        /// <param name="itemIdx"></param>
        public void CalcArmor(int itemIdx)
        {
            // Every matching type flag runs its calculation in this order. Each one writes cost
            // and difficulty, so with several flags the last one run decides them.
            if (items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_body_armor)) CalcBody(itemIdx);
            if (items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_foot_armor)) CalcFoot(itemIdx);
            if (items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_hand_armor)) CalcHand(itemIdx);
            if (items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_type_head_armor)) CalcHead(itemIdx);
        }
        /// <summary>
        /// Calculations for body armor.
        /// </summary>
        /// <param name="itemIdx"></param>
        private void CalcBody(int itemIdx)
        {
            //Equations DO NOT CHANGE!
            double U1;  //Floater Used to adjust for various factors
            // Either modifier bit makes the credit curve use weight squared instead of weight.
            if (items[itemIdx].modifiers.GetModifier(Modifiers.ModifierNames.imodbit_0x0000000008000000) || items[itemIdx].modifiers.GetModifier(Modifiers.ModifierNames.imodbit_0x0000000000020000))     //Check to see if the item is a cloak or good quality.
                U1 = 2;
            else
                U1 = 1;
            // A larger D needs more weight for the same credit.
            double D;
            if (items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_civilian))                  //Civilian Item, if it is a Cloak we bump the power slightly to be less equal.
            {
                if (U1 == 2)
                    D = 250;
                else
                    D = 25;
            }
            else
            {
                if (U1 == 2)
                    D = 100;
                else
                    D = 10;
            }
            double D1 = 75;
            // Example: non-civilian with no modifier (D=10) and weight 15 gives 15/25 × 75 = 45.
            double D2 = Math.Round(Math.Pow(items[itemIdx].weight, U1) / (Math.Pow(items[itemIdx].weight, U1) + D) * D1);              //Armor Caredit
            double l1 = items[itemIdx].footArmor; double l2 = items[itemIdx].bodyArmor;
            if (l1 + l2 == 0) l2 = 1;                                                       //No split yet: all the credit goes to body armor
            items[itemIdx].headArmor = 0;
            // The credit is split by the current foot-to-body ratio. Each part is rounded on its
            // own, so an even split of 45 gives 22 and 22, because Math.Round rounds halves to
            // even.
            items[itemIdx].footArmor = (uint)Math.Round(l1 / (l1 + l2) * D2);                          //Foot Armor
            items[itemIdx].bodyArmor = (uint)Math.Round(l2 / (l1 + l2) * D2);                          //Body Armor
            // With r as credit per weight unit, cost = credit^2.8/30 × r²/(r²+3). The cast drops
            // the fraction.
            double c = Math.Pow(D2, 2.8) / 30 * Math.Pow(D2 / items[itemIdx].weight, 2) / (Math.Pow(D2 / items[itemIdx].weight, 2) + 3);
            items[itemIdx].cost = (uint)c;                                                  //Cost
            // Example: weight 20 gives (20 − 8)/1.5 = 8.
            double d = (items[itemIdx].weight - 8) / 1.5;
            if (d <= 0) d = 0;
            items[itemIdx].difficulty = (uint)Math.Round(d);                                           //Difficulty
        }
        /// <summary>
        /// Calculations for foot armor.
        /// </summary>
        /// <param name="itemIdx"></param>
        private void CalcFoot(int itemIdx)
        {
            double U1;  //Floater Used to adjust for various factors
            // The exponent is 4 with either modifier and 1 without. Civilian items with a modifier
            // drop to 2.
            if (items[itemIdx].modifiers.GetModifier(Modifiers.ModifierNames.imodbit_0x0000000008000000) || items[itemIdx].modifiers.GetModifier(Modifiers.ModifierNames.imodbit_0x0000000000020000))  //Check to see if the item is a Good Quality and or a Cloak
                U1 = 4;
            else
                U1 = 1;
            double w3, D, U2;   //Floaters Used to adjust for various factors.
            if (items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_civilian))                  //If item is a civilian slow down body armors extraordinary speed.
            {
                if (U1 == 4)
                {
                    U1 = 2; D = 1; U2 = 5;
                }
                else
                {
                    D = 2; U2 = 10;
                }
            }
            else
            {
                if (U1 == 4)
                {
                    D = 1; U2 = 5;
                }
                else
                {
                    D = 4; U2 = 5;
                }
            }
            double w2 = 35;
            // Example: non-civilian with no modifier (D=4, U2=5) and weight 2 gives 8/13 × 35 =
            // 21.5, stored as 22.
            double w1 = Math.Round(Math.Pow(D * items[itemIdx].weight, U1) / (Math.Pow(D * items[itemIdx].weight, U1) + U2) * w2);          //Armor Credit
            items[itemIdx].bodyArmor = 0;
            items[itemIdx].headArmor = 0;
            items[itemIdx].footArmor = (uint)w1;                                         //Foot Armor
            // With credit 22 and weight 2, cost is 484 × 121/122 ≈ 480.
            w3 = Math.Pow(w1, 2) * Math.Pow(w1 / items[itemIdx].weight, 2) / (Math.Pow(w1 / items[itemIdx].weight, 2) + 1);              //Cost
            items[itemIdx].cost = (uint)w3;
            // Example: weight 3.5 gives 1.5/0.3 = 5.
            double t = (items[itemIdx].weight - 2) / 0.3;
            if (t <= 0) t = 0;
            items[itemIdx].difficulty = (uint)Math.Round(t);                                   //Difficulty
        }
        /// <summary>
        /// Calculations for hand armor. (Gauntlets)
        /// </summary>
        /// <param name="itemIdx"></param>
        private void CalcHand(int itemIdx)
        {
            double U1;  //Floater Used to adjust for various factors
            double w4, U2, D;   //Floaters Used to adjust for various factors.
            if (items[itemIdx].modifiers.GetModifier(Modifiers.ModifierNames.imodbit_0x0000000008000000) || items[itemIdx].modifiers.GetModifier(Modifiers.ModifierNames.imodbit_0x0000000000020000))      //Check to see if the item is a Good Quality and or a Cloak
            {
                w4 = 2; U2 = 6; D = 2;
            }
            else
            {
                w4 = 1; U2 = 4; D = 1;
            }
            U1 = 50;
            // Example: no modifier and weight 1 gives 1/5 × 50 = 10, cost 10³ = 1000 and
            // difficulty (1 − 0.6)/0.1 = 4.
            double w3 = Math.Round(Math.Pow(D * items[itemIdx].weight, w4) / (Math.Pow(D * items[itemIdx].weight, w4) + U2) * U1);                    //Armor Credit
            // Hand armor keeps its credit in bodyArmor, and head and foot are cleared.
            items[itemIdx].bodyArmor = (uint)w3;                                             //Body Armor
            items[itemIdx].headArmor = 0;
            items[itemIdx].footArmor = 0;
            double w2 = Math.Pow(w3, 3);
            items[itemIdx].cost = (uint)w2;                                             //Cost
            double t = (items[itemIdx].weight - 0.6) / 0.1;
            if (t <= 0) t = 0;
            items[itemIdx].difficulty = (uint)Math.Round(t);                                   //Difficulty
        }
        /// <summary>
        /// Calculations for head armor.
        /// </summary>
        /// <param name="itemIdx"></param>
        private void CalcHead(int itemIdx)
        {
            double w4;  //Floater Used to adjust for various factors
            double w1, D, U1;   //Floaters Used to adjust for various factors.
            if (items[itemIdx].modifiers.GetModifier(Modifiers.ModifierNames.imodbit_0x0000000008000000) || items[itemIdx].modifiers.GetModifier(Modifiers.ModifierNames.imodbit_0x0000000000020000))      //Check to see if the item is a Good Quality and or a Cloak
                w4 = 4;
            else
                w4 = 1;
            if (items[itemIdx].flags.GetFlag(Flags.FlagNames.itp_civilian))                               //If item is a civilian slow down head armors extraordinary speed.
            {
                if (w4 == 4)
                {
                    w4 = 2; D = 1; U1 = 5;
                }
                else
                {
                    D = 2; U1 = 10;
                }
            }
            else
            {
                if (w4 == 4)
                {
                    D = 1; U1 = 2.5;
                }
                else
                {
                    D = 4; U1 = 5;
                }
            }
            w1 = 50;
            // Example: non-civilian with no modifier (D=4, U1=5) and weight 2 gives 8/13 × 50 =
            // 30.8, stored as 31. Cost is 961/2 × 240.25/241.25 ≈ 478 and difficulty is 0.75/0.15
            // = 5.
            double w3 = Math.Round(Math.Pow(D * items[itemIdx].weight, w4) / (Math.Pow(D * items[itemIdx].weight, w4) + U1) * w1); //Armor Credit
            items[itemIdx].bodyArmor = 0;
            items[itemIdx].headArmor = (uint)w3;                                              //Head Armor
            items[itemIdx].footArmor = 0;
            double w2 = Math.Pow(w3, 2) / 2 * Math.Pow(w3 / items[itemIdx].weight, 2) / (Math.Pow(w3 / items[itemIdx].weight, 2) + 1); //Cost
            items[itemIdx].cost = (uint)w2;
            double t = (items[itemIdx].weight - 1.25) / 0.15;
            if (t <= 0) t = 0;
            items[itemIdx].difficulty = (uint)Math.Round(t);                                   //Difficulty
        }
        #endregion
        public string Export(string path)
        {
            try
            {
                // The default StreamWriter encoding is UTF-8, unlike the ASCII item file.
                StreamWriter sw = new StreamWriter(path);
                sw.WriteLine("#,name,weight,length,speed,head,body,foot,thrust,swing,cost");
                int count = 0;
                foreach (Item i in items)
                {
                    // Only items with one of these seven type flags get a row.
                    if (i.flags.GetFlag(Flags.FlagNames.itp_type_body_armor) ||
                        i.flags.GetFlag(Flags.FlagNames.itp_type_foot_armor) ||
                        i.flags.GetFlag(Flags.FlagNames.itp_type_hand_armor) ||
                        i.flags.GetFlag(Flags.FlagNames.itp_type_head_armor) ||
                        i.flags.GetFlag(Flags.FlagNames.itp_type_one_handed_wpn) ||
                        i.flags.GetFlag(Flags.FlagNames.itp_type_polearm) ||
                        i.flags.GetFlag(Flags.FlagNames.itp_type_two_handed_wpn))
                        sw.WriteLine(count + "," + i.name[0] + "," + i.weight.ToString(MyCultureInfo) + "," + i.weaponLength + ","
                            + i.speed + "," + i.headArmor + "," + i.bodyArmor + "," + i.footArmor + ","
                            + i.thrustDamage + "," + i.swingDamage + "," + i.cost);
                    // Counted for every item, so # is the item's index in the full list.
                    count++;
                }
                sw.Close();
            }
            catch (Exception e)
            {
                // Errors come back as message text, the same way as the success message.
                return e.Message;
            }
            return "Export Successful!";
        }
    }
}
