/*
 * Declares the option sets used by motor selection: series, inertia class, voltages, cable
 * interface, encoder, brake, oil seal, tool type, Z-phase signal, stepper motor, drive and flange
 * kinds, and part types. Most open with an All member. Members without explicit values are
 * numbered from 0 in declaration order, so reordering them changes the number of each member
 * wherever it is stored or compared as an int. UseVoltage and EncoderType place All at a non-zero
 * value, so their default value is a concrete option rather than All.
 */
using System;

// ReSharper disable once CheckNamespace
namespace MotorSelection.Definition.Enum
{

    #region 伺服电机序列

    internal enum MotorSerial
    {
        All,
        Ms,
        Ms5,
        Ms6,

    }

    #endregion

    #region 惯量级别

    internal enum InertiaType
    {
        All,
        LowInertia,     //LowInertia
        MediumInertia,  //MediumInertia
        HighInertia,    //HighInertia
        Special,        //Special
    }

    #endregion

    #region 电压
    /// <summary>
    /// 伺服电机中使用的电压
    /// </summary>
    internal enum UseVoltage
    {
        /// <summary>
        /// All is 2, so default(UseVoltage) is Standard, not All.
        /// </summary>
        Standard=0,           //Standard
        ThreePhase=1,               //ThreePhase
        All=2,
    }

    /// <summary>
    /// 步革电机中使用的电压
    /// </summary>
    internal enum UseTypicalVoltage
    {
        All,
        V24,           //24
        V36,  //36
        V48,    //48
        V60,        //60
        V70,        //70
    }
    #endregion

    #region 伺服电机线接口形式

    internal enum CableInterfaceType
    {
        All,
        Amp,          //AMP插入
        Aviation,         //航空插入
    }

    #endregion

    #region 编码器类型

    internal enum EncoderType
    {
        /// <summary>
        /// All is 4 while the encoders take 0 to 3, so default(EncoderType) is the single-turn
        /// magnetic encoder.
        /// </summary>
        All=4,
        SingleCircl17MagneticEncoder=0,   //单圈17位磁编码器
        MultCircl17MagneticEncoder=1,         //多圈17位磁编码器
        MultCircl17LightEncoder=2,          //多圈17位光编码器
        MultCircl23LightEncoder=3,        //多圈23位光编码器
    }

    #endregion

    #region 制动

    internal enum Brake
    {
        /// <summary>
        /// No is 0 and Exist is 1, which lines up with SetUiControl treating 0 as unchecked and any
        /// other value as checked.
        /// </summary>
        No,
        Exist,
    }

    #endregion

    #region oil seal(防油封)

    internal enum OilSeal
    {
        No,
        Exist,
    }
    #endregion

    #region 电机选型工具类型

    public enum MotorSelectionToolType
    {
        /// <summary>
        /// Servo selects the 0.8 threshold in GetImage and the 80% wording in the image
        /// descriptions; StepDriver gets 0.85 and 85%.
        /// </summary>
        Servo,          //伺服
        StepDriver,     //步进驱动
    }

    #endregion

    #region z相信号

    internal enum ZPhaseSignal
    {
        No,             //无
        Exist,          //有
    }

    #endregion

    #region 步进电机类型

    internal enum StepDriverMotorType
    {
        All,
        MP3,
    }
    #endregion

    #region 步进驱动类型

    internal enum StepDriveType
    {
        All,
        OpenLoop,
        CloseLoop,
        Bus,

    }

    #endregion

    #region 法兰

    internal enum StepDriverFlange
    {
        All,
        St42,
        St57,
        St60,
        St86,
    }

    #endregion


    #region 系列选型

    /// <summary>
    /// 系列选型类型
    /// 旋转电机到直线运动((旋转电机0)到直线运动1)
    /// </summary>
    [Serializable]
    public enum PartType
    {
        Motor,                  //电机
        RotateToLinearMotion,   //旋转电机到直线运动
        RotateToRotate,         //旋转电机到旋转
        LinearMotionToRotate,   //直线动作到旋转
        RotatingLoad,           //旋转负载
        LinearMotionLoad,       //直线动作负载

    }

    #endregion

    #region 法兰

    internal enum Flange
    {
        /// <summary>
        /// Explicit numbering keeps each flange size at a fixed value.
        /// </summary>
        All=0,
        St40=1,             //ST040
        St60=2,             //ST060
        St80=3,             //ST080
        St90=4,             //ST090      
        St100=5,            //ST100
        St110=6,            //ST110
        St130=7,            //ST130
        St180=8,            //ST180
        St200=9,            //ST200
        St220=10,            //ST220
        St265=11,            //ST265
    }

    #endregion
}
