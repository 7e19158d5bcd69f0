using System;
using System.Globalization;
using FENLAZO.I18N;
using MobileShared;

namespace FENLAZO.Core;

/// <summary>
/// Glucose and ketone units. The server keeps glucose in mg/dL and ketone in mmol/L; the user's
/// glucose unit is UserManager.Unit.
/// </summary>
public static class Unit
{
	public const string MgDl = "mg/dL";

	public const string MmolL = "mmol/L";

	/// <summary>mg/dL per mmol/L of glucose.</summary>
	const double GlucoseFactor = 18;

	public static string DefaultUnit => MgDl;

	public static string KetoneUnit => MmolL;

	/// <summary>The user attribute that holds the glucose unit.</summary>
	public static string AttributeName => "glucose_unit";

	public static string[] SupportUnits { get; } = { MgDl, MmolL };

	public static string CurrentUnit(bool isKetone) => isKetone ? KetoneUnit : UserManager.GetInstance().Unit ?? DefaultUnit;

	public static string CurrentUnitDisplay(bool isKetone)
	{
		string unit = CurrentUnit(isKetone);
		return AppResources.ResourceManager.GetString(unit, AppResources.Culture) ?? unit;
	}

	/// <summary>A stored value (glucose in mg/dL, ketone in mmol/L) in the given unit.</summary>
	public static double ToUnit(double value, bool isKetone, string unit)
	{
		return !isKetone && MmolL.Equals(unit, StringComparison.OrdinalIgnoreCase) ? value / GlucoseFactor : value;
	}

	public static string FormatValue(double value, string unit)
	{
		return value.ToString(MmolL.Equals(unit, StringComparison.OrdinalIgnoreCase) ? "0.0" : "0", CultureInfo.CurrentCulture);
	}

	/// <summary>A stored reading in the user's unit; texts such as LO and HI stay as they are.</summary>
	public static string ToCurrentUnit(string reading, bool isKetone)
	{
		if (!double.TryParse(reading, NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
		{
			return reading;
		}
		string unit = CurrentUnit(isKetone);
		return FormatValue(ToUnit(value, isKetone, unit), unit);
	}
}
