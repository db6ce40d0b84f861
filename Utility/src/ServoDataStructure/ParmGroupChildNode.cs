/*
 * Models a tree of parameter groups: inner nodes keep their children in Childs, and leaf nodes
 * keep parameter serial numbers in Items. The three Init methods walk the tree recursively with
 * the same group type. They rewrite each single-item leaf from an AllParameter lookup and drop
 * leaves whose lookup comes back empty. ReadAllGroupXml loads one tree per file name through Comm
 * and hands the whole list to a callback. FindParams flattens the serial numbers under a node and
 * maps each one to a RealParaItem through a caller-supplied function.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace Utility.ServoDataStructure
{
    /// <summary>
    /// Inner node of the group tree; every child that is not a ParmGroupChildNode is treated as a
    /// ParmGroupLeafNode.
    /// </summary>
    public class ParmGroupChildNode : ParmGroupNode
    {
        /// <summary>
        /// 序列号
        /// </summary>
        [XmlArrayItem(typeof(ParmGroupNode))]
        public List<ParmGroupNode> Childs = new List<ParmGroupNode>();

        //用来记录使用到的xml数据
        private List<string> _allFileNames = new List<string>();

        public ParmGroupChildNode(string str)
        {
            // Only one of Name or Name_En is set, chosen by the current Lang.Nation; the other
            // keeps its default.
            if (Lang.Nation == "zh-CHS")
            {

                Name = str;
            }
            else
            {
                Name_En = str;
            }
        }

        public ParmGroupChildNode()
        {
            
        }
        /// <summary>
        /// 读取Xml
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static ParmGroupChildNode ReadFromXml(string fileName)
        {
           //拿到Xml默认的配置参数
            return Comm.GetParmGroupChildNode(fileName);
        }

        /// <summary>
        /// 初始化综合视图节点
        /// </summary>
        /// <param name="allParams"></param>
        public void InitOverView(AllParameter allParams)
        {
            // Runs InitGroupParams in OverView mode, so each single-item leaf's string is passed
            // straight to AllParameter.SerNumber.
            InitGroupParams(GroupParams.OverView, allParams);
        }
        /// <summary>
        /// 初始化功能组节点
        /// </summary>
        public void InitFunctionalGroup(AllParameter allParams)
        {
            // Runs InitGroupParams in FunctionalGroup mode, so each single-item leaf's string is
            // parsed as an int before the lookup.
            InitGroupParams(GroupParams.FunctionalGroup, allParams);
        }

        public void InitGainAdjustment(AllParameter allParams)
        {
            // In GainAdjustment mode, leaves keep their items, and the subtree is still walked
            // recursively.
            InitGroupParams(GroupParams.GainAdjustment, allParams);
        }
        /// <summary>
        /// 初始化参数组
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="allParams"></param>
        private void InitGroupParams(GroupParams  groupType,AllParameter allParams)
        {
            // Removals are collected and applied after the loop; removing inside the indexed loop
            // would shift later children down and skip one.
            var removedNodes = new List<ParmGroupNode>();
            for (int i = 0; i < Childs.Count; i++)
            {
                // The as cast yields null for leaves, and the else branch then casts directly, so
                // a child of any other ParmGroupNode subtype throws InvalidCastException.
                var node = Childs[i] as ParmGroupChildNode;
                if (node != null)//子节点
                {
                    // Any group type other than OverView and FunctionalGroup falls into the
                    // gain-adjustment branch.
                    if (groupType == GroupParams.OverView)
                    {
                        node.InitOverView(allParams);
                    }
                    else if (groupType == GroupParams.FunctionalGroup)
                    {
                        node.InitFunctionalGroup(allParams);
                    }
                    else
                    {
                        node.InitGainAdjustment(allParams);
                    }
                }
                else//叶子节点
                {
                    // Leaves with zero items or more than one item are left untouched and are
                    // never removed.
                    if (((ParmGroupLeafNode)Childs[i]).Items.Count != 1) continue;
                    var s = ((ParmGroupLeafNode)Childs[i]).Items[0];
                    List<string> list;
                    switch (groupType)
                    {
                        case GroupParams.FunctionalGroup:
                            // A non-numeric item makes int.Parse throw FormatException here.
                            list = allParams.SerNumber(int.Parse(s));
                            break;
                        case GroupParams.OverView:
                            list = allParams.SerNumber(s);
                            break;
                        default:
                            // Keeps the leaf's own list; its count is 1 at this point, so such a
                            // leaf is never removed.
                            list = ((ParmGroupLeafNode)Childs[i]).Items;
                            break;
                    }
                    // Example: a leaf with Items ["5"] in FunctionalGroup mode gets SerNumber(5);
                    // an empty result empties Items and queues the leaf for removal.
                    if(list.Count == 0)
                    {
                        removedNodes.Add(Childs[i]);
                    }
                    ((ParmGroupLeafNode)Childs[i]).Items = list;
                }

            }
            // List.Remove drops the first child that is the same reference, which undoes exactly
            // the queued leaves.
            removedNodes.ForEach((obj) =>
                                     {
                                         Childs.Remove(obj);
                                     });
        }

        /// <summary>
        /// Does not change this node's Childs; each file becomes a separate tree, in the callback's
        /// file order, and the resulting list goes to action.
        /// </summary>
        public void ReadAllGroupXml(Func<List<string>> getFileName, Action<List<ParmGroupChildNode>> action)
        {
            _allFileNames = getFileName();
            var allGroupxml = new List<ParmGroupChildNode>();
            _allFileNames.ForEach((fileName) =>
                                      {
                                          allGroupxml.Add(ReadFromXml(fileName));
                                      });
            action(allGroupxml);
        }

        public override List<RealParaItem> FindParams(Func<string, RealParaItem> funcFindParams, Func<string, bool> funcIsExist)
        {
            // Serial numbers that fail funcIsExist are dropped before funcFindParams is called, so
            // the result only covers existing parameters.
            return GetNodeAllSerialNumbers(funcIsExist, this).ConvertAll(s => funcFindParams(s));
        }

        /// <summary>
        /// Collects serial numbers depth-first in child order and filters them at every level. A
        /// number two inner nodes below the starting node is therefore checked three times by func.
        /// </summary>
        private static List<string> GetNodeAllSerialNumbers(Func<string, bool> func, ParmGroupChildNode node)
        {
            var serialNumbers = new List<string>();
            node.Childs.ForEach((n) =>
                                    {
                                        var childNode = n as ParmGroupChildNode;
                                        serialNumbers.AddRange(childNode != null
                                                                   ? GetNodeAllSerialNumbers(func, childNode)
                                                                   : ((ParmGroupLeafNode)n).Items);
                                    });
            return serialNumbers.FindAll(s => func(s));
        }
    }

    /// <summary>
    /// Leaf of the group tree; Items holds parameter serial numbers as strings.
    /// </summary>
    public class ParmGroupLeafNode : ParmGroupNode
    {
        /// <summary>
        /// 序列号
        /// </summary>
        [XmlArrayItem(typeof(string))]
        public List<string> Items = new List<string>();

        public ParmGroupLeafNode(string str)
        {
            // Same language choice as the inner node: only Name or Name_En is filled.
            if (Lang.Nation == "zh-CHS")
            {
                Name = str;
            }
            else
            {
                Name_En = str;
            }
        }

        public ParmGroupLeafNode()
        {
            
        }

        public override List<RealParaItem> FindParams(Func<string, RealParaItem> funcFindParams, Func<string, bool> funcIsExist)
        {
            // Unlike the inner node, this ignores funcIsExist and maps every item.
            return Items.ConvertAll(s => funcFindParams(s));
        }


    }
}
