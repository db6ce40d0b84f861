/*
 * Holds a flat list of parameter definitions loaded from an XML description and answers lookups by
 * serial number. When a requested name has no exact entry, it is derived from related entries. A
 * bit range of a stored word, or one word of a stored double word, is cut out of that entry. A
 * value spanning several stored pieces is assembled from them. A '.' or '～' at index 5 of a name
 * marks these piece forms. A new instance finds nothing until ReadAllParaXml fills the list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
	public class AllParameter
	{
		/// <summary>
		/// Filled only by ReadAllParaXml; every lookup scans it in list order, so the first match
		/// wins.
		/// </summary>
		private List<RealParaItem> _paras = new List<RealParaItem>();
		public string Name { get; set; }
		public string FileVersion { get; set; }

		#region Xml文件
		/// <summary>
		/// 查找符合序列号参数
		/// </summary>
		public RealParaItem FindParam(string serialNumber)
		{
			// Resolves in order: an exact entry, then an entry to cut from, then entries to join.
			foreach (RealParaItem param in _paras)
			{
				if (param.SerialNumber == serialNumber) return param;
			}
			// Fails early unless some other entry and the name contain one another with a
			// non-digit at index 5.
			if (!ContainsParamName(serialNumber))
				throw new Exception(Lang.Tr("找不到参数：") + serialNumber);
			List<RealParaItem> tmpParamList = new List<RealParaItem>();
			foreach (RealParaItem param in _paras)
			{
				// Split case: the request is a bit range inside a stored word ('.' in the
				// request), or one word of a stored double word ('～' in the stored name). The
				// first such entry is cut down and returned at once.
				if ((serialNumber.Contains(param.SerialNumber) && serialNumber[5] == '.') || (param.SerialNumber.Contains(serialNumber) && param.SerialNumber[5] == '～'))//参数分割
				{
					return SplitParaItem(param, serialNumber);
				}
				else if ((param.SerialNumber.Contains(serialNumber) && param.SerialNumber[5] == '.') || (serialNumber.Contains(param.SerialNumber) && serialNumber[5] == '～'))//参数合并
				{
					// Join case: the stored entry is a bit piece of the requested word, or a word
					// of the requested double word. All such pieces are gathered in list order,
					// and CombineParaItem relies on that order.
					tmpParamList.Add(param);
				}
			}
			if (tmpParamList.Count!=0)
			{
				return CombineParaItem(tmpParamList, serialNumber);
			}
			throw new Exception(Lang.Tr("找不到参数：") + serialNumber);
		}

		public List<string> FindRelatedSN(string serialNumber)
		{
			// Uses the same matching as FindParam but returns the serial numbers involved instead
			// of a built item. In the join case, hidden pieces are left out.
			List<string> allSnList = new List<string>();
			foreach (RealParaItem param in _paras)
			{
				if (param.SerialNumber == serialNumber)
				{
					allSnList.Add(param.SerialNumber);
					return allSnList;
				}
			}
			if (!ContainsParamName(serialNumber))
				throw new Exception(Lang.Tr("找不到参数：") + serialNumber);
			foreach (RealParaItem param in _paras)
			{
				if ((serialNumber.Contains(param.SerialNumber) && serialNumber[5] == '.') || (param.SerialNumber.Contains(serialNumber) && param.SerialNumber[5] == '～'))//参数分割
				{
					allSnList.Add(param.SerialNumber);
					return allSnList;
				}
				else if ((param.SerialNumber.Contains(serialNumber) && param.SerialNumber[5] == '.') || (serialNumber.Contains(param.SerialNumber) && serialNumber[5] == '～'))//参数合并
				{
					if (!param.Hide) allSnList.Add(param.SerialNumber);
				}
			}
			if (allSnList.Count != 0)
			{
				return allSnList;
			}
			throw new Exception(Lang.Tr("找不到参数：") + serialNumber);
		}

		public bool ContainsParamName(string serialNumber)
		{
			// Returns true when another entry and the name contain one another and the longer one
			// has a non-digit at index 5. An exact match alone gives false, and a containing name
			// shorter than six characters throws on the index.
			foreach (RealParaItem param in _paras)
			{
				if (param.SerialNumber != serialNumber)
				{
					if (param.SerialNumber.Contains(serialNumber))
					{
						if (!char.IsNumber(param.SerialNumber[5]))
							return true;
					}
					if (serialNumber.Contains(param.SerialNumber))
					{
						if (!char.IsNumber(serialNumber[5]))
							return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// 拆分位/字，重新创建参数
		/// </summary>
		private static RealParaItem SplitParaItem(RealParaItem item, string serialNumber)
		{
			RealParaItem result = new RealParaItem
			{
				SerialNumber = serialNumber,
				ModbusAddress = item.ModbusAddress,
				IsWR = item.IsWR,
				IsHex = item.IsHex,
				IsUnsigned = item.IsUnsigned,
				ChangeState = item.ChangeState,
				Unit = item.Unit,
                Hide = item.Hide,
			};
			// Splits the request on both markers; for example, A.1.2 gives three parts, the
			// hex-digit range 1 to 2.
			string[] snSub = serialNumber.ToUpper().Split('.', '～');
			if (serialNumber.Contains("."))
			{
				// Takes hex digits from the request's second part to its third, or a single digit
				// when there is no third part.
				result.DefaultValue = SplitToBitValue(item.DefaultValue.ToString(), Convert.ToInt32(snSub[1]), snSub.Length > 2 ? Convert.ToInt32(snSub[2]) : Convert.ToInt32(snSub[1]));//转到16位再判断截取从最后开始截取
				result.Min = SplitToBitValue(item.Min.ToString(), Convert.ToInt32(snSub[1]), snSub.Length > 2 ? Convert.ToInt32(snSub[2]) : Convert.ToInt32(snSub[1]));//转到16位再判断截取从最后开始截取
				result.Max = SplitToBitValue(item.Max.ToString(), Convert.ToInt32(snSub[1]), snSub.Length > 2 ? Convert.ToInt32(snSub[2]) : Convert.ToInt32(snSub[1]));//转到16位再判断截取从最后开始截取
			}
			else
			{
				string[] newSNSubs = item.SerialNumber.ToUpper().Split('.', '～');
				// A request equal to the first name of the stored pair takes the low word (index
				// 0); any other request takes the high word (index 1).
				result.DefaultValue = SplitToWordValue(item.DefaultValue, item.IsHex, result.SerialNumber == newSNSubs[0] ? 0 : 1);
				result.Min = SplitToWordValue(item.Min, item.IsHex, result.SerialNumber == newSNSubs[0] ? 0 : 1);
				result.Max = SplitToWordValue(item.Max, item.IsHex, result.SerialNumber == newSNSubs[0] ? 0 : 1);
				// The high word of a pair sits at the register after the low word.
				result.ModbusAddress += (ushort)(result.SerialNumber == newSNSubs[0] ? 0 : 1);
			}
			if (snSub.Length > 1)
			{
				// Four bits per hex digit. Three parts give StartBit = first*4 and BitLength =
				// (last-first+1)*4, so digits 1 to 2 give 4 and 8. A shorter second part is one
				// digit, so .2 gives 8 and 4. Two equal-length parts give 0 and 32.
				result.StartBit = snSub.Length == 3 ? (Convert.ToInt32(snSub[1]) * 4) : (snSub[1].Length < snSub[0].Length ? Convert.ToInt32(snSub[1]) * 4 : 0);
				result.BitLength = snSub.Length == 3 ? ((Convert.ToInt32(snSub[2]) - Convert.ToInt32(snSub[1]) + 1) * 4) : (snSub[1].Length < snSub[0].Length ? 4 : 32);
			}
			return result;
		}
		/// <summary>
		/// 转位数的值是多少
		/// </summary>
		public static int SplitToBitValue(string value, int startIndex, int endIndex)
		{
			// Formats as at least four uppercase hex digits and counts positions from the right.
			// For example, 4660 becomes 1234, digits 1 to 2 are Substring(1, 2) = 23, and the
			// result is 0x23 = 35.
			value = int.Parse(value).ToString("X4");
			string result = value.Substring(value.Length - endIndex - 1,
				endIndex - startIndex + 1);
			return Convert.ToInt32(result, 16);
		}
		/// <summary>
		/// 拆分转字
		/// </summary>
		public static int SplitToWordValue(int value, bool isHex, int index)
		{
			// Decimal values split at 10000 and hex values at 16 bits. So 123456 gives 3456 low
			// and 12 high, and 0x12345678 gives 0x5678 and 0x1234.
			if (!isHex)
				if (index == 0) return value % 10000;
				else return value / 10000;
			else if (index == 0) return value & 0xFFFF;
			else return (int)((value & 0xFFFF0000) >> 16) & 0xFFFF;
		}

		/// <summary>
		/// 合并参数
		/// </summary>
		private static RealParaItem CombineParaItem(List<RealParaItem> items, string serialNumber)
		{
			RealParaItem result = new RealParaItem
			{
				SerialNumber = serialNumber,
				ModbusAddress = items[0].ModbusAddress,
				IsWR = items[0].IsWR,
				IsHex = items[0].IsHex,
				IsUnsigned = items[0].IsUnsigned,
				ChangeState = items[0].ChangeState,
				Unit = items[0].Unit,
                Hide = items[0].Hide,
			};
			string[] snSub = serialNumber.ToUpper().Split('.', '～');
			// A name without '～' joins bit pieces into one word; otherwise two words are joined
			// into a double word.
			if (!serialNumber.Contains("～"))//位合并
			{
				CombineBitValue(items, result);
			}
			else
			{
				CombineWordValue(items, result);//字合并
			}
			if (snSub.Length > 1)
			{
				// Uses the same digit-to-bit rule as SplitParaItem, applied to the requested name.
				result.StartBit = snSub.Length == 3 ? (Convert.ToInt32(snSub[1]) * 4) : (snSub[1].Length < snSub[0].Length ? Convert.ToInt32(snSub[1]) * 4 : 0);
				result.BitLength = snSub.Length == 3 ? ((Convert.ToInt32(snSub[2]) - Convert.ToInt32(snSub[1]) + 1) * 4) : (snSub[1].Length < snSub[0].Length ? 4 : 32);
			}
			return result;
		}
		/// <summary>
		/// 位合并
		/// </summary>
		private static void CombineBitValue(List<RealParaItem> items, RealParaItem combinedItem)
		{
			items.ForEach(item =>
			{
				// Shifts each piece's values to its own StartBit and ORs them into the result.
				combinedItem.DefaultValue |= (item.DefaultValue << item.StartBit);
				combinedItem.Min |= (item.Min << item.StartBit);
				combinedItem.Max |= (item.Max << item.StartBit);
			});
			// Digits above the last piece, up to bit 16, are set to all ones in Max only. For
			// example, a last piece at StartBit 4 with length 4 adds 0xFF00.
			for(int i = items[items.Count - 1].StartBit + items[items.Count - 1].BitLength; i < 16;i+=4)
				combinedItem.Max |=  ((int)Math.Pow(2, 4) - 1) << i;
		}
		/// <summary>
		/// 字合并
		/// </summary>
		private static void CombineWordValue(List<RealParaItem> items, RealParaItem combinedItem)
		{
			// items[0] is the low word and items[1] the high word. Hex 0x1234 and 0x5678 give
			// 0x56781234; decimal 3456 and 12 give 123456.
			combinedItem.DefaultValue = items[0].IsHex ? (items[1].DefaultValue << 16 | items[0].DefaultValue) : (items[1].DefaultValue * (int)Math.Pow(10, 4) + items[0].DefaultValue);
			combinedItem.Min = items[0].IsHex ? (items[1].Min << 16 | items[0].Min) : (items[1].Min * (int)Math.Pow(10, 4) + items[0].Min);
			combinedItem.Max = items[0].IsHex ? (items[1].Max << 16 | items[0].Max) : (items[1].Max * (int)Math.Pow(10, 4) + items[0].Max);
		}
		/// <summary>
		/// 查找任一符合序列号前的参数
		/// </summary>
		public ServoParaVal FindFirstParam(string serial)
		{
			// Matches by substring, not exactly; the first containing entry wins, and the result
			// carries value 0.
			var index = _paras.FindIndex(item => item.SerialNumber.Contains(serial));
			if (index == -1)
				throw new Exception(Lang.Tr("找不到参数：") + serial);
			var param = _paras[index];
			return new ServoParaVal(param.SerialNumber, 0);
		}

		public string FindFirstSerial(string serial)
		{
			// Same match as FindFirstParam, but returns an empty string instead of throwing.
			var index = _paras.FindIndex(item => item.SerialNumber.Contains(serial));
			if (index == -1)
				return string.Empty;
			return _paras[index].SerialNumber;
		}

		public bool IsExist(string serialNumber)
		{
			return _paras.Exists(p => p.SerialNumber == serialNumber);
		}
		/// <summary>
		/// 查找所有序列号前缀字符符合的参数
		/// </summary>
		public List<ServoParaVal> SerNumber(char serialHead)
		{
			var nameSerials = new List<ServoParaVal>();
			// Matches on the first character only and skips hidden entries.
			_paras.FindAll(item => item.SerialNumber[0] == serialHead && !item.Hide).ForEach(name => { nameSerials.Add(new ServoParaVal(name.SerialNumber, 0)); });
			return nameSerials;
		}
		public List<string> SerNumber(string serialHead)
		{
			List<RealParaItem> nameSerials = _paras.FindAll(item => item.SerialNumber.Contains(serialHead) && !item.Hide);
			return nameSerials.Count != 0 ? nameSerials.ConvertAll(name => name.SerialNumber) : new List<string>();
		}
		public List<string> SerNumber(int fitMode)
		{
			List<RealParaItem> nameSerials = _paras.FindAll(item => item.FitMode.Contains(fitMode) && !item.Hide);
			return nameSerials.Count != 0 ? nameSerials.ConvertAll(name => name.SerialNumber) : new List<string>();
		}
		public enum ChangeState
		{
			RP = 0,
			None = 1,
			RST = 2,
			RPRST = 3
		}
		public void ReadAllParaXml(string fileName)
		{
			// Clearing first makes a reload replace the list rather than append, and a load that
			// throws leaves it empty.
			_paras.Clear();
			var allXmlParameter = new AllXmlParameter();
			allXmlParameter.ReadAllParaXml(fileName);
			Name = allXmlParameter.Name;
			FileVersion = allXmlParameter.FileVersion;
			// Converts each XML item in file order, which fixes the order all lookups scan.
			_paras.AddRange(allXmlParameter.Paras.ConvertAll(item => item.ConvertParam()));
		}
		#endregion
	}
}
