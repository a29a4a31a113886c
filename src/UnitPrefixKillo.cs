using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// k(killo)UnitPrefix and exponent value are implement with 3.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixKillo", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixKillo : UnitPrefix {

		public override int Exponent {
			// Kilo gives Value = 1e3; its letter is lower case "k" and is matched
			// case-sensitively.
			get {return 3;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixKillo.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixKillo</returns>
		public override string ToString() {
			// Upper case "K" is not recognized as kilo, because the match is case-sensitive.
			return "k";
		}
	}

}
