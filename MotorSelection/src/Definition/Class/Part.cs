/*
 * A serializable machine part whose type marks it as rotating or linear; its named values are read
 * from one list and written to another, each through unit conversion.
 */
using MotorSelection.Definition.Enum;
using System;
using System.Collections.Generic;

namespace MotorSelection.Definition.Class
{
    [Serializable]
    public class Part
    {
        public PartType Type;
        public string PartName;
        public string Comment;
        public int Num;
        public List<PartMember> Members;
        public List<PartMember> CalcMembers;

        /// <summary>
        /// Reads from Members, while SetVal writes to CalcMembers; if the name is missing, Find
        /// returns null and the call throws NullReferenceException.
        /// </summary>
        public double GetVal(string name)
        {
            return Members.Find(item => item.Name == name).GetVal();
        }

        public void SetVal(string name, double val)
        {
            CalcMembers.Find(item => item.Name == name).SetVal(val);
        }

        public bool IsRotateType()
        {
            return Type == PartType.RotateToRotate || Type == PartType.LinearMotionToRotate || Type == PartType.RotatingLoad || Type == PartType.Motor;
        }

        public bool IsLinearMotion()
        {
            return Type == PartType.LinearMotionLoad || Type == PartType.RotateToLinearMotion;
        }
    }
}
