namespace Agilent.B1500.DataModels {

	/// <summary>
	/// IImpedance represents impedance which composes of a real part and an
	/// imaginary part.
	/// </summary>
	public interface IImpedance {

		/// <summary>
		/// Gets a real part of Impedance.
		/// </summary>
		/// <returns>a real part of Impedance</returns>
		IQualifiedDouble Re {
			// Gives the real part as a qualified number, so its precision and validity come with
			// it.
			get;
		}

		/// <summary>
		/// Gets an imaginary part of Impedance.
		/// </summary>
		/// <returns>an imaginary part of Impedance</returns>
		IQualifiedDouble Im {
			// Gives the imaginary part as a qualified number, so its precision and validity come
			// with it.
			get;
		}

	}

}
