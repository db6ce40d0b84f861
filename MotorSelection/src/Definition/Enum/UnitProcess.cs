/*
 * Converts physical quantities between the display units offered in combo boxes and one fixed
 * standard unit per quantity type, and fills those combo boxes with the unit lists. GetStandardVal
 * turns a value in a shown unit into the standard unit, DataConversion turns a standard value back
 * into a shown unit, and RefreshVal rewrites a PartMember's value and unit in place when another
 * unit is picked. Each quantity has three private helpers: a Standard one (to standard), a plain
 * one (from standard) and a ref one that chains both directions. Units are matched by exact string
 * comparison with the strings InitUnit puts in the lists, so the lists and the helpers must stay
 * in step.
 */
namespace MotorSelection.Definition.Enum
{
	using MotorSelection.Definition.Class;
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	/// <summary>
	/// Stateless static helper. The standard units implied by the factors are cm for length, s for
	/// time, N for force, kg for "Vector", "度" for rotation amount, N·m for torque, mm/s for speed,
	/// kg·cm^2 for inertia, r/min for "SpeedSotation", g/cm^3 for density and mm/s^2 for
	/// acceleration; in each list, the standard is the unit that no branch scales.
	/// </summary>
	public class UnitProcess
	{
		public static readonly int FractionalPrecision = 4;

		public UnitProcess()
		{
		}

		/// <summary>
		/// Builds the unit list for the given type and passes it to MotorUtility.InitCombox. Each
		/// ItemStruct uses the same string twice, and that string is what the conversion methods
		/// later compare against. Types with no branch here (None, ForceDomain) leave the list
		/// empty, so the combo box is initialised with no items.
		/// </summary>
		public static void InitUnit(ComboBox cbx, UnitProcess.UnitType type)
		{
			// Starts empty so that a type without a matching branch still passes a non-null list.
			List<ItemStruct> units = new List<ItemStruct>();
			if (type == UnitProcess.UnitType.Density)
			{
				units = new List<ItemStruct>()
				{
					new ItemStruct("g/cm^3", "g/cm^3"),
					new ItemStruct("kg/m^3", "kg/m^3")
				};
			}
			else if (type == UnitProcess.UnitType.LengthDistance)
			{
				units = new List<ItemStruct>()
				{
					new ItemStruct("mm", "mm"),
					new ItemStruct("cm", "cm"),
					new ItemStruct("m", "m")
				};
			}
			else if (type == UnitProcess.UnitType.Vector)
			{
				units = new List<ItemStruct>()
				{
					new ItemStruct("g", "g"),
					new ItemStruct("kg", "kg")
				};
			}
			else if (type == UnitProcess.UnitType.Inertia)
			{
				units = new List<ItemStruct>()
				{
					new ItemStruct("kg·cm^2", "kg·cm^2"),
					new ItemStruct("kg·m^2", "kg·m^2")
				};
			}
			else if (type == UnitProcess.UnitType.AmountRotation)
			{
				// These three strings are matched verbatim by the AmountRotation helpers; a label
				// changed here but not there would convert with factor 1.
				units = new List<ItemStruct>()
				{
					new ItemStruct("转", "转"),
					new ItemStruct("度", "度"),
					new ItemStruct("rad", "rad")
				};
			}
			else if (type == UnitProcess.UnitType.Force)
			{
				units = new List<ItemStruct>()
				{
					new ItemStruct("N", "N"),
					new ItemStruct("mN", "mN"),
					new ItemStruct("kgf", "kgf"),
					new ItemStruct("gf", "gf")
				};
			}
			else if (type == UnitProcess.UnitType.Speed)
			{
				units = new List<ItemStruct>()
				{
					new ItemStruct("mm/s", "mm/s"),
					new ItemStruct("cm/s", "cm/s"),
					new ItemStruct("m/s", "m/s"),
					new ItemStruct("m/min", "m/min")
				};
			}
			else if (type == UnitProcess.UnitType.SpeedSotation)
			{
				units = new List<ItemStruct>()
				{
					new ItemStruct("r/s", "r/s"),
					new ItemStruct("rad/s", "rad/s"),
					new ItemStruct("r/min", "r/min"),
					new ItemStruct("度/s", "度/s")
				};
			}
			else if (type == UnitProcess.UnitType.Time)
			{
				units = new List<ItemStruct>()
				{
					new ItemStruct("ms", "ms"),
					new ItemStruct("s", "s"),
					new ItemStruct("min", "min")
				};
			}
			else if (type == UnitProcess.UnitType.Torque)
			{
				units = new List<ItemStruct>()
				{
					new ItemStruct("N·mm", "N·mm"),
					new ItemStruct("N·m", "N·m"),
					new ItemStruct("kgf·cm", "kgf·cm"),
					new ItemStruct("kgf·m", "kgf·m"),
					new ItemStruct("gf·cm^2", "gf·cm^2")
				};
			}
			else if (type == UnitProcess.UnitType.Count)
			{
				// Count has a single unit and no conversion helper; GetStandardVal returns Count
				// values as they are.
				units = new List<ItemStruct>()
				{
					new ItemStruct("个", "个")
				};
			}
			else if (type == UnitProcess.UnitType.Acceleration)
			{
				units = new List<ItemStruct>()
				{
					new ItemStruct("m/s^2", "m/s^2"),
					new ItemStruct("cm/s^2", "cm/s^2"),
					new ItemStruct("mm/s^2", "mm/s^2")
				};
			}
			else if (type == UnitProcess.UnitType.AngularAcceleration)
			{
				// AngularAcceleration gets a list here, but none of DataConversion, GetStandardVal
				// or RefreshVal has a case for it, so its values always pass through unchanged.
				units = new List<ItemStruct>()
				{
					new ItemStruct("rad/s^2", "rad/s^2")
				};
			}
			MotorUtility.InitCombox<ItemStruct>(cbx, units);
		}

