using System;
using System.Collections;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// Provides a set of bit pattern.
	/// the set is needed to have equal number of elements in each.
	/// </summary>
	[Serializable]
	public abstract class BitPatternCollectionBase : IBitPatternCollection
	{
		#region Constructors
		/// <summary>Constructs a new instance.</summary>
		/// <param name="dimension">the dimension, number of columns.</param>
		protected BitPatternCollectionBase(int dimension)
		{
			// A zero or negative dimension is rejected because every added pattern must be exactly
			// this length.
			if( dimension <= 0 )
				throw new ArgumentException();
			this.dimension = dimension;
			this.items = new ArrayList();
		}
		#endregion


		#region Properties
		/// <summary>Gets the dimension, number of columns.</summary>
		public int Dimension
		{
			get { return this.dimension; }
		}

		/// <summary>Gets the number of bit pattern elements in the collecion.</summary>
		public int Count
		{
			get { return this.items.Count; }
		}

		/// <summary>Gets or sets the number of element that the collection can hold.</summary>
		public int Capacity
		{
			get { return this.items.Capacity; }
			// Setting a value below Count throws, as ArrayList does.
			set { this.items.Capacity = value; }
		}

		/// <summary>Gets the <see cref="IBitPattern"/> bit pattern at specified index.</summary>
		/// <param name="index">Zero-based index.
		/// The bit pattern at specified <paramref name="index"/>.</param>
		[XmlIgnore]
		public IBitPattern this[int index]
		{
			get { return (IBitPattern)this.items[index]; }
		}

		/// <summary>Gets a value indicating whether access to the collection
		/// is synchronized (thread safe).</summary>
		public bool IsSynchronized
		{
			get { return this.items.IsSynchronized; }
		}

		/// <summary>Gets an object that can be used to synchronize access
		/// to the collection.</summary>
		public object SyncRoot
		{
			get { return this.items.SyncRoot; }
		}
		#endregion


		#region Public Methods
		/// <summary>Gets the index of the specified bit pattern in the collection.</summary>
		/// <param name="item">the <see cref="IBitPattern"/> to locate in the collection.</param>
		/// <returns>The index of the specified <paramref name="item"/>;
		/// <c>-1</c> if the item is not found.</returns>
		public int IndexOf(IBitPattern item)
		{
			// ArrayList uses Equals, so any equal bit pattern is found, not only the same
			// instance.
			return this.items.IndexOf(item);
		}

		/// <summary>Gets the index of the first occurrence of
		/// specified item in the data range of the collection.</summary>
		/// <param name="item">the <see cref="IBitPattern"/> to locate in the collection.</param>
		/// <param name="startIndex">Zero-based start index of the range.</param>
		/// <returns>The index of the first occurrence of the
		/// specified <paramref name="item"/> in the data range from specified
		/// <paramref name="startIndex"/> to the end of the collection;
		/// <c>-1</c> if the item is not found.</returns>
		public int IndexOf(IBitPattern item, int startIndex)
		{
			return this.items.IndexOf(item, startIndex);
		}
		
		/// <summary>
		/// Gets the index of the first occurrence of
		/// specified item in the data range of the collection.
		/// </summary>
		/// <param name="item">the <see cref="IBitPattern"/> to locate in the collection.</param>
		/// <param name="startIndex">Zero-based start index of the range.</param>
		/// <param name="count">Count of locating items.</param>
		/// <returns>The index of the first occurrence of the
		/// specified <paramref name="item"/> in the data range from specified
		/// <paramref name="startIndex"/> to the specified <paramref name="count"/>,
		/// <c>-1</c> if the item is not found.</returns>
		public int IndexOf(IBitPattern item, int startIndex, int count)
		{
			return this.items.IndexOf(item, startIndex, count);
		}
									
		/// <summary>Adds specified <paramref name="item"/>. </summary>
		/// <exception cref="ArgumentException">Bit pattern lenght is not same with initialized one.</exception>
		protected void Add(IBitPattern item)
		{
			// This check is the only thing that keeps every element at Dimension bits; items is
			// protected, so subclasses can bypass it.
			if( this.dimension != item.Length )
				throw new ArgumentException("not same length");
			this.items.Add(item);
		}
				
		/// <summary>Removes all data items.</summary>
		public void Clear()
		{
			this.items.Clear();
		}

		/// <summary>Copies the data items to a one-dimensional Array
		/// instance, starting at the specified index in the Array.</summary>
		/// <param name="array">The one-dimensional System.Array that is the destination
		/// of the data items copied.In decendant this is needed to be strong type.</param>
		/// <param name="index">The zero-based index in array at which copying begins.</param>
		public void CopyTo(Array array, int index)
		{
			// The destination must be able to hold IBitPattern elements, or the copy throws.
			this.items.CopyTo(array, index);
		}

		/// <summary>Copies a range of elements from an Array
		/// starting at the specified source index and pastes
		/// them to another Array starting at the specified destination index.</summary>
		/// <param name="index">The zero-based index in the source Array at which copying begins.</param>
		/// <param name="array">The one-dimensional System.Array that is the destination
		/// of the data items copied.In decendant this is needed to be strong type.</param>
		/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
		/// <param name="count">The number of elements to be copied.</param>
		public void CopyTo(int index, Array array, int arrayIndex, int count)
		{
			this.items.CopyTo(index, array, arrayIndex, count);
		}

		/// <summary>Returns an System.Collections.IEnumerator
		/// that can iterate through the System.Collections.ICollection.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.items.GetEnumerator();
		}
		#endregion
		
		
		#region Abstract Class Methods
		/// <summary>Creates a new object that is a copy of
		/// the current instance.</summary>
		/// <returns>A new object that is a copy of this
		/// instance.</returns>
		public abstract object Clone();
		#endregion

		
		#region Private Fields
		/// <summary>
		/// Holds an instance of System.Collections.ArrayList which
		/// holds the items contained in this collection.
		/// </summary>
		protected ArrayList items;
		
		/// <summary>Holds the number of columns.</summary>
		protected readonly int dimension;
		#endregion
	}

	
	/// <summary>
	/// Provides a set of bit pattern.
	/// the set is needed to have equal number of elements in each.
	/// </summary>
	[Serializable]
	public class BitPatternCollection : BitPatternCollectionBase
	{
		#region Constructors
		/// <summary>Constructs a new instance.</summary>
		/// <param name="dimension">the dimension, number of columns.</param>
		public BitPatternCollection(int dimension) : base(dimension) {}
			
		/// <summary>Copies a new object from the source object.</summary>
		/// <param name="x">The source object to be copied from.</param>
		protected BitPatternCollection(BitPatternCollection x) : base(x.dimension)
		{
			// Shallow copy: both collections share the same pattern objects, so SetAll on an
			// element is visible in both.
			for(int i=0; i < x.Count; ++i)
			{
				// Adds directly to the list without the length check; the source already enforced
				// it.
				this.items.Add( x[i] );
			}
		}
		#endregion
		
		
		#region Public Methods
		
		/// <summary>Adds specified <paramref name="item"/>. </summary>
		/// <exception cref="ArgumentException">Bit pattern lenght is not same with initialized one.</exception>
		public void Add(IBitPattern item)
		{
			base.Add(item);
		}
		#endregion
		
		
		#region Abstract Class Methods
		/// <summary>Creates a new object that is a copy of
		/// the current instance.</summary>
		/// <returns>A new object that is a copy of this
		/// instance.</returns>
		public override object Clone()
		{
			return new BitPatternCollection(this);
		}
		#endregion
	}
}
