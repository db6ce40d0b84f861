/*
 * Wraps a Part with its picture paths and a calculation strategy. Calculations hand input data to
 * that strategy, which may replace Component through the ref argument. DeepClone copies the whole
 * object through binary serialization.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace MotorSelection.Definition.Class
{
    [Serializable]
    public class PartInfo
    {
        public Part Component;

        [XmlIgnore]
        public string PicFilePath;

        [XmlIgnore]
        public string PicSelectedFilePath;

        [XmlIgnore]
        public IDataProcess Calculation;

        public void CalculationFormula(object accept, out object delivery)
        {
            Calculation.Calculation(accept, ref Component, out delivery);
        }

        public void CalculationFormula()
        {
            // Picks empty input data that matches the part type, and discards the output.
            object acceptData = this.Component.IsRotateType() ? (object)new RotatingData() : new LinearMotionData();
            object deliveryData;

            Calculation.Calculation(acceptData, ref Component, out deliveryData);
        }

        public PartInfo DeepClone()
        {
            MemoryStream memoryStream = new MemoryStream();
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            binaryFormatter.Serialize(memoryStream, this);
            // The stream must be rewound here, or Deserialize would start at the end of the stream
            // and fail.
            memoryStream.Position = 0;

            return binaryFormatter.Deserialize(memoryStream) as PartInfo;
        }
    }
}
