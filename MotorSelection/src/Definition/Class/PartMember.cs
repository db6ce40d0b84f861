/*
 * A named number with its unit; reads and writes pass Val through UnitProcess conversions keyed by
 * Unit and UnitType instead of using it directly.
 */
using MotorSelection.Definition.Enum;
using System;

namespace MotorSelection.Definition.Class
{
    [Serializable]
    public class PartMember
    {
        public string Name;
        public double Val;
        public UnitProcess.UnitType UnitType;
        public string Unit;

        public double GetVal()
        {
            return UnitProcess.GetStandardVal(Val, Unit, UnitType);
        }

        public void SetVal(double val)
        {
            Val = UnitProcess.DataConversion(val, Unit, UnitType);
        }
    }
}
