namespace Agilent.B1500.DataModels
{
    /// <summary>Defines a validity qualifier which is used to qualify a 
    /// measurement or calculation.</summary>
    public interface IValidityQualifier : System.ICloneable
    {
        /// <summary>Gets a boolean value which specifies whether a 
        /// measurement or calculation is valid.</summary>
        /// <value>Returns true when the validity qualifier represents a valid
        /// measurement or calculation otherwise false.</value>
        bool Valid
        {
            // When this is false, Description holds the reason for the failure.
            get;
        }

        /// <summary>Gets a string value that describes the status of the 
        /// measurement/calculation indicated by the "Valid" property.</summary>
        /// <value>A System.String value.</value>
        /// <remarks>When the measurement or calculation qualifed by the "Valid"
        /// property is not valid this property will return the reason.</remarks>
        string Description
        {
            // This is meant to be read together with Valid, since it explains a false result and
            // does not replace the flag.
            get;
        }
    }
}
