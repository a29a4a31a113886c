using System;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// Describes a collection of IDescriptor which provides methods to search
	/// in the collection.
	/// </summary>
	public interface IDescriptorSet : ICloneable {
		
		/// <summary>
		/// Gets number of IDescriptor in the DescriptorSet.
		/// </summary>
		int Count {
			// The number of descriptors in the set.
			get;
		}

		/// <summary>
		/// Gets an IDescriptor.
		/// </summary>
		/// <param name="index">an index to get an IDescriptor at</param>
		/// <returns>an IDescriptor at the given index</returns>
		IDescriptor this[int index] {
			// The index must be in the range from 0 to Count - 1.
			get;
		}

		/// <summary>
		/// Determines if the given value is in the DescriptorSet.
		/// </summary>
		/// <param name="value">an IDescriptor value to search for</param>
		/// <returns>true if an IDescriptor is contained; otherwise false</returns>
		bool Contains(IDescriptor value);

		/// <summary>
		/// Returns index of given IDescriptor value in the IDescriptorSet.
		/// </summary>
		/// <param name="value">an IDescriptor to search for</param>
		/// <returns>index of IDescriptor in the IDescriptorSet</returns>
		int IndexOf(IDescriptor value);

		/// <summary>
		/// Converts the IDescriptorSet to an array of IDescriptors.
		/// </summary>
		/// <returns>an array of IDescriptors</returns>
		IDescriptor[] ToArray();
	}

}
