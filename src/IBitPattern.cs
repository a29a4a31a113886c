using System;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// Represents a binary representation with checking the operation of a digital signal.
	/// </summary>
	public interface IBitPattern : IComparable, ICloneable {
		
		/// <summary>
		/// Gets a length of bit pattern.
		/// </summary>
		/// <returns>the number of bits</returns>
		int Length {
			get;
		}
		
		/// <summary>
		/// Accessibility; Gets a bool value at index of a given bit pattern.
		/// </summary>
		/// <returns>the bit at the index</returns>
		bool this[int index] {
			// The index must be in the range from 0 to Length - 1.
			get;
		}

		/// <summary>
		/// Calculates the logical 'And' bit pattern with 'this' bit pattern.
		/// </summary>
		/// <param name="value">an IBitPattern value</param>
		/// <returns>a logically 'And'ed IBitPattern value</returns>
		IBitPattern And(IBitPattern value);

		/// <summary>
		/// Calculates the logical 'Or' bit pattern with 'this' bit pattern.
		/// </summary>
		/// <param name="value">an IBitPattern value</param>
		/// <returns>a logically 'Or'ed IBitPattern value</returns>
		IBitPattern Or(IBitPattern value);

		/// <summary>
		/// Calculates the logical 'Xor' bit pattern with 'this' bit pattern.
		/// </summary>
		/// <param name="value">an IBitPattern value</param>
		/// <returns>a logically 'Xor'ed IBitPattern value</returns>
		IBitPattern Xor(IBitPattern value);

		/// <summary>
		/// Calculates the logical 'Not' bit pattern of 'this' bit pattern.
		/// </summary>
		/// <returns>a logically 'Not'ed IBitPattern value</returns>
		IBitPattern Not();

		/// <summary>
		/// Sets every bit to the same value.
		/// </summary>
		void SetAll(bool value);

		/// <summary>
		/// Converts the pattern to an integer; the bit order and the handling of lengths past the
		/// type's width are left to implementations.
		/// </summary>
		byte ToByte();

		/// <summary>
		/// Converts to a 16-bit value, with the same unspecified rules as ToByte.
		/// </summary>
		short ToShort();

		/// <summary>
		/// Converts to a 32-bit value, with the same unspecified rules as ToByte.
		/// </summary>
		int ToInt();

	}

}
