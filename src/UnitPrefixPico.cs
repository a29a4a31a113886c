using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// p(pico)UnitPrefix and exponent value are implement with -12.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixPico", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixPico : UnitPrefix {

		public override int Exponent {
			// Pico gives Value = 1e-12; its letter "p" is matched case-sensitively by
			// SearchUnitPrefix.
			get {return -12;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixPico.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixPico</returns>
		public override string ToString() {
			// SearchUnitPrefix matches this letter case-sensitively against the final character of
			// the input text.
			return "p";
		}
	}

}
