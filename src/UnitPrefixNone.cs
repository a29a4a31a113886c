using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {
	
	/// <summary>
	/// None UnitPrefix and exponent value are implement with 0.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixNone", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixNone : UnitPrefix {

		public override int Exponent {
			// An exponent of 0 gives Value = 1. ConvertToDouble uses None to mean that no prefix
			// is present.
			get {return 0;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixNone.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixNone</returns>
		public override string ToString() {
			// The empty text never equals a single character, so SearchUnitPrefix never matches
			// None directly; None is only the fallback result.
			return "";
		}
	}

}
