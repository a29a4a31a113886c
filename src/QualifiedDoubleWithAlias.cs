using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// QualifiedDoubleWithAlias is a QualifiedDouble with an alias.
	/// </summary>
	[Serializable]
	[XmlRoot("QualifiedDoubleWithAlias", Namespace="Agilent.B1500.DataModels")]
	public class QualifiedDoubleWithAlias : QualifiedDouble {

		//=================================================================================
		// private member variables -----
		//=================================================================================

		private string alias;

		//=================================================================================
		// constructors -----
		//=================================================================================

		/// <summary>
		/// Constructor; Initializes a new instance of the QualifiedDoubleWithAlias class.
		/// </summary>
		public QualifiedDoubleWithAlias() : this(0.0) {;}

		/// <summary>
		/// Constructor; QualifiedDoubleWithAlias(value, String.Empty).
		/// </summary>
		/// <param name="value">a double value</param>
		public QualifiedDoubleWithAlias(double value) : this(value, String.Empty) {;}

		/// <summary>
		/// Constructor; QualifiedDoubleWithAlias(0.0, alias).
		/// </summary>
		/// <param name="alias">an alias of the double</param>
		public QualifiedDoubleWithAlias(string alias) : this(0.0, alias) {;}

		/// <summary>
		/// Constructor; QualifiedDoubleWithAlias(value, int.MaxValue, 0, new ValidityQualifier(), alias).
		/// </summary>
		/// <param name="value">a double value</param>
		/// <param name="alias">an alias of the double</param>
		public QualifiedDoubleWithAlias(double value, string alias) : this(value, int.MaxValue, 0.0, new ValidityQualifier(), alias) {;}

		/// <summary>
		/// Constructor; QualifiedDoubleWithAlias(value, significantDigit, resolution, ValidityQualifier.Intern(validity), string.Empty).
		/// </summary>
		/// <param name="value">a double value</param>
		/// <param name="significantDigits">number of significant digits of the double</param>
		/// <param name="resolution">resolution of the double</param>
		/// <param name="validity">validity of the double</param>
		public QualifiedDoubleWithAlias(double value, int significantDigits, double resolution, ValidityQualifier validity) : this(value, significantDigits, resolution, (ValidityQualifierBase)ValidityQualifier.Intern(validity), string.Empty) {;}

		/// <summary>
		/// Constructor; QualifiedDoubleWithAlias(value, significantDigit, resolution, ValidityQualifier.Intern(validity), alias).
		/// </summary>
		/// <param name="value">a double value</param>
		/// <param name="significantDigits">number of significant digits of the double</param>
		/// <param name="resolution">resolution of the double</param>
		/// <param name="validity">validity of the double</param>
		/// <param name="alias">an alias of the double</param>
		public QualifiedDoubleWithAlias(double value, int significantDigits, double resolution, ValidityQualifier validity, string alias) : this(value, significantDigits, resolution, (ValidityQualifierBase)ValidityQualifier.Intern(validity), alias) {;}
		
		/// <summary>
		/// Constructor; QualifiedDoubleWithAlias (value, significantDigit, resolution, ValidValidityQualifier.Intern(validity), alias).
		/// </summary>
		/// <param name="value">a double value</param>
		/// <param name="significantDigits">number of significant digits of the double</param>
		/// <param name="resolution">resolution of the double</param>
		/// <param name="validity">validity of the double</param>
		/// <param name="alias">an alias of the double</param>
		public QualifiedDoubleWithAlias(double value, int significantDigits, double resolution, ValidValidityQualifier validity, string alias) : this(value, significantDigits, resolution, (ValidityQualifierBase)ValidValidityQualifier.Intern(validity), alias) {;}

		/// <summary>
		/// Constructor; QualifiedDoubleWithAlias (value, significantDigit, resolution, InvalidValidityQualifier.Intern(validity), alias).
		/// </summary>
		/// <param name="value">a double value</param>
		/// <param name="significantDigits">number of significant digits of the double</param>
		/// <param name="resolution">resolution of the double</param>
		/// <param name="validity">validity of the double</param>
		/// <param name="alias">an alias of the double</param>
		public QualifiedDoubleWithAlias(double value, int significantDigits, double resolution, InvalidValidityQualifier validity, string alias) : this(value, significantDigits, resolution, (ValidityQualifierBase)InvalidValidityQualifier.Intern(validity), alias) {;}

		/// <summary>
		/// Constructor; Initializes a new instance of the QualifiedDoubleWithAlias class for internal use.
		/// </summary>
		/// <param name="value">a double value</param>
		/// <param name="significantDigits">number of significant digits of the double</param>
		/// <param name="resolution">resolution of the double</param>
		/// <param name="validity">validity of the double</param>
		/// <param name="alias">an alias of the double</param>
		protected QualifiedDoubleWithAlias(double value, int significantDigits, double resolution, ValidityQualifierBase validity, string alias) : base(value, significantDigits, resolution, validity) {
			
			// A null alias becomes empty and any other alias is trimmed, so Alias is never null
			// and ToString can compare it against the empty string.
			this.alias = (alias == null) ? string.Empty : alias.Trim();
		}

		/// <summary>
		/// Constructor; Shallow copy constructor.
		/// </summary>
		/// <param name="x">an item to copy the values of all members from</param>
		protected QualifiedDoubleWithAlias(QualifiedDoubleWithAlias x) : base(x) {

			// The alias string is shared with the source, since strings are immutable; the base
			// part is copied by the base copy constructor.
			this.alias = x.alias;
		}

		//=================================================================================
		// accessibility -----
		//=================================================================================

		/// <summary>
		/// Accessibility; Property; Gets or sets an alias of this.
		/// </summary>
		public string Alias {
			get {return this.alias;}
			// The setter applies the same rule as the constructor: null becomes empty, other
			// values are trimmed, so "  x  " is stored as "x".
			set {this.alias = (value == null) ? string.Empty : value.Trim();}
		}

		/// <summary>
		/// Clone returns the derived type, so the alias survives cloning through a QualifiedDouble
		/// reference.
		/// </summary>
		public override object Clone() {
			return new QualifiedDoubleWithAlias(this);
		}

		//=================================================================================
		// public member method -----
		//=================================================================================

		/// <summary>
		/// Returns a string representation for the current instance of QualifiedDoubleWithAlias.
		/// </summary>
		/// <returns>string representation for the current instance of QualifiedDoubleWithAlias</returns>
		public override string ToString() {
			// A non-empty alias replaces the numeric text entirely; an alias of whitespace only
			// was trimmed to empty and falls back to the number.
			if (this.alias != string.Empty) {
				return this.alias;
			} else {
				return base.ToString();
			}
		}

	}

}
