using System;
using System.Collections;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// Declares the methods that returns members of bit pattern collection.
	/// </summary>
	public interface IBitPatternCollection : ICollection, ICloneable {
		
		/// <summary>
		/// Gets dimension of the bit pattern collection.
		/// </summary>
		/// <returns>dimension of the bit pattern collection</returns>
		int Dimension {
			// Dimension is separate from the ICollection Count.
			get;
		}

		/// <summary>
		/// Accessibility; Gets an element at an index.
		/// </summary>
		/// <param name="index">an index to get an element at</param>
		/// <returns>the bit pattern at the index</returns>
		IBitPattern this[int index] {
			get;
		}

		/// <summary>
		/// Returns -1 when the pattern is not found.
		/// </summary>
		int IndexOf(IBitPattern value);

		/// <summary>
		/// Starts the search at startIndex.
		/// </summary>
		int IndexOf(IBitPattern value, int startIndex);

		/// <summary>
		/// Searches count elements, starting at startIndex.
		/// </summary>
		int IndexOf(IBitPattern value, int startIndex, int count);

	}

}
