using System;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// Describes not only name but also a description of this.
	/// </summary>
	public interface IDescriptor : IComparable, ICloneable {

		/// <summary>
		/// Gets the offical name of this.
		/// </summary>
		string Name {
			// The official name, which is kept separate from the unique Tag.
			get;
		}
		
		/// <summary>
		/// Gets a description of this.
		/// </summary>
		string Description {
			get;
		}

		/// <summary>
		/// Gets an unique tag of this.
		/// </summary>
		string Tag {
			// The tag is the unique key; a name may repeat.
			get;
		}

	}

}
