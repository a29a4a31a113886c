using System;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// IDatumDescriptor adds qualifier to IDescriptor.
	/// </summary>
	public interface IDatumDescriptor : IDescriptor, ICloneable, IComparable {

		/// <summary>
		/// Gets actual unit of Datum this IDatumDescriptor describes.
		/// </summary>
		PhysicalUnit Unit {
			// The unit of the described datum, kept together with its range.
			get;
		}

		/// <summary>
		/// Gets the range of measured value as IQualifiedDouble the IDatumDescriptor describes.
		/// </summary>
		IQualifiedDoubleRange Range {
			// The range is given as qualified numbers, so precision and validity come with it.
			get;
		}

	}

}
