using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// M(mega)UnitPrefix and exponent value are implement with 6.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefixMega", Namespace="Agilent.B1500.DataModels")]
	public class UnitPrefixMega : UnitPrefix {

		public override int Exponent {
			// Mega gives Value = 1e6; its letter "M" is distinguished from milli only by case.
			get {return 6;}
		}

		/// <summary>
		/// Returns a String that represents the current UnitPrefixMega.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefixMega</returns>
		public override string ToString() {
			// This letter must stay upper case to stay distinct from milli's "m".
			return "M";
		}
	}

}
