/*
 * Builds and serves display labels for the enum options used to filter servo motors and step
 * drivers. Init fills one static dictionary per enum, mapping each member to a literal model code
 * or to text passed through Lang.Tr. Each list getter walks the enum's members in GetEnumValues
 * order and pairs each label with the member's integer value, while the int overloads turn a
 * stored integer back into its label. Init must run before any getter, because every lookup uses
 * the dictionary indexer, which throws KeyNotFoundException for a member with no entry.
 */
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;
using System.Collections.Generic;

namespace MotorSelection
{
    internal class MotorInformation
    {
        /// <summary>
        /// Shared motor catalogue object, created once when the class is first used; Init neither
        /// reads nor replaces it.
        /// </summary>
        public static AllMotorInfo MotorInfos = new AllMotorInfo();

        /// <summary>
        /// The readonly modifier fixes only the dictionary objects; Init clears and refills their
        /// contents, so every getter sees the labels from the most recent Init call.
        /// </summary>
        private static readonly Dictionary<MotorSerial, string> DicMotorSerial = new Dictionary<MotorSerial, string>();
        private static readonly Dictionary<InertiaType, string> DicInertiaType = new Dictionary<InertiaType, string>();
        private static readonly Dictionary<Flange, string> DicFlange = new Dictionary<Flange, string>();
        private static readonly Dictionary<UseVoltage, string> DicUseVoltage = new Dictionary<UseVoltage, string>();
        private static readonly Dictionary<EncoderType, string> DicEncoderType = new Dictionary<EncoderType, string>();
        private static readonly Dictionary<Brake, string> DicBrake = new Dictionary<Brake, string>();
        private static readonly Dictionary<OilSeal, string> DicOilSeal = new Dictionary<OilSeal, string>();
        private static readonly Dictionary<CableInterfaceType, string> DicCableInterfaceType = new Dictionary<CableInterfaceType, string>();

        /// <summary>
        /// These five dictionaries hold the step-driver options and are filled by the second group
        /// of calls in Init.
        /// </summary>
        private static readonly Dictionary<StepDriverMotorType, string> DicStepDriverMotorType = new Dictionary<StepDriverMotorType, string>();
        private static readonly Dictionary<StepDriverFlange, string> DicStepDriverFlange = new Dictionary<StepDriverFlange, string>();
        private static readonly Dictionary<StepDriveType, string> DicStepDriveType = new Dictionary<StepDriveType, string>();
        private static readonly Dictionary<UseTypicalVoltage, string> DicUseTypicalVoltage = new Dictionary<UseTypicalVoltage, string>();
        private static readonly Dictionary<ZPhaseSignal, string> DicZPhaseSignal = new Dictionary<ZPhaseSignal, string>();

        /// <summary>
        /// Fills all thirteen dictionaries; each Init method touches only its own dictionary, so
        /// the call order does not matter. Translated labels are fixed when Lang.Tr runs here, so
        /// Init must be called again for the labels to follow a later language change.
        /// </summary>
        public static void Init()
        {
            InitMotorSerial();
            InitInertiaType();
            InitFlange();
            InitUseVoltage();
            InitEncoderType();
            InitBrake();
            InitOilSeal();
            InitCableInterfaceType();

            InitStepDriverMotorType();
            InitStepDriverFlange();
            InitStepDriveType();
            InitUseTypicalVoltage();
            InitZPhaseSignal();
        }

        private static void InitMotorSerial()
        {
            // Clear must come first because Dictionary.Add throws ArgumentException on a key
            // already present, so without it a second Init call would fail at the first entry.
            DicMotorSerial.Clear();
            // Only the All label goes through Lang.Tr; the series codes are literal strings and
            // stay untranslated.
            DicMotorSerial.Add(MotorSerial.All, Lang.Tr("全部"));
            DicMotorSerial.Add(MotorSerial.Ms, "MS");
            DicMotorSerial.Add(MotorSerial.Ms5, "MS5");
            DicMotorSerial.Add(MotorSerial.Ms6, "MS6");
        }

        public static List<ItemStruct> GetMotorSerial()
        {
            var list = new List<ItemStruct>();
            // GetEnumValues returns members sorted by their underlying binary value, so the list
            // follows the enum's numeric values rather than the order of the Add calls in
            // InitMotorSerial.
            foreach(var motorSerial in typeof(MotorSerial).GetEnumValues())
            {
                // Every enum member needs an entry: a member added to MotorSerial without a
                // matching Add throws KeyNotFoundException here.
                list.Add(new ItemStruct(DicMotorSerial[(MotorSerial)motorSerial], (int)motorSerial));
            }
            return list;
        }