		/// <summary>
		/// Converts a value held in the type's standard unit into the given display unit, the
		/// inverse of GetStandardVal. Example: 2.5 standard cm with unit "mm" gives 25. Types
		/// without a case (Count, AngularAcceleration, ForceDomain) fall through and return val
		/// unchanged.
		/// </summary>
		public static double DataConversion(double val, string unit, UnitProcess.UnitType type)
		{
			switch (type)
			{
				case UnitProcess.UnitType.LengthDistance:
				{
					return UnitProcess.LengthDistanceConversion(val, unit);
				}
				case UnitProcess.UnitType.Time:
				{
					return UnitProcess.TimeConversion(val, unit);
				}
				case UnitProcess.UnitType.Force:
				{
					return UnitProcess.ForceConversion(val, unit);
				}
				case UnitProcess.UnitType.Vector:
				{
					return UnitProcess.VectorConversion(val, unit);
				}
				case UnitProcess.UnitType.AmountRotation:
				{
					return UnitProcess.AmountRotationConversion(val, unit);
				}
				case UnitProcess.UnitType.Torque:
				{
					return UnitProcess.TorqueConversion(val, unit);
				}
				case UnitProcess.UnitType.Speed:
				{
					return UnitProcess.SpeedConversion(val, unit);
				}
				case UnitProcess.UnitType.Inertia:
				{
					return UnitProcess.InertiaConversion(val, unit);
				}
				case UnitProcess.UnitType.SpeedSotation:
				{
					return UnitProcess.SpeedSotationConversion(val, unit);
				}
				case UnitProcess.UnitType.Density:
				{
					return UnitProcess.DensityConversion(val, unit);
				}
				case UnitProcess.UnitType.Acceleration:
				{
					return UnitProcess.AccelerationConversion(val, unit);
				}
				case UnitProcess.UnitType.None:
				{
					return val;
				}
			}
			// Reached by AngularAcceleration, Count and ForceDomain.
			return val;
		}

