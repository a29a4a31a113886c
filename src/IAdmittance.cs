namespace Agilent.B1500.DataModels {

	/// <summary>
	/// IAdmittance represents admittance which composes of a real part and an
	/// imaginary part.
	/// </summary>
	public interface IAdmittance {

		/// <summary>
		/// Gets a real part of admittance.
		/// </summary>
		/// <returns>a real part of admittance</returns>
		IQualifiedDouble Re {
			// Gives the real part as a qualified number, so its precision and validity come with
			// it.
			get;
		}
		
		/// <summary>
		/// Gets an imaginary part of admittance.
		/// </summary>
		/// <returns>an imaginary part of admittance</returns>
		IQualifiedDouble Im {
			// Gives the imaginary part as a qualified number, so its precision and validity come
			// with it.
			get;
		}

	}

}
