using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// P(peta)UnitPrefix and exponent value are implement with 15.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixPeta", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixPeta : UnitPrefix {

		public override int Exponent {
			// Peta is the last element of the enumeration; values of 1e18 or more switch to
			// scientific notation.
			get {return 15;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixPeta.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixPeta</returns>
		public override string ToString() {
			// Upper case "P" is peta and lower case "p" is pico; the two differ by case alone.
			return "P";
		}
	}

}