		/// <summary>
		/// Converts the member's stored value from its current unit to newUnit and records newUnit
		/// as its unit. Both are passed by ref, so PartMember.Val and PartMember.Unit must be
		/// fields, and they are changed in place. A null member, or a type without a case (Count,
		/// AngularAcceleration, None, ForceDomain), leaves everything as it was.
		/// </summary>
		public static void RefreshVal(PartMember p, string newUnit)
		{
			if (p == null)
			{
				return;
			}
			switch (p.UnitType)
			{
				case UnitProcess.UnitType.LengthDistance:
				{
					UnitProcess.LengthDistanceConversion(ref p.Val, ref p.Unit, newUnit);
					return;
				}
				case UnitProcess.UnitType.Time:
				{
					UnitProcess.TimeConversion(ref p.Val, ref p.Unit, newUnit);
					return;
				}
				case UnitProcess.UnitType.Force:
				{
					UnitProcess.ForceConversion(ref p.Val, ref p.Unit, newUnit);
					return;
				}
				case UnitProcess.UnitType.Vector:
				{
					UnitProcess.VectorConversion(ref p.Val, ref p.Unit, newUnit);
					return;
				}
				case UnitProcess.UnitType.AmountRotation:
				{
					UnitProcess.AmountRotationConversion(ref p.Val, ref p.Unit, newUnit);
					return;
				}
				case UnitProcess.UnitType.Torque:
				{
					UnitProcess.TorqueConversion(ref p.Val, ref p.Unit, newUnit);
					return;
				}
				case UnitProcess.UnitType.Speed:
				{
					UnitProcess.SpeedConversion(ref p.Val, ref p.Unit, newUnit);
					return;
				}
				case UnitProcess.UnitType.Inertia:
				{
					UnitProcess.InertiaConversion(ref p.Val, ref p.Unit, newUnit);
					return;
				}
				case UnitProcess.UnitType.SpeedSotation:
				{
					UnitProcess.SpeedSotationConversion(ref p.Val, ref p.Unit, newUnit);
					return;
				}
				case UnitProcess.UnitType.Density:
				{
					UnitProcess.DensityConversion(ref p.Val, ref p.Unit, newUnit);
					return;
				}
				case UnitProcess.UnitType.Acceleration:
				{
					UnitProcess.AccelerationConversion(ref p.Val, ref p.Unit, newUnit);
					return;
				}
				default:
				{
					return;
				}
			}
		}

		/// <summary>
		/// Converts a value entered in a display unit into the type's standard unit, so callers get
		/// one unit per quantity. Example: Speed 6 with "m/min" gives 6*1000/60 = 100 mm/s. Count
		/// and None return val directly; AngularAcceleration and ForceDomain reach the final return
		/// with val unchanged.
		/// </summary>
		public static double GetStandardVal(double val, string unit, UnitProcess.UnitType type)
		{
			switch (type)
			{
				case UnitProcess.UnitType.LengthDistance:
				{
					return UnitProcess.LengthDistanceStandardConversion(val, unit);
				}
				case UnitProcess.UnitType.Time:
				{
					return UnitProcess.TimeStandardConversion(val, unit);
				}
				case UnitProcess.UnitType.Force:
				{
					return UnitProcess.ForceStandardConversion(val, unit);
				}
				case UnitProcess.UnitType.Vector:
				{
					return UnitProcess.VectorStandardConversion(val, unit);
				}
				case UnitProcess.UnitType.AmountRotation:
				{
					return UnitProcess.AmountRotationStandardConversion(val, unit);
				}
				case UnitProcess.UnitType.Torque:
				{
					return UnitProcess.TorqueStandardConversion(val, unit);
				}
				case UnitProcess.UnitType.Speed:
				{
					return UnitProcess.SpeedStandardConversion(val, unit);
				}
				case UnitProcess.UnitType.Inertia:
				{
					return UnitProcess.InertiaStandardConversion(val, unit);
				}
				case UnitProcess.UnitType.SpeedSotation:
				{
					return UnitProcess.SpeedSotationStandardConversion(val, unit);
				}
				case UnitProcess.UnitType.Count:
				{
					return val;
				}
				case UnitProcess.UnitType.Density:
				{
					return UnitProcess.DensityStandardConversion(val, unit);
				}
				case UnitProcess.UnitType.Acceleration:
				{
					return UnitProcess.AccelerationStandardConversion(val, unit);
				}
				case UnitProcess.UnitType.None:
				{
					return val;
				}
			}
			return val;
		}

