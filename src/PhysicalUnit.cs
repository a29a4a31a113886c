using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 物理量を表すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public abstract class PhysicalUnit
	{
		/// <summary>
		/// 単位が <c>admittance</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Admittance = new PhysicalUnitAdmittance();

		/// <summary>
		/// 単位が <c>impedance</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Impedance = new PhysicalUnitImpedance();

		/// <summary>
		/// 単位が <c>Capacitance</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Capacitance = new PhysicalUnitCapacitance();

		/// <summary>
		/// 単位が <c>Inductance</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Inductance = new PhysicalUnitInductance();

		/// <summary>
		/// 単位が <c>Frequency</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Frequency = new PhysicalUnitFrequency();

		/// <summary>
		/// 単位が <c>Current</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Current = new PhysicalUnitCurrent();
		
		/// <summary>
		/// 単位が <c>Voltage</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Voltage = new PhysicalUnitVoltage();

		/// <summary>
		/// 単位が <c>Wattage</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Wattage = new PhysicalUnitWattage();

		/// <summary>
		/// 単位が <c>Phase</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Phase = new PhysicalUnitPhase();

		/// <summary>
		/// 単位が <c>Angle</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Angle = new PhysicalUnitAngle();

		/// <summary>
		/// 単位が <c>Time</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Time = new PhysicalUnitTime();

		/// <summary>
		/// 単位が <c>Length</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Length = new PhysicalUnitLength();

		/// <summary>
		/// 単位が <c>TemperatureC</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit TemperatureInCelsius = new PhysicalUnitTemperatureInCelsius();

		/// <summary>
		/// 単位が <c>Charge</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit Charge = new PhysicalUnitCharge();

		/// <summary>
		/// 単位が <c>Unit</c> の <see cref="PhysicalUnit">PhysicalUnit</see> クラスです。
		/// </summary>
		public static readonly PhysicalUnit None = new PhysicalUnitNone();

		/// <summary>
		/// Static fields initialize in textual order, so this array must stay below every unit it
		/// lists. Placed earlier, its entries would be null. Parse and create also search it in
		/// this order.
		/// </summary>
		public static readonly PhysicalUnit[] enumeration =
			new PhysicalUnit[] {Admittance, Impedance, Capacitance, Inductance, Frequency,
								   Current, Voltage, Wattage, Phase, Angle, Time, Length, TemperatureInCelsius, Charge, None};

		/// <summary>
		/// 列挙コレクションの長さを返します。
		/// </summary>
		public static int EnumerationLength
		{
			// The count covers only the built-in units, never user-defined ones.
			get { return enumeration.Length; }
		}

		/// <summary>
		/// 全列挙値をフラットな配列にして返します。
		/// </summary>
		/// <returns>全列挙値のフラットな配列</returns>
		public static PhysicalUnit[] GetEnumeration()
		{
			// Callers get a copy, so reordering or overwriting it cannot change the shared table
			// that Parse searches.
			return (PhysicalUnit[])enumeration.Clone();
		}

		/// <summary>
		/// <see cref="PhysicalUnit">PhysicalUnit</see> クラスのサブクラスを生成するファクトリメソッドです。
		/// </summary>
		[Obsolete("Use Parse() instead of this.")]
		public static PhysicalUnit create(string unit)
		{
			// Unlike Parse, this does not trim: " V" is not matched to Voltage and becomes a
			// user-defined unit. A null argument throws NullReferenceException here.
			foreach( PhysicalUnit p in enumeration )
				if( unit.ToString() == p.ToString() )
					return p;
			// A new object is returned on every miss, so two calls with the same unknown text give
			// two distinct instances.
			return new UserDefinedPhysicalUnit(unit);
		}

		/// <summary>
		/// Returns the shared singleton when the trimmed text equals a built-in symbol. The
		/// comparison is ordinal and case-sensitive, so "v" is not Voltage.
		/// </summary>
		public static PhysicalUnit Parse(string unit)
		{
			// Surrounding whitespace is removed before matching, so " Hz " yields Frequency. A
			// null argument throws here.
			unit = unit.Trim();
			foreach( PhysicalUnit p in enumeration )
				if( unit.ToString() == p.ToString() )
					return p;
			// The trimmed text is what gets stored, so ToString of the result never has leading or
			// trailing whitespace. There is no Equals override, so two results for the same text
			// compare unequal by reference.
			return new UserDefinedPhysicalUnit(unit);
		}

		/// <summary>
		/// 単位の文字列表現を返します。
		/// </summary>
		/// <returns>単位の文字列表現</returns>
		public abstract override string ToString();

		/// <summary>
		/// デフォルトのコンストラクタです。
		/// </summary>
		protected PhysicalUnit()
		{
		}
	}
}

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 物理量がアドミッタンスであることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitAdmittance : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitAdmittance">PhysicalUnitAdmittance</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>S</strong> を示す単位</returns>
		public override string ToString()
		{
			// Parse matches built-in units by this exact string, so changing a symbol changes
			// which input text maps to this unit.
			return "S";
		}
	}

	/// <summary>
	/// 物理量がインピーダンスであることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitImpedance : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitImpedance">PhysicalUnitImpedance</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>ohm</strong> を示す単位</returns>
		public override string ToString()
		{
			// The symbol is the lowercase word "ohm", not a sign character; Parse needs exactly
			// this text.
			return "ohm";
		}
	}

	/// <summary>
	/// 物理量が静電容量であることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitCapacitance : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitCapacitance">PhysicalUnitCapacitance</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>F</strong> を示す単位</returns>
		public override string ToString()
		{
			return "F";
		}
	}

	/// <summary>
	/// 物理量がインダクタンスであることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitInductance : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitInductance">PhysicalUnitInductance</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>H</strong> を示す単位</returns>
		public override string ToString()
		{
			return "H";
		}
	}

	/// <summary>
	/// 物理量が周波数であることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitFrequency : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitFrequency">PhysicalUnitFrequency</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>Hz</strong> を示す単位</returns>
		public override string ToString()
		{
			return "Hz";
		}
	}

	/// <summary>
	/// 物理量が電流であることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitCurrent : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitCurrent">PhysicalUnitCurrent</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>A</strong> を示す単位</returns>
		public override string ToString()
		{
			return "A";
		}
	}

	/// <summary>
	/// 物理量が電圧であることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitVoltage : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitVoltage">PhysicalUnitVoltage</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>V</strong> を示す単位</returns>
		public override string ToString()
		{
			return "V";
		}
	}

	/// <summary>
	/// 物理量がパワーであることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitWattage : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitWattage">PhysicalUnitWattage</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>W</strong> を示す単位</returns>
		public override string ToString()
		{
			return "W";
		}
	}

	/// <summary>
	/// 物理量がラジアン位相であることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitPhase : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitPhase">PhysicalUnitPhase</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>rad</strong> を示す単位</returns>
		public override string ToString()
		{
			// Phase is in radians and uses "rad"; Angle below uses "degree". The two must stay
			// distinct or Parse would always return the first one in the table.
			return "rad";
		}
	}

	/// <summary>
	/// 物理量が角度であることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitAngle : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitAngle">PhysicalUnitAngle</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>degree</strong> を示す単位</returns>
		public override string ToString()
		{
			return "degree";
		}
	}

	/// <summary>
	/// 物理量が時間であることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitTime : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitTime">PhysicalUnitTime</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>s</strong> を示す単位</returns>
		public override string ToString()
		{
			return "s";
		}
	}

	/// <summary>
	/// 物理量が長さであることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitLength : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitLength">PhysicalUnitLength</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>m</strong> を示す単位</returns>
		public override string ToString()
		{
			return "m";
		}
	}

	/// <summary>
	/// 物理量が摂氏温度であることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitTemperatureInCelsius : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitTemperatureInCelsius">PhysicalUnitTemperatureInCelsius</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>deg C</strong> を示す単位</returns>
		public override string ToString()
		{
			// The symbol contains a space. Parse trims only the ends, so "deg C" matches but
			// "degC" does not.
			return "deg C";
		}
	}

	/// <summary>
	/// 物理量が電荷量であることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitCharge : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitCharge">PhysicalUnitCharge</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns><strong>C</strong> を示す単位</returns>
		public override string ToString()
		{
			return "C";
		}
	}

	/// <summary>
	/// 物理量の単位がないことを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class PhysicalUnitNone : PhysicalUnit
	{
		/// <summary>
		/// <see cref="PhysicalUnitNone">PhysicalUnitNone</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns>空文字</returns>
		public override string ToString()
		{
			return "";
		}
	}

	/// <summary>
	/// 物理量の単位がユーザ定義であることを示すクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class UserDefinedPhysicalUnit : PhysicalUnit
	{
		/// <summary>
		/// This holds the text exactly as given. The shown code never rejects null here.
		/// </summary>
		private string unit;
		/// <summary>
		/// デフォルトのコンストラクタです。
		/// </summary>
		public UserDefinedPhysicalUnit() : this(string.Empty)
		{
		}

		/// <summary>
		/// 単位を指定して初期化を行うコンストラクタです。
		/// </summary>
		/// <param name="unit"><see cref="UserDefinedPhysicalUnit">UserDefinedPhysicalUnit</see> クラスのインスタンスの文字列表現</param>
		public UserDefinedPhysicalUnit(string unit)
		{
			// No trimming or validation happens here; only Parse trims before constructing.
			this.unit = unit;
		}

		/// <summary>
		/// XmlSerializer needs this public read/write property and the parameterless constructor to
		/// rebuild the instance.
		/// </summary>
		public string Unit
		{
			get{ return unit; }
			set{ unit = value; }
		}

		/// <summary>
		/// <see cref="UserDefinedPhysicalUnit">UserDefinedPhysicalUnit</see> クラスのインスタンスの文字列表現を返します。
		/// </summary>
		/// <returns>ユーザ定義の単位</returns>
		public override string ToString()
		{
			// Whatever Unit holds is returned as is, including null if it was set to null.
			return unit;
		}
	}
}
