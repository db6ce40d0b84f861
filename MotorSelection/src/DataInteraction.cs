using System;
using System.Collections.Generic;
using System.IO;
using MotorSelection.ComponentCalculation;
using MotorSelection.Definition.Class;

namespace MotorSelection
{
    /// <summary>
    /// The component catalogue and its parts with their calculations, and the loaders of the
    /// catalogues shipped in config/ that the host assigns to Comm.
    /// </summary>
    public static class DataInteraction
    {
        /// <summary>
        /// Gravitational acceleration, m/s².
        /// </summary>
        public const double G = 9.8;

        public static InstitutionalComponent PartInfo = new InstitutionalComponent();

        /// <summary>
        /// One entry per catalogue part, at the index of its Num (0 is the motor).
        /// </summary>
        public static List<PartInfo> PartsInfoList = new List<PartInfo>();

        /// <summary>
        /// The calculation of each part, by Num; the motor (0) has none.
        /// </summary>
        private static readonly Type[] Calculations =
        {
            null, typeof(Coupling), typeof(Reducer), typeof(ScrewLevel), typeof(SingleLinearMotionLoad),
            typeof(SingleCylindricalInertiaLoad), typeof(InertiaDirectInput)
        };

        public static void InitPartsInfoList()
        {
            PartsInfoList = new List<PartInfo>();
            foreach (var part in PartInfo.Parts)
            {
                while (PartsInfoList.Count <= part.Num)
                    PartsInfoList.Add(null);
                PartsInfoList[part.Num] = new PartInfo
                {
                    Component = part,
                    Calculation = CalculationOf(part.Num),
                    PicFilePath = Path.Combine(Path.Combine(MotorUtility.PathPicture, part.Type.ToString()), part.Num.ToString("D2") + ".png"),
                    PicSelectedFilePath = Path.Combine(Path.Combine(MotorUtility.PathPicture, part.Type.ToString()), part.Num.ToString("D2") + "-on.png")
                };
            }
        }

        public static IDataProcess CalculationOf(int num)
        {
            return num < Calculations.Length && Calculations[num] != null ? (IDataProcess)Activator.CreateInstance(Calculations[num]) : null;
        }

        public static List<Part> ReadComponents()
        {
            return Read(new List<Part>(), "Components.xml");
        }

        public static List<MotorInfo> ReadMotorInfos()
        {
            return Read(new List<MotorInfo>(), "ServoMotors.xml");
        }

        public static List<StepDriveMotorInfo> ReadStepDriveMotorInfos()
        {
            return Read(new List<StepDriveMotorInfo>(), "StepMotors.xml");
        }

        public static List<MotorMomentFrequency> ReadMomentFrequencies()
        {
            return Read(new List<MotorMomentFrequency>(), "MomentFrequencies.xml");
        }

        private static T Read<T>(T empty, string file)
        {
            object o = empty;
            XmlFile.Read(ref o, Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"), file));
            return (T)o;
        }
    }
}
