using System;
using System.Collections;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	#region Class BitPattern
	/// <summary>A bit pattern sample.</summary>
	[Serializable, XmlRoot(Namespace="Agilent.B1500.DataModels")]
	public class BitPattern : BitPatternBase
	{
		#region Constructors
		/// <summary>Constructs a new object with specified value.</summary>
		/// <param name="length">Length of the bit string.</param>
		/// <param name="value">The bit value. <see langword="true"/>
		/// or <see langword="false"/>.</param>
		public BitPattern(int length, bool value)
		{
			// A zero length is allowed and gives an empty pattern, which converts to 0 and prints
			// as an empty string.
			this.bitArray = new BitArray(length, value);
		}

		/// <summary>Constructs a new object with specified value.</summary>
		/// <param name="value">The value to be loaded.</param>
		public BitPattern(byte value)
		{
			byte[] array = new byte[]{value};
			// BitArray takes bits from each byte starting at the low bit, so index 0 is bit 0 of
			// the value.
			this.bitArray = new BitArray(array);
		}

		/// <summary>Constructs a new object with specified value.</summary>
		/// <param name="value">The value to be loaded.</param>
		public BitPattern(short value)
		{
			// Split into low byte then high byte so that indexes 0..7 hold the low byte; for
			// example 0x0102 sets index 1 and index 8.
			byte[] array = new byte[2];
			array[0] = (byte)(value & 0xFF);
			array[1] = (byte)((value >> 8) & 0xFF);
			this.bitArray = new BitArray(array);
		}

		/// <summary>Constructs a new object with specified value.</summary>
		/// <param name="value">The value to be loaded.</param>
		public BitPattern(int value)
		{
			// Always 32 bits long, so a negative value sets index 31.
			int[] array = new int[]{value};
			this.bitArray = new BitArray(array);
		}

		/// <summary>Copy constructor. Copies a new object from the specified source object.</summary>
		/// <param name="x">The source object to be copied from.</param>
		public BitPattern(BitPattern x)
		{
			// Clone the array so later SetAll calls on either object do not affect the other.
			this.bitArray = (BitArray)x.bitArray.Clone();
		}

		private BitPattern(BitArray bitArray)
		{
			// Takes ownership of the array without copying; callers pass only freshly cloned
			// arrays.
			this.bitArray = bitArray;
		}

		/// <summary>Default constructor. Constructs a new empty object.</summary>
		public BitPattern() : this(0, false) {}
		#endregion


		#region Properties
		/// <summary>Gets the length of the bit string.</summary>
		public override int Length
		{
			get { return this.bitArray.Length; }
		}

		/// <summary>Gets the bit at specified <paramref name="index"/> of the bit string.</summary>
		/// <param name="index">Zero-based index.</param>
		/// <value>The bit at specified <paramref name="index"/> of the bit string.
		/// <see langword="true"/> if the bit is <c>1</c>;
		/// otherwise <see langword="false"/>.</value>
		public override bool this[int index]
		{
			get { return this.bitArray[index]; }
		}

		/// <summary>Gets or sets the bit array.</summary>
		/// <value>Array of bit string.</value>
		public bool[] Items
		{
			get
			{
				bool[] items = new bool[this.bitArray.Length];
				this.bitArray.CopyTo(items, 0);
				return items;
			}
			// Replaces the length as well as the bits; a null value would reach the BitArray
			// constructor.
			set { this.bitArray = new BitArray(value); }
		}
		#endregion


		#region Abstract Public Methods

		/// <summary>Performs bitwise AND operation with this object and specified bit pattern.</summary>
		/// <exception cref="ArgumentException">number of bit is not same.</exception>
		/// <remarks>Just returns a new overlaid bit pattern.
		/// This object itself is not changed.</remarks>
		public override IBitPattern And(IBitPattern value)
		{
			// Copies through the indexer because the argument may be any IBitPattern. BitArray.And
			// throws ArgumentException when the lengths differ.
			BitArray src = new BitArray(value.Length, false);
			for(int i=0; i<value.Length; ++i)
			{
				src[i] = value[i];
			}
			BitArray result = (BitArray)this.bitArray.Clone();
			result.And(src);
			return new BitPattern(result);
		}

		/// <summary>Performs bitwise OR operation with this object and specified bit pattern.</summary>
		/// <exception cref="ArgumentException">number of bit is not same.</exception>
		/// <remarks>Just returns a new overlaid bit pattern.
		/// This object itself is not changed.</remarks>
		public override IBitPattern Or(IBitPattern value)
		{
			BitArray src = new BitArray(value.Length, false);
			for(int i=0; i<value.Length; ++i)
			{
				src[i] = value[i];
			}
			BitArray result = (BitArray)this.bitArray.Clone();
			result.Or(src);
			return new BitPattern(result);
		}

		/// <summary>Performs bitwise exclusive OR operation with this object and specified bit pattern.</summary>
		/// <exception cref="ArgumentException">number of bit is not same.</exception>
		/// <remarks>Just returns a new overlaid bit pattern.
		/// This object itself is not changed.</remarks>
		public override IBitPattern Xor(IBitPattern value)
		{
			BitArray src = new BitArray(value.Length, false);
			for(int i=0; i<value.Length; ++i)
			{
				src[i] = value[i];
			}
			BitArray result = (BitArray)this.bitArray.Clone();
			result.Xor(src);
			return new BitPattern(result);
		}

		/// <summary>Performs bitwise NOT operation with this object.</summary>
		/// <remarks>Just returns a new overlaid bit pattern.
		/// This object itself is not changed.</remarks>
		public override IBitPattern Not()
		{
			// Clone first so this instance stays unchanged and the result has its own storage.
			BitArray result = (BitArray)this.bitArray.Clone();
			result.Not();
			return new BitPattern(result);
		}

		/// <summary>Sets all the bits of this object to specified value.</summary>
		/// <param name="value">The new bit value. <see langword="true"/> or <see langword="false"/>.</param>
		public override void SetAll(bool value)
		{
			// Unlike the operators, this one changes this instance in place.
			this.bitArray.SetAll(value);
		}

		/// <summary>Converts this bit pattern to a byte value.</summary>
		/// <exception cref="OverflowException">there are more than 8 bits.</exception>
		public override byte ToByte()
		{
			if( 8 < this.bitArray.Length )
				throw new OverflowException();
			return (byte)ToNumber();
		}

		/// <summary>Converts this bit pattern to a short value.</summary>
		/// <exception cref="OverflowException">there are more than 16 bits.</exception>
		public override short ToShort()
		{
			if( 16 < this.bitArray.Length )
				throw new OverflowException();
			return (short)ToNumber();
		}

		/// <summary>Converts this bit pattern to an int value.</summary>
		/// <exception cref="OverflowException">there are more than 32 bits.</exception>
		public override int ToInt()
		{
			if( 32 < this.bitArray.Length )
				throw new OverflowException();
			return ToNumber();
		}

		/// <summary>Converts the numeric value of this instance to its equivalent
		/// string representation (in binary string).</summary>
		public override string ToString()
		{
			// Each bit is prepended, so the highest index ends up first; for example indexes 0 and
			// 2 set over length 3 give "101".
			string str = "";
			for(int i=0; i<this.bitArray.Length; ++i)
			{
				string c = this.bitArray[i]? "1" : "0";
				str = c + str;
			}
			return str;
		}
		#endregion


		#region Abstract Public Methods for IComparable Interface
		/// <summary>Compares this object to specified object using with <see cref="IBitPattern.ToInt"/>() value.</summary>
		/// <param name="obj">Another object to compare.</param>
		/// <returns>
		/// -1 - This object is less than specified object.<br/>
		/// 0 - This object is equal to specified object.<br/>
		/// 1 - This object is greater than specified object.
		/// </returns>
		public override int CompareTo(object obj)
		{
			IBitPattern bp;
			try
			{
				// A null argument passes the cast and is ordered below this instance.
				bp = (IBitPattern)obj;
			}
			catch (System.InvalidCastException)
			{
				throw new ArgumentException("BitPattern.CompareTo(): not same object.");
			}
			// Values are compared as ToInt values, so any pattern longer than 32 bits throws
			// OverflowException here.
			return bp == null? 1 : this.ToInt().CompareTo(bp.ToInt());
		}
		#endregion


		#region Abstract Public Methods for Object Class
		/// <summary>Determines whether the specified object
		/// is equal to this current instance.</summary>
		/// <returns>
		/// <see langword="true"/> if the specified object is equal to
		/// the current instance; otherwise, <see langword="false"/>.
		/// </returns>
		/// <param name="obj">Another object to compare.</param>
		public override bool Equals(object obj)
		{
			if (!(obj is IBitPattern))
				return false;
			IBitPattern bp = (IBitPattern)obj;
			// Equality checks the length first, so "01" and "1" are not equal even though both
			// convert to 1.
			if( this.bitArray.Length != bp.Length )
				return false;
			for(int i=0; i<this.bitArray.Length; ++i)
			{
				if( this.bitArray[i] != bp[i] )
					return false;
			}
			return true;
		}

		/// <summary>Serves as a hash function for this type.</summary>
		/// <returns>Return value is <see cref="IBitPattern.ToInt"/> value.</returns>
		/// <remarks>
		/// Not recommended to use except internal unique object identification.
		/// </remarks>
		public override int GetHashCode()
		{
			// Throws OverflowException for patterns longer than 32 bits, so such patterns cannot
			// be used as hash keys.
			return this.ToInt();
		}
		#endregion


		#region Abstract Public Methods for ICloneable Interface
		/// <summary>Creates a new object that is a copy of the current instance.</summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public override object Clone()
		{
			return new BitPattern(this);
		}
		#endregion


		#region Private Methods
		private int ToNumber()
		{
			// Each bit i adds 2^i. A 32-bit pattern with index 31 set wraps to a negative int,
			// which matches the sign of the int constructor.
			int ret = 0;
			int digit = 1;
			for(int i=0; i<this.bitArray.Length; ++i)
			{
				if(this.bitArray[i])
					ret += digit;
				digit *= 2;
			}
			return ret;
		}
		#endregion

		
		#region Private Fields
		private BitArray bitArray;
		#endregion
	}
	#endregion
}
