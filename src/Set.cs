using System;
using System.Collections.ObjectModel;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// Set is a unique collection of elements.
	/// </summary>
#pragma warning disable 1591		// Disable warning about comment
	[Serializable]
	public class Set<TElement> : ISet<TElement> {

		//=================================================================================
		// private member variables -----
		//=================================================================================

		private Collection<TElement> collection;

		//=================================================================================
		// constructors -----
		//=================================================================================

		/// <summary>
		/// Constructor; Creates a new set that contains the elements passed by set.
		/// </summary>
		/// <param name="set">an array of objects to create a new set by</param>
		public Set(params TElement[] set) {

			// A null array is rejected, but an empty array gives an empty set.
			if (set == null) throw new ArgumentNullException();

			this.collection = new Collection<TElement>();

			for (int i = 0; i < set.Length; i++) {
				TElement element = set[i];
				// A duplicate in the initial elements throws instead of being skipped, so the
				// constructor never silently drops an element; elements before the duplicate are
				// already added when it throws.
				if (this.collection.Contains(element)) throw new ArgumentException();
				else this.collection.Add(element);
			}
		}

		//=================================================================================
		// accessibility -----
		//=================================================================================

		/// <summary>
		/// Accessibility; Property; Gets the number of elements in the set.
		/// </summary>
		public int Count {
			get {return this.collection.Count;}
		}

		/// <summary>
		/// Accessibility; Gets the element at the specified index.
		/// </summary>
		public TElement this[int index] {
			// The index follows insertion order, and removing an element shifts every later index
			// down by one.
			get {return this.collection[index];}
		}

		//=================================================================================
		// public member method -----
		//=================================================================================

		/// <summary>
		/// Determines whether an element is in the set.
		/// </summary>
		/// <param name="value">an element to search for</param>
		/// <returns>true if element is found in the set; otherwise false</returns>
		public bool Contains(TElement value) {
			return this.collection.Contains(value);
		}

		/// <summary>
		/// Returns the index of a given element.
		/// </summary>
		/// <param name="value">an element whose index will be retrieved</param>
		/// <returns>the index of the element in this collection if found; otherwise -1</returns>
		public int IndexOf(TElement value) {
			return this.collection.IndexOf(value);
		}

		/// <summary>
		/// Adds an element to the end of this set. If it is already in the set, this
		/// method throws an exception.
		/// </summary>
		/// <param name="value">an element to add</param>
		public void Add(TElement value) {

			// Equality is whatever Collection.Contains uses for TElement, so two distinct objects
			// that compare equal count as duplicates.
			if (this.collection.Contains(value)) throw new ArgumentException();
			else this.collection.Add(value);
		}

		/// <summary>
		/// Removes an element from this set. If the specified element is not in the
		/// set, this method will return false.
		/// </summary>
		/// <param name="value">an element to remove</param>
		/// <returns>true if the specified element was in the set, and removed; otherwise false</returns>
		public bool Remove(TElement value) {
			// Returns false when the element is absent instead of throwing, unlike Add, which
			// throws on a duplicate.
			return this.collection.Remove(value);
		}

		/// <summary>
		/// Copies the entire set to a compatible one-dimensional array, starting at the
		/// speciffied index.
		/// </summary>
		/// <param name="array">the destination array</param>
		/// <param name="index">the zero-based index in array at which copying begins</param>
		public void CopyTo(TElement[] array, int index) {
			this.collection.CopyTo(array, index);
		}

		/// <summary>
		/// Returns a new array, so changing it does not change the set.
		/// </summary>
		public TElement[] ToArray() {

			TElement[] array = new TElement[this.collection.Count];
			this.collection.CopyTo(array, 0);

			return array;
		}

		//=================================================================================
		// implementation: IEnumerable<T> -----
		//=================================================================================

		System.Collections.Generic.IEnumerator<TElement> System.Collections.Generic.IEnumerable<TElement>.GetEnumerator() {
			return this.collection.GetEnumerator();
		}

		//=================================================================================
		// implementation: IEnumerable -----
		//=================================================================================

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return this.collection.GetEnumerator();
		}

#pragma warning restore 1591		// Restore warning about comment

	}

}