		/// <summary>
		/// Pattern shared by every ref helper: return early when the units match, scale from
		/// oldUnit to the standard unit, then scale from the standard unit to newUnit, then store
		/// newUnit. Any unit string not named in a branch is treated as already standard, so an
		/// unknown unit converts with factor 1 but is still stored as the new unit.
		/// </summary>
		private static void DensityConversion(ref double val, ref string oldUnit, string newUnit)
		{
			// The early return also skips the unit assignment, which has no effect because the
			// strings are already equal.
			if (oldUnit == newUnit)
			{
				return;
			}
			// Density example: 2 "kg/m^3" to "g/cm^3" gives 2/1000 = 0.002; the second branch does
			// not fire because the target is the standard unit.
			if (oldUnit == "kg/m^3")
			{
				val = val / Math.Pow(10, 3);
			}
			if (newUnit == "kg/m^3")
			{
				val = val * Math.Pow(10, 3);
			}
			oldUnit = newUnit;
		}

		/// <summary>
		/// This helper divides by 1000 for "kg/m^3" while DensityConversion(double, string)
		/// multiplies by 1000, so the two round-trip.
		/// </summary>
		private static double DensityStandardConversion(double val, string unit)
		{
			if (unit == "kg/m^3")
			{
				val = val / Math.Pow(10, 3);
			}
			return val;
		}

		private static double DensityConversion(double val, string unit)
		{
			if (unit == "kg/m^3")
			{
				val = val * Math.Pow(10, 3);
			}
			return val;
		}

		/// <summary>
		/// Length goes through cm. Example: 2 "m" to "mm" first gives 2*100 = 200 cm, then 200*10 =
		/// 2000 mm. "cm" has no branch because it is the standard.
		/// </summary>
		private static void LengthDistanceConversion(ref double val, ref string oldUnit, string newUnit)
		{
			if (oldUnit == newUnit)
			{
				return;
			}
			if (oldUnit == "m")
			{
				val = val * (double)100;
			}
			if (oldUnit == "mm")
			{
				val = val / (double)10;
			}
			if (newUnit == "m")
			{
				val = val / (double)100;
			}
			if (newUnit == "mm")
			{
				val = val * (double)10;
			}
			// Assigned last so the unit always names the scale the value is now in, even when
			// newUnit matched no branch.
			oldUnit = newUnit;
		}

		private static double LengthDistanceStandardConversion(double val, string unit)
		{
			if (unit == "m")
			{
				val = val * (double)100;
			}
			if (unit == "mm")
			{
				val = val / (double)10;
			}
			return val;
		}

		/// <summary>
		/// Converts back from cm: 25 cm is 0.25 in "m" and 250 in "mm". Only one branch can fire,
		/// since unit holds a single value.
		/// </summary>
		private static double LengthDistanceConversion(double val, string unit)
		{
			if (unit == "m")
			{
				val = val / (double)100;
			}
			if (unit == "mm")
			{
				val = val * (double)10;
			}
			return val;
		}

		/// <summary>
		/// "Vector" values use "g" and "kg", with kg as standard: 500 "g" to "kg" is 500/1000 =
		/// 0.5.
		/// </summary>
		private static void VectorConversion(ref double val, ref string oldUnit, string newUnit)
		{
			if (oldUnit == newUnit)
			{
				return;
			}
			if (oldUnit == "g")
			{
				val = val / Math.Pow(10, 3);
			}
			if (newUnit == "g")
			{
				val = val * Math.Pow(10, 3);
			}
			oldUnit = newUnit;
		}

		private static double VectorStandardConversion(double val, string unit)
		{
			if (unit == "g")
			{
				val = val / Math.Pow(10, 3);
			}
			return val;
		}

		private static double VectorConversion(double val, string unit)
		{
			if (unit == "g")
			{
				val = val * Math.Pow(10, 3);
			}
			return val;
		}

		/// <summary>
		/// Inertia scales by 10^4 between kg·m^2 and the standard kg·cm^2: 0.01 kg·m^2 becomes 100
		/// kg·cm^2.
		/// </summary>
		private static void InertiaConversion(ref double val, ref string oldUnit, string newUnit)
		{
			if (oldUnit == newUnit)
			{
				return;
			}
			if (oldUnit == "kg·m^2")
			{
				val = val * Math.Pow(10, 4);
			}
			if (newUnit == "kg·m^2")
			{
				val = val / Math.Pow(10, 4);
			}
			oldUnit = newUnit;
		}

