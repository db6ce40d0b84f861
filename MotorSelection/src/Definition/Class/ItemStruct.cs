/*
 * Pairs a name with a boxed int or string value, and shows only Name through ToString.
 */
namespace MotorSelection.Definition.Class
{
    internal struct ItemStruct
    {
        public string Name;
        public object Value;
        public int IntValue
        {
            // Unboxing throws InvalidCastException when Value holds a string.
            get { return (int)Value; }
        }
        public string StrValue
        {
            // Throws on a default struct, whose Value is null.
            get { return Value.ToString(); }
        }
        public ItemStruct(string name,int val)
        {
            Name = name;
            Value = val;
        }
        public ItemStruct(string name, string val)
        {
            Name = name;
            Value = val;
        }
        public override string ToString()
        {
            return Name;
        }
    }
}
