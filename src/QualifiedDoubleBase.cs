using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 認定値の基本クラスです。
	/// </summary>
	[Serializable]
	public abstract class QualifiedDoubleBase : IQualifiedDouble, IComparable, ICloneable
	{
		#region IQualifiedDouble members
		/// <summary>
		/// 値を設定、または取得します。
		/// </summary>
		public abstract double Value
		{
			get;
			set;
		}

		/// <summary>
		/// 有効桁数を設定、または取得します。
		/// </summary>
		[XmlIgnore]
		public abstract int SignificantDigits
		{
			get;
			set;
		}

		/// <summary>
		/// 分解能を設定、または取得します。
		/// </summary>
		[XmlIgnore]
		public abstract double Resolution
		{
			get;
			set;
		}

		/// <summary>
		/// Validityを取得します。
		/// </summary>
		[XmlIgnore]
		public abstract IValidityQualifier Validity
		{
			get;
		}
		#endregion
		//---------------------------------------------------------------------
		#region IComparable members
		/// <summary>
		/// このインスタンスの値と指定した要素を相対的に比較します。
		/// </summary>
		/// <param name="obj">比較オブジェクト</param>
		/// <returns>ソートで使うための整数</returns>
		public abstract int CompareTo(object obj);
		#endregion
		//---------------------------------------------------------------------
		#region ICloneable members
		/// <summary>
		/// 現在のオブジェクトのクローンである新しいオブジェクトを作成します。
		/// </summary>
		public abstract object Clone();
		#endregion
		//---------------------------------------------------------------------
		#region QualifiedDoubleBase specific

		/// <summary>
		/// コンストラクター。
		/// </summary>
		protected QualifiedDoubleBase()
		{
			//Nop
		}

		/// <summary>
		/// コピーコンストラクターです。
		/// </summary>
		/// <param name="x">派生クラスのコピーを行います。</param>
		protected QualifiedDoubleBase(QualifiedDoubleBase x)
		{
			//Nop
		}
		#endregion
		//---------------------------------------------------------------------
		#region Arithmetic methods

		/// <summary>
		/// このインスタンスにIQualifiedDouble　value　を加算します。
		/// </summary>
		/// <param name="value">加える対象</param>
		/// <returns>加算結果</returns>
		public abstract IQualifiedDouble
			Add(IQualifiedDouble value);

		/// <summary>
		/// このインスタンスに IQualifiedDouble　value　を減算します。
		/// </summary>
		/// <param name="value">引く対象</param>
		/// <returns>減算結果</returns>
		public abstract IQualifiedDouble
			Sub(IQualifiedDouble value);

		/// <summary>
		/// このインスタンスに IQualifiedDouble  value を乗算します。
		/// </summary>
		/// <param name="value">かける対象</param>
		/// <returns>乗算結果</returns>
		public abstract IQualifiedDouble
			Mul(IQualifiedDouble value);

		/// <summary>
		/// このインスタンスを 指定された IQualifiedDouble value で除算します。
		/// </summary>
		/// <param name="value">割る対象</param>
		/// <returns>除算結果</returns>
		public abstract IQualifiedDouble
			Div(IQualifiedDouble value);
		#endregion
		//---------------------------------------------------------------------
		#region Methods of Object

		/// <summary>
		/// オブジェクトを比較します。
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>同一の場合はtrueを返します。</returns>
		public abstract override bool Equals(object obj);

		/// <summary>
		/// オブジェクトのHashCodeを返します。
		/// </summary>
		/// <returns>Hashcode</returns>
		public abstract override int GetHashCode();
		#endregion
		//---------------------------------------------------------------------
	}
}