		private static double InertiaStandardConversion(double val, string unit)
		{
			if (unit == "kg·m^2")
			{
				val = val * Math.Pow(10, 4);
			}
			return val;
		}

		private static double InertiaConversion(double val, string unit)
		{
			if (unit == "kg·m^2")
			{
				val = val / Math.Pow(10, 4);
			}
			return val;
		}

		/// <summary>
		/// Rotation amount goes through "度": 1 "转" to "度" gives 1*360 = 360. "rad" values are
		/// scaled by 180/Math.PI on the way in and divided by the fixed constant on the way out.
		/// </summary>
		private static void AmountRotationConversion(ref double val, ref string oldUnit, string newUnit)
		{
			if (oldUnit == newUnit)
			{
				return;
			}
			if (oldUnit == "转")
			{
				val = val * (double)360;
			}
			if (oldUnit == "rad")
			{
				val = val * (double)180 / Math.PI;
			}
			if (newUnit == "转")
			{
				val = val / (double)360;
			}
			if (newUnit == "rad")
			{
				val = val / 57.29577951308232;
			}
			oldUnit = newUnit;
		}

		private static double AmountRotationStandardConversion(double val, string unit)
		{
			if (unit == "转")
			{
				val = val * (double)360;
			}
			if (unit == "rad")
			{
				val = val * (double)180 / Math.PI;
			}
			return val;
		}

		private static double AmountRotationConversion(double val, string unit)
		{
			if (unit == "转")
			{
				val = val / (double)360;
			}
			if (unit == "rad")
			{
				val = val / 57.29577951308232;
			}
			return val;
		}

		/// <summary>
		/// Force goes through N. The gram-force and kilogram-force units are scaled by
		/// DataInteraction.G, so their results depend on that value. Example: 2500 "mN" to "N" is
		/// 2.5; to "kgf" it is 2.5/DataInteraction.G.
		/// </summary>
		private static void ForceConversion(ref double val, ref string oldUnit, string newUnit)
		{
			if (oldUnit == newUnit)
			{
				return;
			}
			if (oldUnit == "mN")
			{
				val = val / (double)1000;
			}
			if (oldUnit == "kgf")
			{
				val = val * DataInteraction.G;
			}
			if (oldUnit == "gf")
			{
				// The gf factor is the kgf factor divided by 1000, hence the extra /1000 after
				// multiplying by G.
				val = val * DataInteraction.G / (double)1000;
			}
			if (newUnit == "mN")
			{
				val = val * (double)1000;
			}
			if (newUnit == "kgf")
			{
				val = val / DataInteraction.G;
			}
			if (newUnit == "gf")
			{
				val = val * (double)1000 / DataInteraction.G;
			}
			oldUnit = newUnit;
		}

		private static double ForceStandardConversion(double val, string unit)
		{
			if (unit == "mN")
			{
				val = val / (double)1000;
			}
			if (unit == "kgf")
			{
				val = val * DataInteraction.G;
			}
			if (unit == "gf")
			{
				val = val * DataInteraction.G / (double)1000;
			}
			return val;
		}

		private static double ForceConversion(double val, string unit)
		{
			if (unit == "mN")
			{
				val = val * (double)1000;
			}
			if (unit == "kgf")
			{
				val = val / DataInteraction.G;
			}
			if (unit == "gf")
			{
				val = val * (double)1000 / DataInteraction.G;
			}
			return val;
		}

		/// <summary>
		/// Speed goes through mm/s: 6 "m/min" becomes 6*1000/60 = 100 mm/s, and to "m/s" that is
		/// 100/1000 = 0.1. "mm/s" is the standard, so it has no branch.
		/// </summary>
		private static void SpeedConversion(ref double val, ref string oldUnit, string newUnit)
		{
			if (oldUnit == newUnit)
			{
				return;
			}
			if (oldUnit == "m/s")
			{
				val = val * (double)1000;
			}
			if (oldUnit == "cm/s")
			{
				val = val * (double)10;
			}
			if (oldUnit == "m/min")
			{
				val = val * (double)1000 / (double)60;
			}
			if (newUnit == "m/s")
			{
				val = val / (double)1000;
			}
			if (newUnit == "cm/s")
			{
				val = val / (double)10;
			}
			if (newUnit == "m/min")
			{
				// Converting back from mm/s: 100 mm/s * 60 / 1000 = 6 m/min.
				val = val * (double)60 / (double)1000;
			}
			oldUnit = newUnit;
		}

