/*
 * Holds one parameter as read from XML, with its numbers still as text, and ConvertParam builds a
 * RealParaItem from it. ConvertParam first copies and parses the plain fields, then runs five
 * helpers in a fixed order, each filling more of the new item: description, Modbus address, option
 * list, bit range and fit modes. The helpers read item.SerialNumber, in which '~' has already
 * become the full-width '～', so their splits and checks look for the full-width form.
 */
namespace Utility.ServoDataStructure
{
    using System;

    public class XMLParaItem
    {
        public string SerialNumber { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Unit { get; set; }

        public string DefaultValue { get; set; }

        public bool IsHex { get; set; }

        public bool IsUnsigned { get; set; }

        public bool IsWR { get; set; }

        public bool Hide { get; set; }

        public string Min { get; set; }

        public string Max { get; set; }

        public string ComBoxName { get; set; }

        public int ChangeState { get; set; }

        public string FitMode { get; set; }

        public int AxisFitMode { get; set; }

        public RealParaItem ConvertParam()
        {
            // DefaultValue, Min and Max are parsed as base 16 when IsHex is set and as decimal
            // otherwise, so missing or malformed text throws here. A null Unit becomes "-", and a
            // Unit with a newline after its first character holds two lines: the second line is
            // used unless Lang.Nation is "zh-CHS".
            var item = new RealParaItem
                    {
                        SerialNumber = SerialNumber.Replace("~", "～"),
                        Name = Lang.Tr(Name),
                        Unit = Unit == null ? "-" : (Unit.IndexOf("\n", StringComparison.Ordinal) > 0 ? Lang.Nation != "zh-CHS" ? Unit.Split('\n')[1] : Unit.Split('\n')[0] : Unit),
                        DefaultValue = IsHex ? Convert.ToInt32(DefaultValue, 16) : Convert.ToInt32(DefaultValue),
                        Min = IsHex ? Convert.ToInt32(Min, 16) : Convert.ToInt32(Min),
                        Max = IsHex ? Convert.ToInt32(Max, 16) : Convert.ToInt32(Max),
                        IsHex = IsHex,
                        IsUnsigned = IsUnsigned,
                        ChangeState = ChangeState,
                        IsWR = IsWR,
                        Hide = Hide,
                        AxisFitMode = AxisFitMode
                    };

            GetDescription(item);
            GetAddress(item);
            GetComboxStruct(item);
            GetStartBitAndLength(item);
            GetFitMod(item);
            return item;
        }

        private void GetDescription(RealParaItem item)
        {
            if (string.IsNullOrEmpty(Description)) return;
            item.Description =  $"{Lang.Tr("注释：")}{string.Join("\r\n", Lang.Tr(Description).Split('\n'))}";
        }

        private void GetAddress(RealParaItem item)
        {
            var str = "";
            // The leading letter gives the high digit of the high byte (P→0, U→1, F→2) and the
            // second character gives the low digit; "U3-05" gives 0x13, shifted to 0x1300. Any
            // other letter adds nothing, leaving only the second character.
            switch (item.SerialNumber[0])
            {
                case 'P':
                    str = "0";
                    break;
                case 'U':
                    str = "1";
                    break;
                case 'F':
                    str = "2";
                    break;
            }
            str += item.SerialNumber[1];
            ushort num = Convert.ToByte(str, 16);
            num = (ushort) (num << 8);
            // The index after the dash is read as decimal: three digits when a sixth character
            // exists and is neither '.' nor '～', otherwise two. That value becomes the low byte,
            // so "U3-15" gives 0x1300 + 15 = 0x130F.
            var indexHex = item.SerialNumber.Length > 5 && item.SerialNumber.Substring(5, 1) != "." && item.SerialNumber.Substring(5, 1) != "～" ? Convert.ToString(Convert.ToUInt32(item.SerialNumber.Substring(3, 3)), 16) : Convert.ToString(Convert.ToUInt32(item.SerialNumber.Substring(3, 2)), 16);
            num = (ushort)(num + Convert.ToByte(indexHex, 16));
            item.ModbusAddress = num;
        }

        private void GetComboxStruct(RealParaItem item)
        {
            if (ComBoxName == null) return;
            var comboxs = Lang.Tr(ComBoxName).Split('\n');
            // An option list needs at least two lines; otherwise the item's existing Items are
            // left untouched.
            if (comboxs.Length <= 1) return;
            item.Items.Clear();
            for (var i = 0; i < comboxs.Length; i++)
            {
                comboxs[i] = comboxs[i].Replace(" ", "");
                // Spaces are stripped first, so a blank line ends the list and any lines after it
                // are dropped.
                if (comboxs[i] == "") return;
                var option = comboxs[i];
                var separator = option.IndexOfAny(new[] { '-', '：',':' });
                // The value is the text before the first '-', '：' or ':', or the whole option when
                // no separator follows the first character, parsed by IsHex; "2-Speed" gives 2,
                // and the full text is kept as the name.
                var value = separator > 0 ? option.Substring(0, 1) != "\n" ? IsHex ? Convert.ToInt32(option.Substring(0, separator), 16) : Convert.ToInt32(option.Substring(0, separator)) : IsHex ? Convert.ToInt32(option.Substring(1, separator - 1), 16) : Convert.ToInt32(option.Substring(1, separator - 1)) : option.Substring(0, 1) != "\n" ? IsHex ? Convert.ToInt32(option, 16) : Convert.ToInt32(option) : IsHex ? Convert.ToInt32(option.Substring(1, option.Length - 1), 16) : Convert.ToInt32(option.Substring(1, option.Length - 1));
                item.Items.Add(new ItemStruct(option, value));
            }
        }

        private void GetStartBitAndLength(RealParaItem item)
        {
            if (SerialNumber.Contains("~"))
            {
                item.SerialNumber = SerialNumber.Replace("~", "～");
            }
            // Three parts give a nibble range: "P0-10.1～3" has start bit 4 and length (3-1+1)*4 =
            // 12. With two parts, a second part shorter than the first is one nibble ("P0-10.2"
            // gives start 8, length 4); otherwise the result is bits 0 to 31.
            var strArray = item.SerialNumber.ToUpper().Split('.','～');
            if (strArray.Length > 1)
            {
                item.StartBit = strArray.Length == 3 ? (Convert.ToInt32(strArray[1])) * 4 : strArray[1].Length < strArray[0].Length ? Convert.ToInt32(strArray[1]) * 4 : 0;
                item.BitLength = strArray.Length == 3 ? ((Convert.ToInt32(strArray[2]) - Convert.ToInt32(strArray[1])) + 1) * 4 : strArray[1].Length < strArray[0].Length ? 4 : 0x20;
            }
            // This one range is set to 64 bits from bit 0, replacing whatever the rule above
            // produced.
            if (strArray.Length > 1 && (strArray[0] == "U0-57") && (strArray[1] == "U0-60"))
            {
                item.StartBit = 0;
                item.BitLength = 0x40;
            }
        }

        private void GetFitMod(RealParaItem item)
        {
            if (FitMode == null) return;
            // Parts that are not integers are skipped, so "1|x|3" adds 1 and 3.
            var strArray = FitMode.Split('|');
            foreach (var str in strArray)
            {
                int num;
                if (int.TryParse(str, out num)) item.FitMode.Add(num);
            }
        }
    }
}
