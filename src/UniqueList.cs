using System;
using System.Collections;
using System.Collections.Generic;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// UniqueList manages a unique set of elements.
	/// </summary>
	/// <typeparam name="T">a type of an object stored in the UniqueList</typeparam>
	public sealed class UniqueList<T> : IList<T> where T : IComparable {
		
		#region fields

		// a list of unique objects
		private readonly List<T> uniques;

		#endregion

		#region constructors

		/// <summary>
		/// Constructor; Initializes a new instance of the UniqueList class that is empty.
		/// </summary>
		public UniqueList() {
			this.uniques = new List<T>();
		}

		/// <summary>
		/// Constructor; Initializes a new instance of the UniqueList class
		/// that contains already existing objects.
		/// </summary>
		/// <param name="items">an array of objects initialize uniqueList with</param>
		public UniqueList(params T[] items) {
			// Duplicates in items are dropped silently, keeping the first occurrence; a null array
			// gives an empty list.
			UniqueList<T>.AddIfUnique(this.uniques = new List<T>(), items);
		}

		/// <summary>
		/// Constructor; Shallow copy constructor.
		/// </summary>
		/// <param name="x">UniqueList to be copied from</param>
		public UniqueList(UniqueList<T> x) {
			// Throws NullReferenceException, not ArgumentNullException, for a null source.
			if (x == null) throw new NullReferenceException();
			// The element references are shared with the source; only the list itself is new.
			this.uniques = new List<T>(x.uniques);
		}

		#endregion

		#region public members

		/// <summary>
		/// Gets the number of uniquely existing objects in this UniqueList.
		/// </summary>
		public Int32 Count {
			get {return this.uniques.Count;}
		}

		/// <summary>
		/// Gets a value showing whether this UniqueList is readonly.
		/// This value is always false.
		/// </summary>
		public bool IsReadOnly {
			get {return false;}
		}

		/// <summary>
		/// Gets an object as an index.
		/// </summary>
		/// <param name="index">a zero based index of the object</param>
		/// <returns>the object at the index</returns>
		public T this[int index] {
			get {return this.uniques[index];}
			// Assigning a value already in the list is silently ignored, even at its own index, so
			// uniqueness holds without an exception.
			set {if (!this.uniques.Contains(value)) this.uniques[index] = value;}
		}

		#endregion

		#region IEnumerable implementation

		IEnumerator<T> IEnumerable<T>.GetEnumerator() {
			return this.uniques.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return this.uniques.GetEnumerator();
		}

		#endregion

		#region Contains methods

		/// <summary>
		/// Returns index of an object.
		/// Returns -1 if it doesn't contain this.
		/// </summary>
		/// <param name="item">an object to search for</param>
		/// <returns>a zero based index of a searched object</returns>
		public int IndexOf(T item) {
			return this.uniques.IndexOf(item);
		}

		/// <summary>
		/// Returns whether a given object exists in this uniqueList or not.
		/// </summary>
		/// <param name="item">an object to search for</param>
		/// <returns>true if the given object exists; otherwise false</returns>
		public bool Contains(T item) {
			return this.uniques.Contains(item);
		}

		/// <summary>
		/// Returns whether any of a given array of objects exists in this uniqueList or not.
		/// </summary>
		/// <param name="items">an array of objects</param>
		/// <returns>true if the uniqueList contains any of items specified; otherwise false</returns>
		public bool Contains(T[] items) {

			// A null or empty array is treated as having no match, so the result is false.
			if (items == null) return false;

			for (int i = 0; i < items.Length; i++) {
				// Returns true on the first element found, so this is an any-match test, not an
				// all-match test.
				if (this.uniques.Contains(items[i])) return true;
			}
			return false;
		}

		/// <summary>
		/// Returns whether any item of a given uniqueList exists in this uniqueList or not.
		/// </summary>
		/// <param name="x">a UniqueList</param>
		/// <returns>true if any of x exists in this uniqueList; otherwise false</returns>
		public bool Contains(UniqueList<T> x) {

			if (x == null) return false;

			for (int i = 0; i < x.uniques.Count; i++) {
				if (this.uniques.Contains(x.uniques[i])) return true;
			}
			return false;
		}

		#endregion

		#region Add methods

		/// <summary>
		/// Inserts a given object in this uniqueList, if the object doesn't
		/// exist in this uniqueList.
		/// </summary>
		/// <param name="index">a zero based index to add an object to</param>
		/// <param name="item">an object to insert</param>
		public void Insert(int index, T item) {
			// A duplicate is not inserted and no exception is raised, so the count is unchanged;
			// the index is still checked only when an insert happens.
			UniqueList<T>.InsertIfUnique(this.uniques, index, item);
		}

		/// <summary>
		/// Adds an object to this uniqueList, if the object doesn't exist
		/// in this uniqueList.
		/// </summary>
		/// <param name="item">an object to add</param>
		public void Add(T item) {
			UniqueList<T>.AddIfUnique(this.uniques, item);
		}

		/// <summary>
		/// Adds given objects to this uniqueList, if each of objects doesn't
		/// exist in this uniqueList.
		/// </summary>
		/// <param name="items">an array of objects</param>
		public void Add(T[] items) {
			UniqueList<T>.AddIfUnique(this.uniques, items);
		}

		/// <summary>
		/// Adds items of uniqueList to this uniqueList, if items of uniqueList don't exist
		/// in this uniqueList. Applies to each item.
		/// </summary>
		/// <param name="x">UniqueList to be added</param>
		public void Add(UniqueList<T> x) {
			// The source's items are copied to an array first, so adding a list to itself is safe
			// and adds nothing.
			UniqueList<T>.AddIfUnique(this.uniques, x == null ? null : x.uniques.ToArray());
		}

		#endregion

		#region Remove methods

		/// <summary>
		/// Removes given object from this uniqueList.
		/// </summary>
		/// <param name="item">an object to remove</param>
		/// <returns>true if the object is removed; otherwise false</returns>
		public bool Remove(T item) {
			return this.uniques.Remove(item);
		}

		/// <summary>
		/// Removes an object at specified index.
		/// </summary>
		/// <param name="index">an zero based index to remove the object at.</param>
		public void RemoveAt(int index) {
			this.uniques.RemoveAt(index);
		}

		/// <summary>
		/// Removes all objects in this uniqueList.
		/// </summary>
		public void Clear() {
			this.uniques.Clear();
		}

		#endregion

		#region Copy, Get, Set methods

		/// <summary>
		/// Copies all the uniquely existing objects from this uniqueList to a compatible
		/// one-dimentional array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">one-dimenstional array that is the destination of the elements copeid from this uniqueList</param>
		/// <param name="index">the zero-based index in array at which copying begins</param>
		public void CopyTo(T[] array, int index) {
			this.uniques.CopyTo(array, index);
		}

		/// <summary>
		/// Gets all the objects stored in this uniqueList.
		/// </summary>
		/// <returns>an array of the objects stored in this uniqueList</returns>
		public T[] GetItems() {
			return this.uniques.ToArray();
		}

		/// <summary>
		/// Sets an array of items clearing already existing objects.
		/// </summary>
		/// <param name="items">an array of objects to set new contents</param>
		public void SetItems(T[] items) {
			this.uniques.Clear();
			UniqueList<T>.AddIfUnique(this.uniques, items);
		}

		/// <summary>
		/// Sets items of uniqueList clearing already existing objects.
		/// </summary>
		/// <param name="x">a UniqueList which objects will be copied from</param>
		public void SetItems(UniqueList<T> x) {
			// x's items are read before clearing, so x == this keeps its items.
			T[] items = x == null ? null : x.uniques.ToArray();
			this.uniques.Clear();
			UniqueList<T>.AddIfUnique(this.uniques, items);
		}

		#endregion

		#region Unique guard statements

		// Adds each of objects if the given uniques doesn't contain an object.
		private static void AddIfUnique(List<T> uniques, T[] items) {

			if (items == null) return;

			for (int i = 0; i < items.Length; i++) {
				UniqueList<T>.AddIfUnique(uniques, items[i]);
			}
		}

		// Adds an object if the given uniques doesn't contain the object.
		private static void AddIfUnique(List<T> uniques, T item) {

			// This method is the single point that keeps the list unique; equality follows
			// List.Contains, not IComparable.
			if (uniques.Contains(item)) return;
			uniques.Add(item);
		}

		// Inserts an object at specified index if the given uniques doesn't
		// contain the object.
		private static void InsertIfUnique(List<T> uniques, int index, T item) {

			if (uniques.Contains(item)) return;
			uniques.Insert(index, item);
		}

		#endregion

	}

}