		private static double SpeedStandardConversion(double val, string unit)
		{
			if (unit == "m/s")
			{
				val = val * (double)1000;
			}
			if (unit == "cm/s")
			{
				val = val * (double)10;
			}
			if (unit == "m/min")
			{
				val = val * (double)1000 / (double)60;
			}
			return val;
		}

		private static double SpeedConversion(double val, string unit)
		{
			if (unit == "m/s")
			{
				val = val / (double)1000;
			}
			if (unit == "cm/s")
			{
				val = val / (double)10;
			}
			if (unit == "m/min")
			{
				val = val * (double)60 / (double)1000;
			}
			return val;
		}

		/// <summary>
		/// Rotational speed goes through r/min: 1 "r/s" becomes 60 r/min, then to "rad/s"
		/// 60*Math.PI/30 = 2π; to "度/s" it would be 60*6 = 360.
		/// </summary>
		private static void SpeedSotationConversion(ref double val, ref string oldUnit, string newUnit)
		{
			if (oldUnit == newUnit)
			{
				return;
			}
			if (oldUnit == "r/s")
			{
				val = val * (double)60;
			}
			if (oldUnit == "rad/s")
			{
				val = val * (double)30 / Math.PI;
			}
			if (oldUnit == "度/s")
			{
				// One r/min equals 6 "度/s", so dividing by 6 yields r/min: 360 "度/s" gives 60.
				val = val / (double)6;
			}
			if (newUnit == "r/s")
			{
				val = val / (double)60;
			}
			if (newUnit == "rad/s")
			{
				val = val * Math.PI / (double)30;
			}
			if (newUnit == "度/s")
			{
				val = val * (double)6;
			}
			oldUnit = newUnit;
		}

		private static double SpeedSotationStandardConversion(double val, string unit)
		{
			if (unit == "r/s")
			{
				val = val * (double)60;
			}
			if (unit == "rad/s")
			{
				val = val * (double)30 / Math.PI;
			}
			if (unit == "度/s")
			{
				val = val / (double)6;
			}
			return val;
		}

		private static double SpeedSotationConversion(double val, string unit)
		{
			if (unit == "r/s")
			{
				val = val / (double)60;
			}
			if (unit == "rad/s")
			{
				val = val * Math.PI / (double)30;
			}
			if (unit == "度/s")
			{
				val = val * (double)6;
			}
			return val;
		}

		/// <summary>
		/// Time goes through seconds: 90000 "ms" is 90 s, and to "min" that is 90/60 = 1.5.
		/// </summary>
		private static void TimeConversion(ref double val, ref string oldUnit, string newUnit)
		{
			if (oldUnit == newUnit)
			{
				return;
			}
			if (oldUnit == "ms")
			{
				val = val / (double)1000;
			}
			if (oldUnit == "min")
			{
				val = val * (double)60;
			}
			if (newUnit == "ms")
			{
				val = val * (double)1000;
			}
			if (newUnit == "min")
			{
				val = val / (double)60;
			}
			oldUnit = newUnit;
		}

		private static double TimeStandardConversion(double val, string unit)
		{
			if (unit == "ms")
			{
				val = val / (double)1000;
			}
			if (unit == "min")
			{
				val = val * (double)60;
			}
			return val;
		}

		private static double TimeConversion(double val, string unit)
		{
			if (unit == "ms")
			{
				val = val * (double)1000;
			}
			if (unit == "min")
			{
				val = val / (double)60;
			}
			return val;
		}

