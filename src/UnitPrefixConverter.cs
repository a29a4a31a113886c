using System;
using System.Globalization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// UnitPrefixConverter converts UnitPrefix to Exponent and vice versa.
	/// </summary>
	public class UnitPrefixConverter {

		//=================================================================================
		// static public member method -----
		//=================================================================================

		/// <summary>
		/// ConvertToString converts a QualifiedDouble object to a string with a unit prefix.
		/// </summary>
		/// <param name="qd">a QualifiedDouble object to convert to a string</param>
		/// <returns>a converted string which contains a unit prefix</returns>
		public static string ConvertToString(IQualifiedDouble qd) {
			return ConvertToString(qd, false);
		}

		public static string ConvertToEngineeringString(IQualifiedDouble qd) {
			return ConvertToString(qd, true);
		}

		[Obsolete("Do not use this method because this uses Double.ToString() without InvariantCulture")]
		public static string ConvertToIntegralString(IQualifiedDouble qd) {
			
			// Zero, infinity and NaN have no meaningful prefix, so their plain text is returned,
			// without the trailing space that ConvertToString adds.
			if (qd.Value == 0 || Double.IsInfinity(qd.Value) || Double.IsNaN(qd.Value)) return qd.ToString();

			string value;

			UnitPrefix[] enumeration = UnitPrefix.GetEnumeration();
			UnitPrefix prefix = PickupUnitPrefix(qd.Value);
			int exponent = (int)DecimalConverter.CalcExponent(qd.Value / prefix.Value);

			// Below atto, or at 1000 peta and above, no prefix fits, so scientific notation is
			// used instead.
			if ((prefix == enumeration[0] && exponent < 0) ||
				(prefix == enumeration[enumeration.Length - 1] && exponent >= 3)) {

				value = DecimalConverter.ConvertToScientificString(qd.Value, qd.SignificantDigits, qd.Resolution) + " ";
			}
			else {
				value = (qd.Value / prefix.Value).ToString("f0") +  " " + prefix.ToString();
			}

			return value;
		}

		/// <summary>
		/// Analyzes value and performs conversion.
		/// </summary>
		/// <param name="value">a value to convert</param>
		/// <returns>a converted double value</returns>
		public static double ConvertToDouble(string value) {

			string text = value.Trim();
			UnitPrefix unitPrefix = SearchUnitPrefix(text);

			if (unitPrefix != UnitPrefix.None) {
			
				// The prefix letter is removed, and then the number is rewritten with the prefix's
				// exponent added. For example, "1.5E2k" becomes "1.5E5" and "3m" becomes "3E-3".
				text = text.Substring(0, (text.Length - 1)).Trim();

				int exponent = 0;
				string tmpText = text.ToUpper(CultureInfo.InvariantCulture);
				int indexOfE = tmpText.IndexOf("E");
				
				// indexOfE > 0 means a leading "E" does not count as an exponent.
				if (indexOfE > 0) {
					// This exponent is parsed with the invariant culture, like the final parse.
					exponent = int.Parse(text.Substring(indexOfE + 1), CultureInfo.InvariantCulture);
					tmpText = text.Substring(0, indexOfE);
				}

				text = string.Format("{0}E{1}", tmpText, unitPrefix.Exponent + exponent);
			}

			// Text without a prefix is parsed as is, so the decimal separator must always be ".".
			return double.Parse(text, CultureInfo.InvariantCulture);
		}


	
		/// <summary>
		/// From a numeric value, the suitable UnitPrefix is computed.
		/// By this method '1.2345E-8' returns 'n' prefix.
		/// </summary>
		/// <param name="value">an value base on the value UnitPrifix computed</param>
		/// <returns>suitable UnitPrefix for the given value</returns>
		public static UnitPrefix PickupUnitPrefix(double value) {
			
			// The value is reduced to its power of ten, so 1.2345E-8 gives -8. Zero is mapped to
			// 0, which avoids taking Log10 of 0.
			double power = value == 0 ? 0 : Math.Floor(Math.Log10(Math.Abs(value)));
			UnitPrefix[] enumerations = UnitPrefix.GetEnumeration();
			double caseUnitPower;

			for (int i = 0; i < (enumerations.Length - 1); i++) {
				
				// Each prefix is chosen while the power is below the next prefix's exponent, so -8
				// is below -6 and gives nano. The Floor guards against Log10 of Pow returning a
				// value just under the integer.
				caseUnitPower = Math.Floor(Math.Log10(enumerations[i + 1].Value));
				// Powers below -15 return atto, so values smaller than atto still go to the first
				// element, and the callers check this.
				if (power < caseUnitPower) return enumerations[i];
			}
			
			return enumerations[enumerations.Length - 1];
		}

		/// <summary>
		/// Searches for the 'UnitPrefix' corresponding to the last letter of the 'text'.
		/// </summary>
		/// <param name="text">Character string</param>
		/// <returns>'UnitPrefix'(None if it is nothing interrogatory)</returns>
		public static UnitPrefix SearchUnitPrefix(string text) {

			text = text.Trim();
			if (text.Length > 0) {
				UnitPrefix[] enumerations = UnitPrefix.GetEnumeration();
				foreach (UnitPrefix prefix in enumerations) {
					// Only the last character is compared and the match is case-sensitive. A
					// number ending in "E" or a digit returns None.
					if (prefix.ToString() == text.Substring((text.Length - 1), 1)) {
						return prefix;
					}
				}
			}

			return UnitPrefix.None;
		}

		//=================================================================================
		// private or protected member method -----
		//=================================================================================
		
		/// <summary>
		/// ConvertToString converts a Double value to a String which contains UnitPrefix.
		/// </summary>
		/// <param name="qd">a QualifiedDouble value which to be converted</param>
		/// <param name="engineeringFormat">flag to show it is converted to a string with engineering format</param>
		/// <returns>converted string from the given qd value</returns>
		private static string ConvertToString(IQualifiedDouble qd, bool engineeringFormat) {

			// The space after the text keeps the layout the same as the prefixed form "value
			// prefix".
			if (qd.Value == 0.0 || Double.IsInfinity(qd.Value) || Double.IsNaN(qd.Value)) return qd.ToString() + " ";
			
			string value;

			UnitPrefix[] enumeration = UnitPrefix.GetEnumeration();
			UnitPrefix prefix = PickupUnitPrefix(qd.Value);
			// This is the power of ten that is left after the prefix is divided out, from 0 to 2
			// inside the prefix range; for example 12345 gives k and 12.345 gives 1.
			int exponent = (int)DecimalConverter.CalcExponent(qd.Value / prefix.Value);
			if ((prefix == enumeration[0] && exponent < 0) ||
				(prefix == enumeration[enumeration.Length - 1] && exponent >= 3)) {

				value = DecimalConverter.ConvertToScientificString(qd.Value, qd.SignificantDigits, qd.Resolution) + " ";
			}
			else if (engineeringFormat) {
				value = DecimalConverter.ConvertToEngineeringString(
					qd.Value / prefix.Value,
					qd.SignificantDigits,
					qd.Resolution / prefix.Value,
					exponent) +  " " + prefix.ToString();
			}
			else {
				bool scientific;
				value = DecimalConverter.ConvertToString(
					qd.Value / prefix.Value,
					qd.SignificantDigits,
					qd.Resolution / prefix.Value,
					exponent,
					out scientific) + " " + prefix.ToString();

				// When the decimal form needs exponent form, the prefixed text is discarded and
				// scientific notation is used instead.
				if (scientific)
					value = DecimalConverter.ConvertToScientificString(qd.Value, qd.SignificantDigits, qd.Resolution) + " ";
			}

			return value;
		}

	}

}
