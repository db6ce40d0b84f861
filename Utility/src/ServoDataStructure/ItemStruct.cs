namespace Utility.ServoDataStructure
{
    /// <summary>
    /// combobox项结构
    /// </summary>
    public struct ItemStruct
    {
        public string Name; public object Value;
        /// <summary>
        /// Throws InvalidCastException when built with the string constructor.
        /// </summary>
        public int IntValue
        {
            get { return (int)Value; }
        }

        public string StrValue
        {
            get { return Value.ToString(); }
        }

        /// <summary>
        /// 初始化ItemStruct结构
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="val">值</param>
        public ItemStruct(string name, int val) { Name = name; Value = val; }
        /// <summary>
        /// 初始化ItemStruct结构
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="val">值</param>
        public ItemStruct(string name, string val) { Name = name; Value = val; }
        /// <summary>
        /// 多态
        /// </summary>
        public override string ToString()
        {
            // The combobox shows Name.
            return Name;
        }
    }
}
