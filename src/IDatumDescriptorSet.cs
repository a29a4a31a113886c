using System;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// Describes a group of IDatumDescriptor, provides methods to access
	/// IDatumDescriptor in the collection.
	/// </summary>
	public interface IDatumDescriptorSet : IDescriptorSet, ICloneable {
	
		/// <summary>
		/// Gets an IDatumDescriptor
		/// </summary>
		/// <param name="index">an index to get an IDatumDescriptor at</param>
		/// <returns>an IDatumDescriptor at the given index</returns>
		new IDatumDescriptor this[int index] {
			// Hides the base indexer with a more specific return type; through an IDescriptorSet
			// reference the base indexer is used.
			get;
		}

		/// <summary>
		/// Converts the IDataumDescriptorSet to an array of IDatumDescriptors
		/// </summary>
		/// <returns>An array of IDatumDescriptors</returns>
		new IDatumDescriptor[] ToArray();
	}

}
