using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// implements UnitPrefix abstraction class which expresses Atto and it's exponent value.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixAtto", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixAtto : UnitPrefix {
		
		public override int Exponent {
			// Atto is the first element of the enumeration; UnitPrefixConverter switches to
			// scientific notation below it.
			get {return -18;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixAtto.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixAtto</returns>
		public override string ToString() {
			// SearchUnitPrefix matches this letter against the final character of the input text.
			return "a";
		}
	}

}
