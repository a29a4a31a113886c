namespace Agilent.B1500.DataModels
{
    using System;

    /// <summary>Defines a qualified double.</summary>
    public interface IQualifiedDouble : ICloneable, IComparable
    {
        /// <summary>Gets or sets the qualified double value.</summary>
        /// <value>A double value.</value>
        /// <remarks>Be careful that the units are not converted automatically.
        /// When set the void value is converted to the appropriate unit
        /// defined by the "Items" properties.</remarks>
        double Value
        {
            // The getter returns the number as stored, with no unit conversion, so callers mixing
            // units must convert first.
            get;
            // Assigning a value does not clear the validity, so a clipped or out-of-range
            // measurement stays flagged unless the implementation resets it.
            set;
        }

        /// <summary>Gets the significant digits of the measurement.</summary>
        /// <value>An int value.</value>
        int SignificantDigits
        {
            // This sits beside Resolution as a separate precision figure, so formatting code can
            // choose which of the two it relies on.
            get;
        }

        /// <summary>Gets the resolution of the measurement.</summary>
        /// <value>A double value.</value>
        double Resolution
        {
            get;
        }

        /// <summary>Gets the validity of the measurement, such us
        /// clipped and exceed measurment range</summary>
        /// <value>A validity qualifier.</value>
        IValidityQualifier Validity
        {
            // This is checked before trusting Value, because a clipped or out-of-range measurement
            // still carries a number.
            get;
        }

        /// <summary>
        /// Arithmetic returns a new qualified double rather than a bare double, so the result can
        /// keep a resolution and a validity of its own.
        /// </summary>
        IQualifiedDouble Add(IQualifiedDouble value);
        /// <summary>
        /// The operand order matters here, as the call subtracts the supplied value from this
        /// instance.
        /// </summary>
        IQualifiedDouble Sub(IQualifiedDouble value);
        IQualifiedDouble Mul(IQualifiedDouble value);
        /// <summary>
        /// The instance is the dividend and the supplied value the divisor, so a zero or invalid
        /// divisor arrives through this call.
        /// </summary>
        IQualifiedDouble Div(IQualifiedDouble value);
    }

    /// <summary>Defines a collection of qualified doubles.</summary>
    public interface IQualifiedDoubleCollection : System.Collections.ICollection, System.ICloneable
    {
        /// <summary>Gets the qualified double at the specified index.</summary>
        IQualifiedDouble this[int index]
        {
            // The indexer is read-only, so the collection cannot be changed through this
            // interface.
            get;
        }

        /// <summary>Find the position index on the first occurance 
        /// of the supplied value.</summary>
        /// <param name="value">The value to look for in the 
        /// collection.</param>
        /// <returns>Returns the zero-based index position of the first 
        /// occurance of the specified value.</returns>
        int IndexOf(IQualifiedDouble value);

        /// <summary>Find the position index on the first occurance 
        /// of the supplied value after the specified position index "startIndex".</summary>
        /// <param name="value">The value to look for in the 
        /// collection.</param>
        /// <param name="startIndex">The starting position index to look from.</param>
        /// <returns>Returns the zero-based index position of the first 
        /// value in the collection from the specified position index that matches
        /// the supplied value.</returns>
        int IndexOf(IQualifiedDouble value, int startIndex);

        /// <summary>Find the position index on the first occurance 
        /// of the supplied value after the specified position index "startIndex"
        /// within the number of elements defined by "count".</summary>
        /// <param name="value">The value to look for in the 
        /// collection.</param>
        /// <param name="startIndex">The starting position index to look from.</param>
        /// <param name="count">The number of elements to seach within.</param>
        /// <returns>Returns the zero-based index position of the first 
        /// value in the collection from the specified position index that matches
        /// the supplied value.</returns>
        int IndexOf(IQualifiedDouble value, int startIndex, int count);
    }

    /// <summary>Defines a range of qualified double values.</summary>
    public interface IQualifiedDoubleRange : System.ICloneable
    {
        /// <summary>Gets the minimum qualified double range value.</summary>
        /// <value>Returns a qualified double value.</value>
        IQualifiedDouble MinValue
        {
            // MinValue and MaxValue are qualified doubles themselves, so each bound carries its
            // own resolution and validity.
            get;
        }

        /// <summary>Gets the maximum qualified double range value.</summary>
        /// <value>Returns a qualified double value.</value>
        IQualifiedDouble MaxValue
        {
            // The double overload of Contains counts a value equal to MaxValue as inside the
            // range, as it does MinValue.
            get;
        }

        /// <summary>Determines whether a value is within the range.</summary>
        /// <param name="qd">The qualified double value to test.</param>
        /// <returns>Returns "true" when the supplied qualified double value
        /// lies within the range of the IQulifiedDoubleRange otherwise false.</returns>
        bool Contains(IQualifiedDouble qd);

        /// <summary>Determines whether a value is within the range.</summary>
        /// <param name="value">The double value to test.</param>
        /// <returns>Returns "true" when the supplied double value
        /// lies within the range of the IQulifiedDoubleRange otherwise false.</returns>
        /// <remarks>The range includes the minumum range value plus the maximum range 
        /// value.</remarks>
        bool Contains(double value);
    }

    /// <summary>Defines a collection of qualified doubles.</summary>
    public interface IQualifiedDoubleVectorCollection : System.Collections.ICollection, System.ICloneable
    {
        /// <summary>Gets the dimension/rank of the vectors.</summary>
        int Dimension { get; }
 
        /// <summary>Gets the vector at the specified index.</summary>
        IQualifiedDouble[] this[int index]
        {
            // Each vector returned here is expected to hold Dimension elements.
            get;
        }

        /// <summary>Find the position index on the first occurance 
        /// of the supplied value.</summary>
        /// <param name="array">The vector to look for in the 
        /// collection.</param>
        /// <returns>Returns the zero-based index position of the first 
        /// occurance of the specified vector.</returns>
        int IndexOf(IQualifiedDouble[] array);

        /// <summary>Find the position index on the first occurance 
        /// of the supplied value after the specified position index "startIndex".</summary>
        /// <param name="array">The vector to look for in the 
        /// collection.</param>
        /// <param name="startIndex">The starting position index to look from.</param>
        /// <returns>Returns the zero-based index position of the first 
        /// value in the collection from the specified position index that matches
        /// the supplied vector.</returns>
        int IndexOf(IQualifiedDouble[] array, int startIndex);

        /// <summary>Find the position index on the first occurance 
        /// of the supplied value after the specified position index "startIndex"
        /// within the number of elements defined by "count".</summary>
        /// <param name="array">Specifies the vector to seach for.</param>
        /// <param name="startIndex">The starting position index to look from.</param>
        /// <param name="count">The number of elements to seach within starting
        /// from the "startIndex" position.</param>
        /// <returns>Returns the zero-based index position of the first 
        /// value in the collection from the specified position index that matches
        /// the supplied value.</returns>
        int IndexOf(IQualifiedDouble[] array, int startIndex, int count);
    }
}
