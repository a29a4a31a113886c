using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// UnitPrefix enumerates UnitPrefix as constant values.
	/// This class is abstract.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitPrefix", Namespace="Agilent.B1500.DataModels")]
	public abstract class UnitPrefix {

		//=================================================================================
		// public constants -----
		//=================================================================================

		/// <summary>
		/// Prefix a (atto), 10^-18.
		/// </summary>
		public static readonly UnitPrefix Atto = new UnitPrefixAtto();

		/// <summary>
		/// Prefix f (femto), 10^-15.
		/// </summary>
		public static readonly UnitPrefix Femto = new UnitPrefixFemto();

		/// <summary>
		/// Prefix p (pico), 10^-12.
		/// </summary>
		public static readonly UnitPrefix Pico = new UnitPrefixPico();
		
		/// <summary>
		/// Prefix n (nano), 10^-9.
		/// </summary>
		public static readonly UnitPrefix Nano = new UnitPrefixNano();
		
		/// <summary>
		/// Prefix u (micro), 10^-6.
		/// </summary>
		public static readonly UnitPrefix Micro = new UnitPrefixMicro();
		
		/// <summary>
		/// Prefix m (milli), 10^-3.
		/// </summary>
		public static readonly UnitPrefix Milli = new UnitPrefixMilli();
		
		/// <summary>
		/// No prefix, 10^0.
		/// </summary>
		public static readonly UnitPrefix None = new UnitPrefixNone();
		
		/// <summary>
		/// Prefix k (kilo), 10^3.
		/// </summary>
		public static readonly UnitPrefix Killo = new UnitPrefixKillo();
		
		/// <summary>
		/// Prefix M (mega), 10^6.
		/// </summary>
		public static readonly UnitPrefix Mega = new UnitPrefixMega();
		
		/// <summary>
		/// Prefix G (giga), 10^9.
		/// </summary>
		public static readonly UnitPrefix Giga = new UnitPrefixGiga();
		
		/// <summary>
		/// Prefix T (tera), 10^12.
		/// </summary>
		public static readonly UnitPrefix Tera = new UnitPrefixTera();
		
		/// <summary>
		/// Prefix P (peta), 10^15.
		/// </summary>
		public static readonly UnitPrefix Peta = new UnitPrefixPeta();
		
		
		//=================================================================================
		// private member variables -----
		//=================================================================================

		private static readonly UnitPrefix[] enumeration = {
															   Atto,
															   Femto, 
															   Pico,
															   Nano,
															   Micro,
															   Milli,
															   None,
															   Killo,
															   Mega,
															   Giga,
															   Tera,
															   Peta
														   };
		

		//=================================================================================
		// accessibility -----
		//=================================================================================
		
		/// <summary>
		/// Accessibility; Property; Gets the length of enumerations.
		/// </summary>
		public static int EnumerationLength {
			// The count is 12, atto through peta, including None.
			get {return UnitPrefix.enumeration.Length;}
		}

		/// <summary>
		/// Accessibility; Property; Gets number of exponent to express this prefix.
		/// </summary>
		public abstract int Exponent {
			get;
		}

		/// <summary>
		/// Accessibility; Property; Gets value to express the power of this prefix.
		/// </summary>
		public double Value {
			// Computed on each call; for Killo it gives 1000.0, for Atto 1e-18.
			get {return Math.Pow(10, this.Exponent);}
		}

		//=================================================================================
		// public member method -----
		//=================================================================================

		/// <summary>
		/// Returns a String that represents the current UnitPrefix.
		/// </summary>
		/// <returns>a string representation for current instance of UnitPrefix</returns>
		public override abstract string ToString();

		//=================================================================================
		// static public member method -----
		//=================================================================================
		
		public static UnitPrefix[] GetEnumeration() {

			// A copy is returned so callers cannot reorder the shared table; PickupUnitPrefix
			// relies on ascending exponent order.
			return (UnitPrefix[])UnitPrefix.enumeration.Clone();
		}

	}

}
