using System;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// Provides the bit pattern abstraction.
	/// </summary>
	[Serializable]
	public abstract class BitPatternBase : IBitPattern
	{
		#region Abstract Public Properties
		/// <summary>Gets the length of the bit string.</summary>
		public abstract int Length
		{
			// Implementations define every other member against this count, so it also bounds the
			// valid range of the indexer below.
			get;
		}

		/// <summary>Gets the bit at specified <paramref name="index"/> of the bit string.</summary>
		/// <param name="index">Zero-based index.</param>
		/// <value>The bit at specified <paramref name="index"/> of the bit string.
		/// <see langword="true"/> if the bit is <c>1</c>;
		/// otherwise <see langword="false"/>.</value>
		public abstract bool this[int index]
		{
			// Index zero is the least significant bit; ToString prints it rightmost and ToInt
			// gives it weight 1.
			get;
		}

		#endregion

		#region Abstract Public Methods

		/// <summary>Performs bitwise AND operation with this object and specified bit pattern.</summary>
		/// <exception cref="ArgumentException">number of bit is not same.</exception>
		/// <remarks>Just returns a new overlaid bit pattern.
		/// This object itself is not changed.</remarks>
		public abstract IBitPattern And(IBitPattern value);

		/// <summary>Performs bitwise OR operation with this object and specified bit pattern.</summary>
		/// <exception cref="ArgumentException">number of bit is not same.</exception>
		/// <remarks>Just returns a new overlaid bit pattern.
		/// This object itself is not changed.</remarks>
		public abstract IBitPattern Or(IBitPattern value);

		/// <summary>Performs bitwise exclusive OR operation with this object and specified bit pattern.</summary>
		/// <exception cref="ArgumentException">number of bit is not same.</exception>
		/// <remarks>Just returns a new overlaid bit pattern.
		/// This object itself is not changed.</remarks>
		public abstract IBitPattern Xor(IBitPattern value);

		/// <summary>Performs bitwise NOT operation with this object.</summary>
		/// <remarks>Just returns a new overlaid bit pattern.
		/// This object itself is not changed.</remarks>
		public abstract IBitPattern Not();

		/// <summary>Sets all the bits of this object to specified value.</summary>
		/// <param name="value">The new bit value. <see langword="true"/> or <see langword="false"/>.</param>
		public abstract void SetAll(bool value);

		/// <summary>Converts this bit pattern to a byte value.</summary>
		/// <exception cref="OverflowException">there are more than 8 bits.</exception>
		public abstract byte ToByte();

		/// <summary>Converts this bit pattern to a short value.</summary>
		/// <exception cref="OverflowException">there are more than 16 bits.</exception>
		public abstract short ToShort();

		/// <summary>Converts this bit pattern to an int value.</summary>
		/// <exception cref="OverflowException">there are more than 32 bits.</exception>
		public abstract int ToInt();
		#endregion

		#region Abstract Public Methods for IComparable Interface
		/// <summary>Compares this object to specified object using with <see cref="IBitPattern.ToInt"/>() value.</summary>
		/// <param name="obj">Another object to compare.</param>
		/// <returns>
		/// -1 - This object is less than specified object.<br/>
		/// 0 - This object is equal to specified object.<br/>
		/// 1 - This object is greater than specified object.
		/// </returns>
		public abstract int CompareTo(object obj);
		#endregion

		#region Abstract Public Methods for Object Class
		/// <summary>Determines whether the specified object
		/// is equal to this current instance.</summary>
		/// <returns>
		/// <see langword="true"/> if the specified object is equal to
		/// the current instance; otherwise, <see langword="false"/>.
		/// </returns>
		/// <param name="obj">Another object to compare.</param>
		public abstract override bool Equals(object obj);

		/// <summary>Serves as a hash function for this type.</summary>
		/// <returns>Return value is <see cref="IBitPattern.ToInt"/> value.</returns>
		/// <remarks>
		/// Not recommended to use except internal unique object identification.
		/// </remarks>
		public abstract override int GetHashCode();
		#endregion

		#region Abstract Public Methods for ICloneable Interface
		/// <summary>Creates a new object that is a copy of the current instance.</summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public abstract object Clone();
		#endregion
	}
}
