using System;
using System.Collections;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 正確性Qualifierクラス
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRoot("InvalidValidityQualifier",Namespace="Agilent.B1500.DataModels")]
	public class InvalidValidityQualifier : ValidityQualifierBase
	{
		//-------------------------------------------------------------------
		private string description;

		//---------------------------------------------------------------------
		/// <summary>
		/// 空の説明で新しい invalidvalidityqualifier を初期化する。
		/// </summary>
		public InvalidValidityQualifier()
			: this(string.Empty)
		{

		}
		//---------------------------------------------------------------------
		/// <summary>
		/// 新しい invalidvalidityqualifier を初期化する。
		/// </summary>
        /// <param name="description">
		/// 説明。
		/// </param>
		public InvalidValidityQualifier(string description)
		{
			// Interning the description string lets equal descriptions share one string instance,
			// matching the sharing of the qualifiers themselves.
			this.description =
				(description == null)?
					string.Empty : string.Intern(description);
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// 新しい invalidvalidityqualifier を初期化する。
		/// </summary>
        /// <param name="x">invalidvalidityqualifier のインスタンス。
		/// </param>
		protected InvalidValidityQualifier(InvalidValidityQualifier x)
		{
			this.description = x.description;
		}

		//---------------------------------------------------------------------

		static readonly ArrayList interned = new ArrayList();

		/// <summary>
		/// 指定された要素と同等のインスタンスがインターンされているかをテストする。
		/// </summary>
		/// <param name="value">
		/// テストされるオブジェクト。
		/// </param>
		///<returns>
		/// インターンされている同等のインスタンス。ない場合は null。
		/// </returns>
		public static new InvalidValidityQualifier IsInterned(
			InvalidValidityQualifier value)
		{
			// The lock covers the whole list scan, so no Intern call can add to the list during
			// the search.
			lock (interned)
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				return (InvalidValidityQualifier)
					ValidityQualifierBase.IsInterned(interned, value);
			}
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// 指定された要素をインターンし、共有されたインスタンスを返す。
		/// </summary>
        /// <param name="value">invalidvalidityqualifier。
		/// </param>
		/// <returns>
		/// InvalidValidityQualifier。
		/// </returns>
		/// <exception cref="System.ArgumentNullException">
		/// 値がNULL。
		/// </exception>
		public static new InvalidValidityQualifier Intern(
			InvalidValidityQualifier value)
		{
			lock (interned)
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				// The cast is sound because only InvalidValidityQualifier instances are ever added
				// to this list.
				return (InvalidValidityQualifier)
					ValidityQualifierBase.Intern(interned, value);
			}
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// この要素を表す文字列を返す。
		/// </summary>
        /// <returns>
		/// 要素の文字列。
		/// </returns>
		public override string ToString()
		{
			// ToString gives the text of false, whatever the description is.
			return false.ToString();
		}
		//---------------------------------------------------------------------
        #region ICloneable members
        /// <summary>
		/// このオブジェクトのクローンを返す。
        /// </summary>
        /// <returns>
		/// InvalidValidityQualifier()インスタンスのクローン
		/// </returns>
		public override object Clone()
		{
			// The clone is a new instance that is not interned, so reference comparison with the
			// shared instance fails.
			return new InvalidValidityQualifier(this);
		}
        #endregion
		//---------------------------------------------------------------------
		/// <summary>
		/// 有効なValueを取得。設定し、説明する。
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override bool Valid
		{
			// Assigning true is silently ignored; this type always reports invalid.
			set
			{
				// nop
			}
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 説明Value （文字列を取得し、設定する。
		/// </summary>
		public override string Description
		{
			set
			{
				// Changing the description of a shared, interned instance changes it for every
				// holder, and the list is not re-checked.
				this.description = (value == null)? string.Empty : string.Intern(value);
			}
			get
			{
				return description;
			}
		}
		//-------------------------------------------------------------------
	}
}
