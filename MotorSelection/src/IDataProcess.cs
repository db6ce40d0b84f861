/*
 * Contract each stage implements: takes upstream data and a part, emits downstream data.
 */
using MotorSelection.Definition.Class;

namespace MotorSelection
{
    /// <summary>
    /// 部件数据计算接口
    /// </summary>
    public interface IDataProcess
    {
        void Calculation(object accept, ref Part p, out object delivery);
    }
}
