using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {
	
	/// <summary>
	/// T(tera)UnitPrefix and exponent value are implement with 12.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixTera", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixTera : UnitPrefix {

		public override int Exponent {
			// Tera gives Value = 1e12; its letter "T" is matched case-sensitively by
			// SearchUnitPrefix.
			get {return 12;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixTera.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixTera</returns>
		public override string ToString() {
			// SearchUnitPrefix matches this letter case-sensitively against the final character of
			// the input text.
			return "T";
		}
	}

}
