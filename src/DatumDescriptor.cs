using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	#region Class DatumDescriptor
	/// <summary>Represents the descriptor for the metadata of measured
	/// or synthesized datum.</summary>
	[Serializable, XmlRoot(Namespace="Agilent.B1500.DataModels")]
	public sealed class DatumDescriptor : IDatumDescriptor, System.ICloneable
	{
		#region Constructors
		
		/// <summary>Constructs a new object with specified values.</summary>
		/// <param name="name">The datum name to be loaded. <c>null</c> to
		/// set the default value (<see cref="string.Empty"/>).</param>
		public DatumDescriptor(string name) :
			this(name, null, null, null) {}

		/// <summary>Constructs a new object with specified values.</summary>
		/// <param name="name">The datum name to be loaded. <c>null</c> to
		/// set the default value (<see cref="string.Empty"/>).</param>
		/// <param name="unit">Datum physical unit. <c>null</c> to
		/// set the default value (<see cref="PhysicalUnit.None"/>).</param>
		public DatumDescriptor(string name, PhysicalUnit unit) :
			this(name, null, unit, null) {}

		/// <summary>Constructs a new object with specified values.</summary>
		/// <param name="name">The datum name to be loaded. <c>null</c> to
		/// set the default value (<see cref="string.Empty"/>).</param>
		/// <param name="description">The datum description to be loaded.
		/// <c>null</c> to set the default value (<see cref="string.Empty"/>).</param>
		/// <param name="unit">Datum physical unit. <c>null</c> to
		/// set the default value (<see cref="PhysicalUnit.None"/>).</param>
		/// <param name="range">Available range of datum. <c>null</c> to
		/// set the default value (empty range).</param>
		public DatumDescriptor(string name, string description,
			PhysicalUnit unit, QualifiedDoubleRange range)
		{
			// Only the name is trimmed; the description is stored as given.
			this.name = name == null ? String.Empty : name.Trim();
			this.description = description == null ? string.Empty : description;
			this.unit = unit == null ? PhysicalUnit.None : unit;
			this.range = range == null ? new QualifiedDoubleRange() :
				(QualifiedDoubleRange)range.Clone();
		}


		/// <summary>Copy constructor. Copies a new object from the specified source object.</summary>
		/// <param name="x">The source object to be copied from.</param>
		public DatumDescriptor(IDatumDescriptor x)
		{
			if(x == null) throw new ArgumentNullException();
			this.name = x.Name;
			this.description = x.Description;
			// Copies the unit by round-tripping through its string form rather than sharing the
			// instance.
			this.unit = PhysicalUnit.Parse( x.Unit.ToString() );
			this.range = (QualifiedDoubleRange)x.Range.Clone();
		}

		/// <summary>Default constructor. Constructs a new empty object.</summary>
		public DatumDescriptor() :  this(null, null, null, null) {}


		private DatumDescriptor(DatumDescriptor x)
		{
			this.name = x.name;
			this.description = x.description;
			this.unit = PhysicalUnit.Parse( x.unit.ToString() );
			// Unlike the public copy constructor, this one copies the range through the range's
			// copy constructor.
			this.range = new QualifiedDoubleRange(x.Range);
		}
		#endregion


		#region Properties		
		/// <summary>gets or sets the datum name. Trimmed name
		/// if specified name is not <c>null</c>.</summary>
		/// <value><see cref="String.Trim"/> value if not <c>null</c>;
		/// <see cref="string.Empty"/> if <c>null</c>.</value>
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value==null ? string.Empty : value.Trim();
			}
		}

		/// <summary>gets or sets the datum description.</summary>
		/// <value>specified value. <see cref="string.Empty"/> if <c>null</c>.</value>
		public string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value == null ? string.Empty : value;
			}
		}

		/// <summary>Gets the tag.</summary>
		/// <value>Always <c>null</c>.</value>
		public string Tag
		{
			// This type never stores a tag.
			get	{ return null; }
		}

		/// <summary>Gets the datum physical unit.</summary>
		/// <value>Specified value. Initial default value is <see cref="PhysicalUnit.None"/>.</value>
		public PhysicalUnit Unit
		{
			get	{ return this.unit; }
		}

		/// <summary>Gets or sets the string representation of datum physical unit.</summary>
		/// <value>String representaion of physical unit. Initial default value is <see cref="string.Empty"/>.</value>
		public string UnitString
		{
			get
			{
				return this.unit.ToString();
			}
			set
			{
				this.unit = value == null ?
					PhysicalUnit.None : PhysicalUnit.Parse(value);
			}
		}

		[XmlIgnore]
		IQualifiedDoubleRange IDatumDescriptor.Range
		{
			get { return this.Range; }
		}

		/// <summary>Gets the available range of datum.</summary>
		/// <value>Specified value. Initial default value is empty range.</value>
		public QualifiedDoubleRange Range
		{
			// Returns the stored instance, so a caller can change this descriptor's range;
			// RangeClone returns a copy.
			get { return range; }
		}

		/// <summary>Gets or sets the available range of datum.
		/// Cloned one of specified <b>range</b> value
		/// if specified one is not <c>null</c>.</summary>
		/// <value>Specified value if not <c>null</c>; empty range if <c>null</c>.</value>
		public QualifiedDoubleRange RangeClone
		{
			get
			{
				return (QualifiedDoubleRange)this.range.Clone();
			}
			set
			{
				this.range = value == null ?
					new QualifiedDoubleRange() : (QualifiedDoubleRange)value.Clone();
			}
		}
		#endregion
		

		#region Public Methods for ICloneable

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>Creates a new object that is a copy of the current instance.</summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public DatumDescriptor Clone()
		{
			return new DatumDescriptor(this);
		}
		#endregion


		#region Public Methods for IComparable
		/// <summary>Compares this instance to a specified object.</summary>
		/// <exception cref="ArgumentException">Specified object is not a datum descriptor.</exception>
		/// <returns>
		/// <c>1</c> if the value of this instance is greater than the value of specified object;
		/// <c>0</c> if the value of this instance is equal to the value of object;
		/// <c>-1</c> if the value of this instance is less than the value of specified object.
		/// </returns>
		/// <param name="obj">A datum descriptor.</param>
		public int CompareTo(object obj)
		{
			IDatumDescriptor datum;
			try
			{
				datum = (IDatumDescriptor)obj;
			}
			catch (System.InvalidCastException)
			{
				throw new ArgumentException();
			}
			// Ordering and equality use only the name, which is case-sensitive and
			// culture-sensitive; description, unit and range are ignored.
			return datum == null ? 1 : name.CompareTo(datum.Name);
		}
		#endregion


		#region Public Methods for Object Class
		/// <summary>Determines whether the specified object
		/// is equal to the current instance.</summary>
		/// <returns>
		/// <see langword="true"/> if the specified object is equal to the
		/// current instance; otherwise, <see langword="false"/>.
		/// </returns>
		/// <param name="obj">Another object to compare.</param>
		public override bool Equals(object obj)
		{
			try {
				// When obj is not a descriptor, CompareTo throws; that exception is swallowed here
				// and the result is false.
				return CompareTo(obj) == 0;
			}
			catch {}
			return false;
		}

		/// <summary>Serves as a hash function for this type.</summary>
		/// <remarks>
		/// Not recommended to use except internal unique object identification.
		/// </remarks>
		public override int GetHashCode()
		{
			// Agrees with Equals because both depend only on the name.
			return name.GetHashCode();
		}
		
		/// <summary>Returns a string that represents the current instance.</summary>
		/// <returns>String that represents the current instance.</returns>
		public override string ToString()
		{
			return name;
		}
		#endregion


		#region Private Fields
		private string name;
		private string description;
		private PhysicalUnit unit;
		private QualifiedDoubleRange range;
		#endregion
	}
	#endregion
}