        public static string GetMotorSerial(int val)
        {
            // The cast does no range check, so any int converts; a value with no dictionary entry,
            // such as one outside the enum, throws KeyNotFoundException on the next line.
            var motorSerial = (MotorSerial)val;
            return DicMotorSerial[motorSerial];
        }

        private static void InitInertiaType()
        {
            DicInertiaType.Clear();
            DicInertiaType.Add(InertiaType.All, Lang.Tr("全部"));
            DicInertiaType.Add(InertiaType.LowInertia, Lang.Tr("低惯量"));
            DicInertiaType.Add(InertiaType.MediumInertia, Lang.Tr("中惯量"));
            DicInertiaType.Add(InertiaType.HighInertia, Lang.Tr("高惯量"));
            // Special is shown as a fixed dash pair and is not passed through Lang.Tr.
            DicInertiaType.Add(InertiaType.Special, "--");
        }

        public static List<ItemStruct> GetInertiaType()
        {
            var list = new List<ItemStruct>();
            foreach(var inertiaType in typeof(InertiaType).GetEnumValues())
            {
                list.Add(new ItemStruct(DicInertiaType[(InertiaType)inertiaType], (int)inertiaType));
            }
            return list;
        }

        public static string GetInertiaType(int val)
        {
            var inertiaType = (InertiaType)val;
            return DicInertiaType[inertiaType];
        }

        private static void InitFlange()
        {
            DicFlange.Clear();
            DicFlange.Add(Flange.All, Lang.Tr("全部"));
            DicFlange.Add(Flange.St40, "40ST");
            DicFlange.Add(Flange.St60, "60ST");
            DicFlange.Add(Flange.St80, "80ST");
            DicFlange.Add(Flange.St90, "90ST");
            DicFlange.Add(Flange.St100, "100ST");
            DicFlange.Add(Flange.St110, "110ST");
            DicFlange.Add(Flange.St130, "130ST");
            DicFlange.Add(Flange.St180, "180ST");
            DicFlange.Add(Flange.St200, "200ST");
            DicFlange.Add(Flange.St220, "220ST");
            DicFlange.Add(Flange.St265, "265ST");
        }

        /// <summary>
        /// Follows the same pattern as GetMotorSerial, returning All plus the eleven literal flange
        /// codes in enum value order.
        /// </summary>
        public static List<ItemStruct> GetFlange()
        {
            var list = new List<ItemStruct>();
            foreach(var flange in typeof(Flange).GetEnumValues())
            {
                list.Add(new ItemStruct(DicFlange[(Flange)flange], (int)flange));
            }
            return list;
        }

        private static void InitUseVoltage()
        {
            DicUseVoltage.Clear();
            DicUseVoltage.Add(UseVoltage.All, Lang.Tr("全部"));
            DicUseVoltage.Add(UseVoltage.Standard, "220V");
            DicUseVoltage.Add(UseVoltage.ThreePhase, "380V");
        }

        public static List<ItemStruct> GetUseVoltage()
        {
            var list = new List<ItemStruct>();
            foreach(var useVoltage in typeof(UseVoltage).GetEnumValues())
            {
                list.Add(new ItemStruct(DicUseVoltage[(UseVoltage)useVoltage], (int)useVoltage));
            }

            // Rotates the last element to the front. With members sorted as [A, B, C] by value,
            // the result is [C, A, B], so whichever member has the highest underlying value heads
            // the list. Adding a UseVoltage member with a higher value changes which label comes
            // first.
            var tmp = list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
            list.Insert(0, tmp);
            return list;
        }

        public static string GetUseVoltage(int val)
        {
            // An int with no entry in DicUseVoltage throws KeyNotFoundException rather than
            // returning a default label.
            var useVoltage = (UseVoltage)val;
            return DicUseVoltage[useVoltage];
        }

        private static void InitEncoderType()
        {
            DicEncoderType.Clear();
            DicEncoderType.Add(EncoderType.All, Lang.Tr("全部"));
            // All four encoder descriptions are translated, unlike the literal codes used for
            // series and flanges.
            DicEncoderType.Add(EncoderType.SingleCircl17MagneticEncoder, Lang.Tr("单圈17位磁编"));
            DicEncoderType.Add(EncoderType.MultCircl17MagneticEncoder, Lang.Tr("多圈17位磁编"));
            DicEncoderType.Add(EncoderType.MultCircl17LightEncoder, Lang.Tr("多圈17位光编"));
            DicEncoderType.Add(EncoderType.MultCircl23LightEncoder, Lang.Tr("多圈23位光编"));
        }

