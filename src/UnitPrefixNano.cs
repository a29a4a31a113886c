using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// n(nano)UnitPrefix and exponent value are implement with -9.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixNano", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixNano : UnitPrefix {

		public override int Exponent {
			// Nano gives Value = 1e-9; PickupUnitPrefix chooses it for values from 1e-9 up to but
			// not including 1e-6.
			get {return -9;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixNano.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixNano</returns>
		public override string ToString() {
			// SearchUnitPrefix matches this letter case-sensitively against the final character of
			// the input text.
			return "n";
		}
	}

}