		/// <summary>
		/// Torque goes through N·m. On the way in, kgf·cm uses G/100, kgf·m uses G and gf·cm^2 uses
		/// G/100000; the way out divides by the same factors. Example: 100 "kgf·cm" to "kgf·m"
		/// gives 100*G/100 = G N·m, then G/G = 1.
		/// </summary>
		private static void TorqueConversion(ref double val, ref string oldUnit, string newUnit)
		{
			if (oldUnit == newUnit)
			{
				return;
			}
			if (oldUnit == "N·mm")
			{
				val = val / (double)1000;
			}
			if (oldUnit == "kgf·cm")
			{
				val = val * DataInteraction.G / (double)100;
			}
			if (oldUnit == "kgf·m")
			{
				val = val * DataInteraction.G;
			}
			if (oldUnit == "gf·cm^2")
			{
				val = val * DataInteraction.G / (double)100000;
			}
			if (newUnit == "N·mm")
			{
				val = val * (double)1000;
			}
			if (newUnit == "kgf·cm")
			{
				// The parentheses make this division by G/100 the exact inverse of multiplying by
				// G/100 in the oldUnit branch.
				val = val / (DataInteraction.G / (double)100);
			}
			if (newUnit == "kgf·m")
			{
				val = val / DataInteraction.G;
			}
			if (newUnit == "gf·cm^2")
			{
				val = val * (double)100000 / DataInteraction.G;
			}
			oldUnit = newUnit;
		}

		private static double TorqueStandardConversion(double val, string unit)
		{
			if (unit == "N·mm")
			{
				val = val / (double)1000;
			}
			if (unit == "kgf·cm")
			{
				val = val * DataInteraction.G / (double)100;
			}
			if (unit == "kgf·m")
			{
				val = val * DataInteraction.G;
			}
			if (unit == "gf·cm^2")
			{
				val = val * DataInteraction.G / (double)100000;
			}
			return val;
		}

		private static double TorqueConversion(double val, string unit)
		{
			if (unit == "N·mm")
			{
				val = val * (double)1000;
			}
			if (unit == "kgf·cm")
			{
				val = val / (DataInteraction.G / (double)100);
			}
			if (unit == "kgf·m")
			{
				val = val / DataInteraction.G;
			}
			if (unit == "gf·cm^2")
			{
				val = val * (double)100000 / DataInteraction.G;
			}
			return val;
		}

		/// <summary>
		/// Acceleration goes through mm/s^2: 9.8 "m/s^2" becomes 9800, and to "cm/s^2" that is
		/// 9800/10 = 980.
		/// </summary>
		private static void AccelerationConversion(ref double val, ref string oldUnit, string newUnit)
		{
			if (oldUnit == newUnit)
			{
				return;
			}
			if (oldUnit == "m/s^2")
			{
				val = val * (double)1000;
			}
			if (oldUnit == "cm/s^2")
			{
				val = val * (double)10;
			}
			if (newUnit == "m/s^2")
			{
				val = val / (double)1000;
			}
			if (newUnit == "cm/s^2")
			{
				val = val / (double)10;
			}
			oldUnit = newUnit;
		}

		private static double AccelerationStandardConversion(double val, string unit)
		{
			if (unit == "m/s^2")
			{
				val = val * (double)1000;
			}
			if (unit == "cm/s^2")
			{
				val = val * (double)10;
			}
			return val;
		}

		/// <summary>
		/// Divides by the same factors that AccelerationStandardConversion multiplies by, so a
		/// standard value round-trips.
		/// </summary>
		private static double AccelerationConversion(double val, string unit)
		{
			if (unit == "m/s^2")
			{
				val = val / (double)1000;
			}
			if (unit == "cm/s^2")
			{
				val = val / (double)10;
			}
			return val;
		}

		/// <summary>
		/// Each member selects both the unit list in InitUnit and the case in the three dispatch
		/// methods. A member added here gets neither until both are extended, and meanwhile gets an
		/// empty list and an unchanged value.
		/// </summary>
		public enum UnitType
		{
			LengthDistance,
			Time,
			Force,
			Vector,
			AmountRotation,
			Torque,
			Speed,
			Inertia,
			SpeedSotation,
			Density,
			Acceleration,
			AngularAcceleration,
			Count,
			None,
			ForceDomain
		}
	}
}