        public static List<ItemStruct> GetEncoderType()
        {
            var list = new List<ItemStruct>();
            foreach(var encoderType in typeof(EncoderType).GetEnumValues())
            {
                list.Add(new ItemStruct(DicEncoderType[(EncoderType)encoderType], (int)encoderType));
            }

            // Uses the same rotation as GetUseVoltage: the member with the highest value moves to
            // index 0 and the others keep their order, so five members [A, B, C, D, E] become [E,
            // A, B, C, D].
            var tmp = list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
            list.Insert(0, tmp);
            return list;
        }

        public static string GetEncoderType(int val)
        {
            var encoderType = (EncoderType)val;
            return DicEncoderType[encoderType];
        }

        private static void InitBrake()
        {
            DicBrake.Clear();
            // Brake has no All entry, so its list holds only the two members labelled here; a
            // Brake member without a label here makes GetBrake() throw.
            DicBrake.Add(Brake.No, Lang.Tr("无"));
            DicBrake.Add(Brake.Exist, Lang.Tr("有"));
        }

        public static List<ItemStruct> GetBrake()
        {
            var list = new List<ItemStruct>();
            foreach(var brake in typeof(Brake).GetEnumValues())
            {
                // No rotation is applied here, so the list keeps plain GetEnumValues order.
                list.Add(new ItemStruct(DicBrake[(Brake)brake], (int)brake));
            }
            return list;
        }

        public static string GetBrake(int val)
        {
            var brake = (Brake)val;
            return DicBrake[brake];
        }

        private static void InitOilSeal()
        {
            DicOilSeal.Clear();
            // As with Brake, there is no All entry, and both labels are translated at Init time.
            DicOilSeal.Add(OilSeal.No, Lang.Tr("无"));
            DicOilSeal.Add(OilSeal.Exist, Lang.Tr("有"));
        }

        public static List<ItemStruct> GetOilSeal()
        {
            var list = new List<ItemStruct>();
            foreach(var oilSeal in typeof(OilSeal).GetEnumValues())
            {
                list.Add(new ItemStruct(DicOilSeal[(OilSeal)oilSeal], (int)oilSeal));
            }
            return list;
        }

        public static string GetOilSeal(int val)
        {
            var oilSeal = (OilSeal)val;
            return DicOilSeal[oilSeal];
        }

        private static void InitCableInterfaceType()
        {
            DicCableInterfaceType.Clear();
            DicCableInterfaceType.Add(CableInterfaceType.All, Lang.Tr("全部"));
            // Both connector names are translated, and All is added first like the other filter
            // enums.
            DicCableInterfaceType.Add(CableInterfaceType.Amp, Lang.Tr("安谱插头"));
            DicCableInterfaceType.Add(CableInterfaceType.Aviation, Lang.Tr("航空插头"));
        }

        public static List<ItemStruct> GetCableInterfaceType()
        {
            var list = new List<ItemStruct>();
            foreach(var cableInterfaceType in typeof(CableInterfaceType).GetEnumValues())
            {
                // Any CableInterfaceType member missing from InitCableInterfaceType throws
                // KeyNotFoundException here.
                list.Add(new ItemStruct(DicCableInterfaceType[(CableInterfaceType)cableInterfaceType], (int)cableInterfaceType));
            }
            return list;
        }

        public static string GetCableInterfaceType(int val)
        {
            var cableInterfaceType = (CableInterfaceType)val;
            return DicCableInterfaceType[cableInterfaceType];
        }

        private static void InitStepDriverMotorType()
        {
            // This is the first of the step-driver dictionaries, which are filled after the servo
            // ones in Init.
            DicStepDriverMotorType.Clear();
            DicStepDriverMotorType.Add(StepDriverMotorType.All, Lang.Tr("全部"));
            // MP3 is a literal code and is not passed through Lang.Tr.
            DicStepDriverMotorType.Add(StepDriverMotorType.MP3, "MP3");
        }

        public static List<ItemStruct> GetStepDriverMotorType()
        {
            var list = new List<ItemStruct>();
            foreach(var stepDriverMotorType in typeof(StepDriverMotorType).GetEnumValues())
            {
                list.Add(new ItemStruct(DicStepDriverMotorType[(StepDriverMotorType)stepDriverMotorType], (int)stepDriverMotorType));
            }
            return list;
        }

        public static string GetStepDriverMotorType(int val)
        {
            var stepDriverMotorType = (StepDriverMotorType)val;
            return DicStepDriverMotorType[stepDriverMotorType];
        }

