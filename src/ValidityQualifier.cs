using System;
using System.Collections;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// The efficacy qualifier is managed.
	/// </summary>
	[Serializable]
	[XmlRoot("ValidityQualifier", Namespace="Agilent.B1500.DataModels")]
	public class ValidityQualifier : ValidityQualifierBase {
		
		//=================================================================================
		// private member variables -----
		//=================================================================================

		// an ArrayList which contains VaridityQualifiers to intern
		private static readonly ArrayList interned = new ArrayList();

		private bool validity;
		private string description;

		//=================================================================================
		// constructors -----
		//=================================================================================

		/// <summary>
		/// Constructor; Initializes a new instance of the ValidityQualifier class.
		/// </summary>
		public ValidityQualifier() : this(true) {;}

		/// <summary>
		/// Constructor; Initializes a new instance of the ValidityQualifier class with
		/// a specified validity. If description is not specified, description will be set empty.
		/// </summary>
		/// <param name="validity">a efficacy</param>
		public ValidityQualifier(bool validity) : this(validity, String.Empty) {;}

		/// <summary>
		/// Constructor; Initializes a new instance of the ValidityQualifier class with
		/// a specified validity and a description.
		/// </summary>
		/// <param name="validity">a efficacy</param>
		/// <param name="description">a description of the ValidityQualifier</param>
		public ValidityQualifier(bool validity, String description) {

			this.validity = validity;
			// Descriptions are interned, so equal descriptions share one string instance; null
			// becomes empty.
			this.description = description == null ? String.Empty : String.Intern(description);
		}

		/// <summary>
		/// Constructor; Shallow copy constructor.
		/// </summary>
		/// <param name="x">an item to copy the values of all members from</param>
		public ValidityQualifier(IValidityQualifier x) : this(x.Valid, x.Description) {;}

		/// <summary>
		/// Constructor; Protected copy constructor.
		/// </summary>
		/// <param name="x">an item to copy the values of all members from</param>
		protected ValidityQualifier(ValidityQualifier x) {

			this.validity = x.validity;
			// The copy shares the already interned description.
			this.description = x.description;
		}

		//=================================================================================
		// static public member method -----
		//=================================================================================

		public static ValidityQualifier IsInterned(ValidityQualifier value) {

			// Interning goes through one static list for this type, so the lock serializes lookups
			// and additions to it.
			lock(interned) {
				if (value == null) throw new ArgumentNullException();
				return (ValidityQualifier)ValidityQualifierBase.IsInterned(interned, value);
			}
		}

		public static ValidityQualifier Intern(ValidityQualifier value) {
			
			lock(interned) {
				if (value == null) throw new ArgumentNullException();
				// An instance that is interned may be shared, so calling the setters on it affects
				// every holder.
				return (ValidityQualifier)ValidityQualifierBase.Intern(interned, value);
			}
		}

		//=================================================================================
		// accessibility -----
		//=================================================================================

		/// <summary>
		/// Accessibility; Property; Gets or sets a efficacy of the ValidityQualifier.
		/// </summary>
		public override bool Valid {
			get {return this.validity;}
			set {this.validity = value;}
		}

		/// <summary>
		/// Accessibility; Property; Gets or sets a description of the ValidityQualifier.
		/// </summary>
		public override string Description {
			get {return this.description;}
			// The setter keeps the rule that descriptions are interned and never null.
			set {this.description = (value == null) ? String.Empty : String.Intern(value);}
		}

		//=================================================================================
		// public member method -----
		//=================================================================================

		public override object Clone() {
			return new ValidityQualifier(this);
		}

		/// <summary>
		/// Returns a string representation for the current instance of the ValidityQualifier.
		/// </summary>
		/// <returns>a string representation for the current instance of the ValidityQualifier</returns>
		public override string ToString() {
			return this.validity.ToString();
		}
	}

}
