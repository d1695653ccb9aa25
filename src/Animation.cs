/*
 * Pairs a name with a 64-bit number; Item builds a list of these while reading a record.
 */
namespace ItemEditor
{
    class Animation
    {
        public string name;
        public ulong number;

        public Animation(string name, ulong number)
        {
            this.name = name;
            this.number = number;
        }
    }
}
