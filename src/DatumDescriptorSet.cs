using System;
using System.Collections;

namespace Agilent.B1500.DataModels
{
	#region Class DatumDescriptorSet
	/// <summary>Designed to be used as a set of <see cref="DatumDescriptor"/>.</summary>
	[Serializable]
	public class DatumDescriptorSet : IDatumDescriptorSet, System.ICloneable
	{
		#region Constructors
		
		/// <summary>Constructs a new object.</summary>
		public DatumDescriptorSet()
		{
			this.items = new ArrayList();
		}

		/// <summary>Constructs a new object with specified <paramref name="items"/>.</summary>
		/// <param name="items">the <see cref="DatumDescriptor"/>s to be loaded.</param>
		/// <exception cref="ArgumentNullException"><paramref name="items"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">One of <paramref name="items"/> is <c>null</c>.</exception>
		public DatumDescriptorSet(params DatumDescriptor[] items)
		{
			ThrowForNullItem(items);
			this.items = new ArrayList();
			for (int i = 0; i < items.Length; ++i)
			{
				// unique item
				if (this.items.IndexOf(items[i]) < 0)
					this.items.Add(items[i]);
			}
		}

		/// <summary>Copy constructor. Copies a new object from the specified object.</summary>
		/// <param name="x">The source object to be copied from.</param>
		protected DatumDescriptorSet(DatumDescriptorSet x)
		{
			// Shallow copy: the two sets hold the same descriptor objects.
			this.items = (ArrayList)x.items.Clone();
		}
		#endregion


		#region Properties
		/// <summary>Gets the number of descriptors in the collection.</summary>
		public int Count
		{
			get	{ return this.items.Count;	}
		}

		IDescriptor IDescriptorSet.this[int index]
		{
			get { return this[index]; }
		}

		IDatumDescriptor IDatumDescriptorSet.this[int index]
		{
			get { return this[index]; }
		}
		
		
		/// <summary>Gets the DatumDescriptor at specified index.</summary>
		/// <param name="index">Zero-based index.</param>
		public DatumDescriptor this[int index]
		{
			get	{ return (DatumDescriptor)this.items[index]; }
		}
		#endregion


		#region Public Methods for ICloneable
		object System.ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>Creates a new object that is a copy of the current instance.</summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public virtual DatumDescriptorSet Clone()
		{
			return new DatumDescriptorSet(this);
		}
		#endregion


		#region Public Methods
		/// <summary>Determines whether the collection contains a specific element.</summary>
		/// <returns>
		/// <see langword="true"/> if the collection contains the specific item;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		/// <param name="item">the <see cref="DatumDescriptor"/>
		/// object to locate in the collection.</param>
		public bool Contains(IDescriptor item)
		{
			return this.items.Contains(item);
		}

		/// <summary>Gets the index of the specified descriptor.</summary>
		/// <param name="item">the <see cref="DatumDescriptor"/> to locate in the collection.</param>
		/// <returns>The index of the specified <paramref name="item"/>;
		/// <c>-1</c> if the item is not found.</returns>
		public int IndexOf(IDescriptor item)
		{
			return this.items.IndexOf(item);
		}
		
		IDescriptor[] IDescriptorSet.ToArray()
		{
			return ToArray();
		}

		IDatumDescriptor[] IDatumDescriptorSet.ToArray()
		{
			return ToArray();
		}

		/// <summary>Converts to <see cref="DatumDescriptor"/>[] instance.</summary>
		/// <returns>Returns a new copied <see cref="DatumDescriptor"/>[] with all descriptors in the set.</returns>
		public DatumDescriptor[] ToArray()
		{
			return (DatumDescriptor[])this.items.ToArray(typeof(DatumDescriptor));
		}
		
		/// <summary>Adds a descriptor.</summary>
		/// <param name="item">the <see cref="DatumDescriptor"/> to be added in the collection.</param>
		/// <exception cref="ArgumentException">Duplicated name descriptor.</exception>
		public void Add(DatumDescriptor item)
		{
			ThrowForNull(item);
			// Duplication check
			if (this.items.IndexOf(item) >=0)
				throw new System.ArgumentException();
			this.items.Add(item);
		}

		/// <summary>Removes specified item if located.</summary>
		/// <remarks>this method do not throw exception even if specified <paramref name="item"/> was not located.</remarks>
		/// <param name="item">the <see cref="IDescriptor"/>
		/// object to be removed from the collection.</param>
		public void Remove(IDescriptor item)
		{
			// Removes the first element equal by name, so an item with the same name is removed
			// even if it is a different instance.
			this.items.Remove(item);
		}

		/// <summary>Removes specified descriptor items if located.</summary>
		/// <remarks>this method do not throw exception even if specified <paramref name="set"/> was not located.</remarks>
		/// <exception cref="ArgumentNullException"><paramref name="set"/> is <c>null</c>.</exception>
		/// <param name="set">the <see cref="IDatumDescriptorSet"/>
		/// object to be removed from the collection.</param>
		public void Remove(IDatumDescriptorSet set)
		{
			if (set == null)
				throw new ArgumentNullException();

			for (int i = 0; i < set.Count; ++i)
				this.items.Remove(set[i]);
		}

		/// <summary>Sorts the data items.</summary>
		public void Sort()
		{
			// Sorts by name through CompareTo.
			this.items.Sort();
		}

		/// <summary>Removes all descriptors.</summary>
		public void Clear()
		{
			this.items.Clear();
		}
		#endregion


		#region Private Methods
		private static void ThrowForNull(DatumDescriptor item)
		{
			if (item == null)
				throw new ArgumentNullException();
		}

		private static void ThrowForNullItem(DatumDescriptor[] items)
		{
			if (items == null)
				throw new ArgumentNullException();

			for (int i = 0; i < items.Length; i++)
			{
				if (items[i] == null)
					throw new System.ArgumentException();
			}
		}
		#endregion


		#region Private Fields
		private ArrayList items;
		#endregion
	}
	#endregion
}
