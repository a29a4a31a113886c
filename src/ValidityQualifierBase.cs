/*
 * Base for validity qualifiers, holding the shared intern helpers. InvalidValidityQualifier keeps
 * its own list and calls these helpers under a lock on that list, so the helpers do no locking
 * themselves. Two qualifiers are equivalent when Valid and Description match, and Intern hands
 * back the first equivalent entry, adding the given object only when none exists.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 正確性修飾子基底クラスです。
	/// 同一の Valid と Description を持つ修飾子は、共有（インターン）されます。
	/// </summary>
	/// <seealso cref="ValidityQualifier">
	/// このクラスはそれを実装します </seealso>
	/// <seealso cref="InvalidValidityQualifier">
	/// このクラスによって実装される </seealso>
	/// <seealso cref="ValidValidityQualifier">
	/// このクラスによって実装される </seealso>
	[Serializable]
	public abstract class ValidityQualifierBase : IValidityQualifier, ICloneable
	{
		//---------------------------------------------------------------------
		[XmlIgnore]
		public abstract bool Valid
		{
			set;
			get;
		}

		[XmlIgnore]
		public abstract string Description
		{
			set;
			get;
		}
		//---------------------------------------------------------------------
		#region ICloneable members
		/// <summary>
		/// このオブジェクトの新しいコピーを作成します。
		/// </summary>
		/// <returns>自オブジェクトのクローン</returns>
		public abstract object Clone();
		#endregion
		#region ValidityQualifierBase specific
		//---------------------------------------------------------------------

		protected ValidityQualifierBase()
		{
		}

		//---------------------------------------------------------------------
		protected static ValidityQualifierBase Intern(ArrayList interned,
													  ValidityQualifierBase value)
		{
			ValidityQualifierBase interned_value
				= ValidityQualifierBase.IsInterned(interned,
				value);
			if (interned_value == null)
			{
				// The caller's object itself becomes the shared instance, so later equivalent
				// qualifiers get this one.
				interned.Add(interned_value = value);
			}

			return interned_value;
		}

		//---------------------------------------------------------------------
		protected static ValidityQualifierBase IsInterned(ArrayList interned,
														  ValidityQualifierBase value)
		{
			// Linear scan, so lookup cost grows with the number of distinct qualifiers interned.
			for (int i = 0; i < interned.Count; i++)
			{
				ValidityQualifierBase interned_value
					= (ValidityQualifierBase)interned[i];
				if (ValidityQualifierBase.IsEquivalent(interned_value,
					value))
				{
					return interned_value;
				}
			}

			return null;
		}

		private static bool IsEquivalent(ValidityQualifierBase x,
										 ValidityQualifierBase y)
		{
			// Description is compared by string content, not by reference.
			return x.Valid == y.Valid && x.Description == y.Description;
		}
		#endregion
	}
}