        private static void InitStepDriverFlange()
        {
            DicStepDriverFlange.Clear();
            DicStepDriverFlange.Add(StepDriverFlange.All, Lang.Tr("全部"));
            // The step-driver flange sizes live in a separate enum from Flange, so a shared code
            // such as 60ST has its own entry in each dictionary.
            DicStepDriverFlange.Add(StepDriverFlange.St42, "42ST");
            DicStepDriverFlange.Add(StepDriverFlange.St57, "57ST");
            DicStepDriverFlange.Add(StepDriverFlange.St60, "60ST");
            DicStepDriverFlange.Add(StepDriverFlange.St86, "86ST");
        }

        public static List<ItemStruct> GetStepDriverFlange()
        {
            var list = new List<ItemStruct>();
            foreach(var stepDriverFlange in typeof(StepDriverFlange).GetEnumValues())
            {
                list.Add(new ItemStruct(DicStepDriverFlange[(StepDriverFlange)stepDriverFlange], (int)stepDriverFlange));
            }
            return list;
        }

        public static string GetStepDriverFlange(int val)
        {
            var stepDriverFlange = (StepDriverFlange)val;
            return DicStepDriverFlange[stepDriverFlange];
        }

        private static void InitStepDriveType()
        {
            DicStepDriveType.Clear();
            DicStepDriveType.Add(StepDriveType.All, Lang.Tr("全部"));
            // All four drive-type labels are translated at Init time.
            DicStepDriveType.Add(StepDriveType.OpenLoop, Lang.Tr("开环"));
            DicStepDriveType.Add(StepDriveType.CloseLoop, Lang.Tr("闭环"));
            DicStepDriveType.Add(StepDriveType.Bus, Lang.Tr("总线"));
        }

        public static List<ItemStruct> GetStepDriveType()
        {
            var list = new List<ItemStruct>();
            foreach(var stepDriveType in typeof(StepDriveType).GetEnumValues())
            {
                // This list keeps plain GetEnumValues order with no rotation.
                list.Add(new ItemStruct(DicStepDriveType[(StepDriveType)stepDriveType], (int)stepDriveType));
            }
            return list;
        }

        public static string GetStepDriveType(int val)
        {
            var stepDriveType = (StepDriveType)val;
            return DicStepDriveType[stepDriveType];
        }

        private static void InitUseTypicalVoltage()
        {
            DicUseTypicalVoltage.Clear();
            DicUseTypicalVoltage.Add(UseTypicalVoltage.All, Lang.Tr("全部"));
            // These labels put the letter before the number, unlike the 220V form in
            // InitUseVoltage, and are stored untranslated.
            DicUseTypicalVoltage.Add(UseTypicalVoltage.V24, "V24");
            DicUseTypicalVoltage.Add(UseTypicalVoltage.V36, "V36");
            DicUseTypicalVoltage.Add(UseTypicalVoltage.V48, "V48");
            DicUseTypicalVoltage.Add(UseTypicalVoltage.V60, "V60");
            DicUseTypicalVoltage.Add(UseTypicalVoltage.V70, "V70");
        }

        public static List<ItemStruct> GetUseTypicalVoltage()
        {
            var list = new List<ItemStruct>();
            foreach(var stepDriveType in typeof(UseTypicalVoltage).GetEnumValues())
            {
                // The integer stored in each item is the UseTypicalVoltage member's value, which
                // GetUseTypicalVoltage(int) accepts to recover the label.
                list.Add(new ItemStruct(DicUseTypicalVoltage[(UseTypicalVoltage)stepDriveType], (int)stepDriveType));
            }
            return list;
        }

        public static string GetUseTypicalVoltage(int val)
        {
            var useTypicalVoltage = (UseTypicalVoltage)val;
            return DicUseTypicalVoltage[useTypicalVoltage];
        }

        private static void InitZPhaseSignal()
        {
            DicZPhaseSignal.Clear();
            // ZPhaseSignal has only these two labels and no All entry, like Brake and OilSeal.
            DicZPhaseSignal.Add(ZPhaseSignal.No, Lang.Tr("无"));
            DicZPhaseSignal.Add(ZPhaseSignal.Exist, Lang.Tr("有"));
        }

        public static List<ItemStruct> GetZPhaseSignal()
        {
            var list = new List<ItemStruct>();
            foreach(var cpSignal in typeof(ZPhaseSignal).GetEnumValues())
            {
                // Each ZPhaseSignal member must have a label here, or this lookup throws
                // KeyNotFoundException.
                list.Add(new ItemStruct(DicZPhaseSignal[(ZPhaseSignal)cpSignal], (int)cpSignal));
            }
            return list;
        }

        public static string GetZPhaseSignal(int val)
        {
            // Any int casts without a check, so only values matching the two labelled members
            // return a label; others throw on the next line.
            var cpSignal = (ZPhaseSignal)val;
            return DicZPhaseSignal[cpSignal];
        }
    }
}
