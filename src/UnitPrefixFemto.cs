using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// f(femto)UnitPrefix and exponent value are implement with -15.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixFemto", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixFemto : UnitPrefix {

		public override int Exponent {
			// Femto gives Value = 1e-15; its letter "f" is matched case-sensitively by
			// SearchUnitPrefix.
			get {return -15;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixFemto.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixFemto</returns>
		public override string ToString() {
			// SearchUnitPrefix matches this letter case-sensitively against the final character of
			// the input text.
			return "f";
		}
	}
	
}
