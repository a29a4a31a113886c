using System.Collections.Generic;

namespace Agilent.B1500.DataModels
{
    /// <summary>Defines a set.</summary>
    /// <remarks>A set contains no duplicate elements!</remarks>
    public interface ISet<TElement> : IEnumerable<TElement>
    {
        /// <summary>Gets the number of elements contained in the set.</summary>		
        int Count { get; }

        /// <summary>Get the element at the specified index in the set.</summary>		
        TElement this[int index] { get; }

        /// <summary>Determines whether the specified element is present in the set.</summary>		
        bool Contains(TElement value);

        /// <summary>Determines the index of the specified element in the set.</summary>		
        int IndexOf(TElement value);

        /// <summary>Copies the elements of the set to an array, starting at the specified array index.</summary>		
        void CopyTo(TElement[] array, int index);

        /// <summary>Copies the elements of the set to an array.</summary>
        TElement[] ToArray();
    }
}
