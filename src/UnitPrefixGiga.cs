using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// G(giga)UnitPrefix and exponent value are implement with 9.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixGiga", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixGiga : UnitPrefix {

		public override int Exponent {
			// Giga gives Value = 1e9; its letter "G" is matched case-sensitively by
			// SearchUnitPrefix.
			get {return 9;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixGiga.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixGiga</returns>
		public override string ToString() {
			// SearchUnitPrefix matches this letter case-sensitively against the final character of
			// the input text.
			return "G";
		}
	}

}
