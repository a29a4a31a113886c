using System;

namespace Agilent.B1500.DataModels
{
	#region Struct Complex
	/// <summary>Represents a complex number.</summary>
	public struct Complex
	{
		#region Constructors
		/// <summary>Constructs a new object with specified values.</summary>
		/// <param name="real">The value to be loaded.</param>
		/// <param name="imaginary">The value to be loaded.</param>
		public Complex(double real, double imaginary)
		{
			this.real = real;
			this.imaginary = imaginary;
		}
		#endregion


		#region Properties		
		/// <summary>Gets the real part of the complex number.</summary>
		public double Real
		{
			get { return this.real; }
		}

		/// <summary>Gets the imaginary part of the complex number.</summary>
		public double Imaginary
		{
			get { return this.imaginary; }
		}

		/// <summary>Represents the complex value <c>0,0</c>.</summary>
		public static Complex Zero
		{
			get { return new Complex(0, 0); }
		}
		#endregion
		
		
		#region Public Methods for Object Class
		/// <summary>Determines whether the specified object
		/// equal to the this current instance.</summary>
		/// <param name="obj">Another object to compare to.</param>
		/// <returns>
		/// <see langword="true"/> if the specified object is equal to the
		/// current instance; otherwise, <see langword="false"/>.
		/// </returns>
		public override bool Equals(object obj)
		{
			if (!(obj is Complex))
				return false;

			Complex p = (Complex)obj;
			// A boxed struct is never null, so this branch does not run.
			if ((object)p == null)
				return false;

			return (this.real == p.real) && (this.imaginary == p.imaginary);
		}

		/// <summary>Determines whether the specified Complex
		/// equal to the this current instance.</summary>
		/// <param name="p">Another Complex to compare to.</param>
		/// <returns>
		/// <see langword="true"/> if the specified object is equal to the
		/// current instance; otherwise, <see langword="false"/>.
		/// </returns>
		public bool Equals(Complex p)
		{
			if ((object)p == null)
				return false;
			return (this.real == p.real) && (this.imaginary == p.imaginary);
		}

		/// <summary>Serves as a hash function for this type.</summary>
		/// <returns>
		/// A hash code for the current object.
		/// </returns>
		public override int GetHashCode()
		{
			// XOR makes (a,b) and (b,a) hash the same; equal values still hash equally.
			return this.real.GetHashCode() ^ this.imaginary.GetHashCode();
		}

		/// <summary>Determines whether the <i>Complex</i> instance are equal.</summary>
		/// <param name="a">A <i>Complex</i> instance.</param>
		/// <param name="b">A <i>Complex</i> instance.</param>
		/// <returns>
		/// <see langword="true"/> if a equals b; <see langword="false"/> otherwise.
		/// </returns>
		public static bool operator ==(Complex a, Complex b)
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(a, b))
				return true;

			// If one is null, but not both, return false.
			if (((object)a == null) || ((object)b == null))
				return false;
			
			// Exact double comparison: NaN parts make a value unequal to itself, while 0.0 and
			// -0.0 compare equal.
			return (a.real == b.real) && (a.imaginary == b.imaginary);
		}

		/// <summary>Determines whether the <i>Complex</i> instance are not equal.</summary>
		/// <param name="a">A <i>Complex</i> instance.</param>
		/// <param name="b">A <i>Complex</i> instance.</param>
		/// <returns>
		/// <see langword="true"/> if a does not equal b; <see langword="false"/> otherwise.
		/// </returns>
		public static bool operator !=(Complex a, Complex b)
		{
			return !(a == b);
		}
		#endregion

		
		#region Private Fields
		private double real;
		private double imaginary;
		#endregion
	}
	#endregion
}
