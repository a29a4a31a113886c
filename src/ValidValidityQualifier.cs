using System;
using System.Collections;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// ValidValidityQualifier contains ValidityQualifier which is always true.
	/// </summary>
	[Serializable]
	[XmlRoot("ValidValidityQualifier", Namespace="Agilent.B1500.DataModels")]
	public class ValidValidityQualifier : ValidityQualifierBase {

		//=================================================================================
		// private member variables -----
		//=================================================================================

		// an ArrayList which contains VaridityQualifiers to intern
		private static readonly ArrayList interned = new ArrayList();
		
		private string description;

		//=================================================================================
		// constructors -----
		//=================================================================================

		/// <summary>
		/// Constructor; Initializes a new instance of the ValidValidityQualifier class that is always valid.
		/// </summary>
		public ValidValidityQualifier() : this(String.Empty) {;}

		/// <summary>
		/// Constructor; Initializes a new instance of the ValidValidityQualifier class that is always valid
		/// with a specified description.
		/// </summary>
		/// <param name="description">description of the ValidValidityQualifier</param>
		public ValidValidityQualifier(String description) {

			// A null description becomes empty, and other descriptions are interned like in
			// ValidityQualifier.
			this.description = (description == null) ? String.Empty : String.Intern(description);
		}

		/// <summary>
		/// Constructor; Protected copy constructor.
		/// </summary>
		/// <param name="x">an item to copy the values of all members from</param>
		protected ValidValidityQualifier(ValidValidityQualifier x) {

			this.description = x.description;
		}

		//=================================================================================
		// static public member method -----
		//=================================================================================
		public static ValidValidityQualifier IsInterned(ValidValidityQualifier value) {
			
			lock(interned) {
				if (value == null) throw new ArgumentNullException();
				// This list is separate from ValidityQualifier's, so an always-valid qualifier is
				// never matched against a plain one.
				return (ValidValidityQualifier)ValidityQualifierBase.IsInterned(interned, value);
			}
		}
		
		public static ValidValidityQualifier Intern(ValidValidityQualifier value) {
			
			lock(interned) {
				if (value == null) throw new ArgumentNullException();
				return (ValidValidityQualifier)ValidityQualifierBase.Intern(interned, value);
			}
		}

		//=================================================================================
		// accessibility -----
		//=================================================================================

		/// <summary>
		/// Accessibility; Property; Gets or sets a efficacy of the ValidValidityQualifier.
		/// This value is always true.
		/// </summary>
		[XmlIgnore]
		public override bool Valid {
			// Valid is always true and the setter ignores assignments. XmlIgnore keeps it out of
			// serialized XML, so deserializing cannot change it.
			get {return true;}
			set {  /*no operation*/ }
		}
		
		/// <summary>
		/// Accessibility; Property; Gets or sets a description of the ValidValidityQualifier.
		/// </summary>
		public override string Description {
			get {return this.description;}
			set {this.description = (value == null) ? String.Empty : String.Intern(value);}
		}
		
		public override object Clone() {
			return new ValidValidityQualifier(this);
		}

		//=================================================================================
		// public member method -----
		//=================================================================================

		/// <summary>
		/// Returns a string representation for the current instance of the ValidValidityQualifier.
		/// </summary>
		/// <returns>a string representation of the current instance of the ValidValidityQualifier</returns>
		public override string ToString() {
			// Gives the same text as a valid ValidityQualifier, so the two cannot be told apart by
			// their string form.
			return true.ToString();
		}

	}

}
