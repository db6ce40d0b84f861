/*
 * Snapshot of a drive's identity and its per-axis parameter values, shaped for XML saving. Clone
 * fills it from a DeviceInfo and two dictionaries keyed by axis number, and flattens each
 * dictionary into a list. GetGroupVals and GetUGroupVals rebuild axis-keyed dictionaries from the
 * stored lists. They keep only the first entry for each serial number on an axis.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
    [System.Serializable]
    public class SaveSevroPgroupData
    {
        /// <summary>
        /// 驱动器系列 字符串形式
        /// </summary>
        public string SevroSerial;
        /// <summary>
        /// 数字表示驱动器系列
        /// </summary>
        public int ServoSerialNum;
        /// <summary>
        /// Copied from DeviceInfo.SerialNo.
        /// </summary>
        public int ServoSerialNo;
        /// <summary>
        /// 电机国家编码
        /// </summary>
        public string MotorCode;
        /// <summary>
        /// 电机型号
        /// </summary>
        public string MotorType;
        /// <summary>
        /// 文件版本
        /// </summary>
        public string FileVersion;
        /// <summary>
        /// Not set by any method in this class.
        /// </summary>
        public int Ver;

        [XmlArrayItem(typeof(ServoParaVal))]
        public List<ServoParaVal> Group = new List<ServoParaVal>();
        /// <summary>
        /// Second parameter list, filled from the uDatas dictionary.
        /// </summary>
        public List<ServoParaVal> UParaVals = new List<ServoParaVal>();
        /// <summary>
        /// Init and SetGroupVals touch separate fields, so their order does not affect the result.
        /// </summary>
        public void Clone(DeviceInfo device,Dictionary<int, List<ServoParaVal>> pDatas,Dictionary<int, List<ServoParaVal>> uDatas)
        {
            Init(device);
            SetGroupVals(pDatas, uDatas);
        }
        public void Init(DeviceInfo device)
        {
            SevroSerial = device.Servotype;
            ServoSerialNum = device.Servoseries;
            ServoSerialNo = device.SerialNo;
            List<string> motorCode = new List<string>(),motorType = new List<string>();
            // With no motor info, both strings end up empty rather than keeping earlier values.
            MotorCode = ""; MotorType = "";
            if (device.MotorBaiscInfos != null)
            {
                foreach (MotorBasicInfo mi in device.MotorBaiscInfos.Values)
            {
                    motorCode.Add(mi.Motorcode);
                    motorType.Add(mi.Motormodel);
                }
            }

            // Joined with a full-width semicolon, so two motors with codes A and B give "A；B", in
            // dictionary enumeration order.
            MotorCode = string.Join("；", motorCode.ToArray());
            MotorType = string.Join("；", motorType.ToArray());
            FileVersion = device.Firmversion;
        }

        /// <summary>
        /// 将存储的ParaVal转换成可用的（适用于通讯）
        /// </summary>
        /// <returns></returns>
        public Dictionary<int,List<ServoParaVal>> GetGroupVals()
        {
            // The first entry per axis and serial number wins. Entries (0,"P01",5) and (0,"P01",7)
            // yield only value 5 for axis 0. The kept entries are the stored objects, not copies.
            var dic = new Dictionary<int, List<ServoParaVal>>();
            for (int i = 0; i < Group.Count; i++)
            {
                if (!dic.ContainsKey(Group[i].AxisNum))
                {
                    dic.Add(Group[i].AxisNum,new List<ServoParaVal>());
                }
                if (!dic[Group[i].AxisNum].Exists(o => o.SerialNumber == Group[i].SerialNumber))
                {
                    dic[Group[i].AxisNum].Add(Group[i]);
                }
            }
            return dic;
        }

        public Dictionary<int, List<ServoParaVal>> GetUGroupVals()
        {
            var dic = new Dictionary<int, List<ServoParaVal>>();

            // A null list yields an empty dictionary rather than throwing.
            if (UParaVals == null) return dic;

            // With no stored values, every axis seen in Group still gets an empty list. Group axes
            // 0 and 1 therefore give {0:[], 1:[]}.
            if (UParaVals.Count == 0)
            {
                for (int i = 0; i < Group.Count; i++)
                {
                    if (!dic.ContainsKey(Group[i].AxisNum))
                    {
                        dic.Add(Group[i].AxisNum, new List<ServoParaVal>());
                    }
                }
            }
            for (int i = 0; i < UParaVals.Count; i++)
            {
                if (!dic.ContainsKey(UParaVals[i].AxisNum))
                {
                    dic.Add(UParaVals[i].AxisNum, new List<ServoParaVal>());
                }
                if (!dic[UParaVals[i].AxisNum].Exists(o => o.SerialNumber == UParaVals[i].SerialNumber))
                {
                    dic[UParaVals[i].AxisNum].Add(UParaVals[i]);
                }
            }
            return dic;
        } 

        public void SetGroupVals(Dictionary<int, List<ServoParaVal>> pDatas, Dictionary<int, List<ServoParaVal>> uDatas)
        {
            // Flattens a dictionary into new ServoParaVal objects whose AxisNum comes from the
            // dictionary key, not from the source object. Later changes to the source entries
            // therefore do not reach the saved lists.
            var copyWithAxes = new System.Func<Dictionary<int, List<ServoParaVal>>, List<ServoParaVal>>(resourceDictionary =>
                                                {
                                                    var list = new List<ServoParaVal>();
                                                    foreach (int axisNum in resourceDictionary.Keys)
                                                    {
                                                        int axis = axisNum;
                                                        list.AddRange(resourceDictionary[axisNum].ConvertAll(
                                                            o => new ServoParaVal()
                                                                     {
                                                                         SerialNumber = o.SerialNumber,
                                                                         Value = o.Value,
                                                                         AxisNum = axis
                                                                     }));
                                                    }
                                                    return list;
                                                });
            Group = copyWithAxes(pDatas);
            UParaVals = copyWithAxes(uDatas);
        }
    }
}
