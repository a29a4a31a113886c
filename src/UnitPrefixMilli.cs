using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// m(milli)UnitPrefix and exponent value are implement with -3.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixMilli", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixMilli : UnitPrefix {

		public override int Exponent {
			// Milli gives Value = 1e-3; its letter "m" is lower case and is distinct from Mega's
			// "M".
			get {return -3;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixMilli.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixMilli</returns>
		public override string ToString() {
			// Lower case "m" is milli and upper case "M" is mega; SearchUnitPrefix tells them
			// apart by case alone.
			return "m";
		}
	}

}
