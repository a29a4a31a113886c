using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// u(micro)UnitPrefix and exponent value are implement with -6.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixMicro", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixMicro : UnitPrefix {

		public override int Exponent {
			// Micro gives Value = 1e-6; its letter is "u", not the Greek mu.
			get {return -6;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixMicro.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixMicro</returns>
		public override string ToString() {
			// Input written with the Greek mu is not recognized by SearchUnitPrefix, because only
			// "u" is matched.
			return "u";
		}
	}

}
