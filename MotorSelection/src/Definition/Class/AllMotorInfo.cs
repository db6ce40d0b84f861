/*
 * Holds the servo motor list, the step-drive motor list and the step-motor moment-frequency
 * curves, and fills them through the delegate hooks on Comm. ReadFromXml must run before the lists
 * are read, and it loads only the lists that belong to the chosen tool type. IsExistData then
 * finds the curve data for one motor, drive and voltage. It searches the list held by
 * MotorInformation.MotorInfos rather than this instance's own list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MotorSelection.Definition.Enum;

namespace MotorSelection.Definition.Class
{
    /// <summary>
    /// 电机工具类的所有电机信息
    /// </summary>
    public class AllMotorInfo
    {
        /// <summary>
        /// 伺服电机的包含的电机数据
        /// </summary>
        public List<MotorInfo> Motors;
        /// <summary>
        /// 步进驱动器包含电机的数据
        /// </summary>
        public List<StepDriveMotorInfo> StepDriveMotorInfos;
        /// <summary>
        /// 步进电机的矩频
        /// </summary>
        public List<MotorMomentFrequency> MomentFrequencies;

        /// <summary>
        /// Servo fills only Motors, and StepDriver fills the other two lists. A hook that is null
        /// leaves its field as it was, which may still be null.
        /// </summary>
        public void ReadFromXml(MotorSelection.Definition.Enum.MotorSelectionToolType toolType)
        {
            if (toolType == MotorSelectionToolType.Servo && Comm.GetMotorInfosFunc != null)
            {
                this.Motors = Comm.GetMotorInfosFunc();
            }
            if (toolType == MotorSelectionToolType.StepDriver && Comm.GetStepDriveMotorInfoFunc != null)
            {
                this.StepDriveMotorInfos = Comm.GetStepDriveMotorInfoFunc();
            }
            if (toolType == MotorSelectionToolType.StepDriver && Comm.GetMotorMomentFrequencyFunc != null)
            {
                this.MomentFrequencies = Comm.GetMotorMomentFrequencyFunc();
            }
        }

        /// <summary>
        /// 步进驱动器是否存在该电机的矩频曲线
        /// </summary>
        public bool IsExistData(StepDriveMotorInfo motorInfo, out List<MomentFrequencyData> dataList)
        {
            // Starts with an empty list so that every false return gives the caller an empty list,
            // not null.
            dataList = new List<MomentFrequencyData>();
            // Finds the first curve entry whose motor list contains this motor's name and that has
            // a model whose DriveSerial and StepDriver both match this drive.
            int motorIndex = MotorInformation.MotorInfos.MomentFrequencies.FindIndex(item => item.MotorList.Contains(motorInfo.MotorName) && item.AdaptationModel.Exists(tmp =>
              tmp.StepDriver.DriveSerial == motorInfo.StepDrive.DriveSerial && tmp.StepDriver.StepDriver == motorInfo.StepDrive.StepDriver));

            if (motorIndex == -1)
            {
                return false;
            }

            MotorMomentFrequency subMotorMomentFrequency = MotorInformation.MotorInfos.MomentFrequencies[motorIndex];

            // Uses the same match as the search above to get the matching drive model inside that
            // entry.
            int adaptationModelIndex = subMotorMomentFrequency.AdaptationModel.FindIndex(item => item.StepDriver.DriveSerial == motorInfo.StepDrive.DriveSerial && item.StepDriver.StepDriver == motorInfo.StepDrive.StepDriver);

            if (adaptationModelIndex == -1)
            {
                return false;
            }

            StepDriveModel subStepDriveModel = subMotorMomentFrequency.AdaptationModel[adaptationModelIndex];

            // Takes the first entry whose TypicalVoltage equals the motor's Voltage exactly. For
            // example, a Voltage of 24 needs an entry with TypicalVoltage 24.
            int infoIndex = subStepDriveModel.Info.FindIndex(item => item.TypicalVoltage == motorInfo.Voltage);

            if(infoIndex == -1)
            {
                return false;
            }
            // Hands back the stored list itself, so a change the caller makes to it also changes
            // the loaded curve data.
            dataList = subStepDriveModel.Info[infoIndex].MomentFrequencyList;
            return true;
        }
    }
}
