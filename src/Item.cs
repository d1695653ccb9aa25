/*
 * Parses one space-separated item record into public fields. The tokens are first compacted, then
 * read in order: three name tokens, then an animation count followed by that many name/number
 * pairs. Seventeen fields follow, holding flags, capabilities, cost, modifiers, weight and the
 * numeric stats. Flags, Capabilities and Modifiers are built from their raw tokens, and most
 * numbers are parsed with a fixed en-US culture.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Text;

namespace ItemEditor
{
    class Item
    {
        public string[] lineSplit;
        public string[] paramSplit;
        public string[] name = new string[3];
        public List<Animation> animation = new List<Animation>();
        public Flags flags;
        public Capabilities capabilities;
        public uint cost;
        public Modifiers modifiers;
        public float weight;
        public uint abundance;
        public uint headArmor;
        public uint bodyArmor;
        public uint footArmor;
        public uint difficulty;
        public uint hitPoints;
        public uint speed;
        public uint missileSpeed;
        public uint weaponLength;
        public uint maxAmmo;
        public uint thrustDamage;
        public uint swingDamage;
        private CultureInfo MyCultureInfo = new CultureInfo("en-US");
        public List<string> triggers = new List<string>();


        public Item(string itemString)
        {
            // Only the space character separates tokens, so tabs and line breaks stay inside them.
            // Runs of spaces produce empty entries, which the loop drops before the text is
            // rejoined and split again into paramSplit.
            lineSplit = itemString.Split(' ');
            StringBuilder builtString = new StringBuilder();
            foreach (string phrase in lineSplit)
            {
                if (phrase != "")
                    builtString.Append(phrase + " ");
            }
            // Drops the space added after the last token; if every token was empty, the builder is
            // empty and this call throws.
            builtString.Remove(builtString.Length - 1, 1);
            paramSplit = builtString.ToString().Split(' ');

            int count = 0;
            int animationCount;
            // count is both the position in paramSplit and the switch key. The names take three
            // passes, then one pass through case 3 and one through default read the rest. Tokens
            // left after the seventeen fields send the loop into default again.
            while (count <= paramSplit.GetUpperBound(0))
            {
                switch (count)
                {
                    case 0:
                    case 1:
                    case 2:
                        name[count] = paramSplit[count++];
                        break;
                    case 3:
                        animationCount = int.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        // With a count of 2, tokens 4 and 5 form the first pair and tokens 6 and 7
                        // the second, so count reaches 8 and default starts there; a count of 0
                        // leaves it at 4.
                        for (int animationIndex = 0; animationIndex < animationCount; animationIndex++)
                        {
                            // C# evaluates arguments left to right, so the name token is taken
                            // before the number token.
                            animation.Add(new Animation(paramSplit[count++], ulong.Parse(paramSplit[count++], 
                                NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo)));
                        }
                        break;
                    default:
                        flags = new Flags(paramSplit[count++]);
                        capabilities = new Capabilities(paramSplit[count++]);
                        cost = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        modifiers = new Modifiers(paramSplit[count++]);
                        // A decimal point and thousands separators are allowed but a sign or
                        // exponent is not, so "2.5" parses and "-1" throws.
                        weight = float.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        abundance = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        headArmor = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        bodyArmor = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        footArmor = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        difficulty = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        hitPoints = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        // Uses the default integer style and the current culture, so unlike the
                        // neighbouring fields a thousands separator here makes Parse throw.
                        speed = uint.Parse(paramSplit[count++]);
                        missileSpeed = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        weaponLength = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        maxAmmo = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        thrustDamage = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        swingDamage = uint.Parse(paramSplit[count++], 
                            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, MyCultureInfo);
                        break;
                }
            }
        }
    }
}
