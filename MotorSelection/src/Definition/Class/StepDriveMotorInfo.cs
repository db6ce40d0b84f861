/*
 * Flat serializable record of one motor entry: integer codes for brake, type, flange, voltage and
 * Z-phase signal, dimensional doubles, shaft description, holding torque, phase current and moment
 * of inertia, plus its StepDriverInfo.
 */
using System;

namespace MotorSelection.Definition.Class
{
    [Serializable]
    public class StepDriveMotorInfo
    {
        public string MotorName;
        public int Brake;
        public int StepDriverMotorType;
        public int StepDriverFlange;
        public int Voltage;
        public StepDriverInfo StepDrive;
        public int ZPhaseSignal;
        public double FlangeStop;
        public double BodyLength;
        public double ShaftLength;
        public double ShaftDiameter;
        public string Shaft;
        public double HoldingTorque;
        public double PhaseCurrent;
        public double MomentInertia;
    }
}
