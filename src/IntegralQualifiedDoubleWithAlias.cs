/*
 * Extends the integral qualified double with a text alias that replaces the number in ToString
 * when it is not empty. Every constructor except the copy constructor goes through base(value), so
 * the value is rounded to a whole number and the qualifier is the default ValidityQualifier passed
 * through interning.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 整数値と正確性修飾子を含むクラスです。
	/// エイリアスが設定されている場合、ToString()でそのエイリアスを返します。
	/// </summary>
	/// <seealso cref="IntegralQualifiedDouble">
	/// このオブジェクトが拡張する class </seealso>
	/// <seealso cref="IQualifiedDouble">
	/// このクラスはそれを実装します </seealso>
	[Serializable]
	[XmlRoot("IntegralQualifiedDoubleWithAlias",Namespace="Agilent.B1500.DataModels")]
	public class IntegralQualifiedDoubleWithAlias : IntegralQualifiedDouble
	{
		//---------------------------------------------------------------------
		private string alias; // ToStringで返される値を指定する。
		//---------------------------------------------------------------------
		/// <summary>
		/// 値0:新しいIntegral QualifiedValueWithAliasを初期化する。
		/// </summary>
		public IntegralQualifiedDoubleWithAlias() 
			: this(0, string.Empty )
		{
		}

		/// <summary>
		/// 値で新しいIntegral QualifiedValueWithAliasを初期化する。
		/// </summary>
		public IntegralQualifiedDoubleWithAlias(int value)
			: this(value, string.Empty)
		{
		}

		/// <summary>
		/// 値で新しいIntegral QualifiedValueWithAliasを初期化する。
		/// </summary>
		public IntegralQualifiedDoubleWithAlias(double value)
			: this(value, string.Empty)
		{
		}

		/// <summary>
		/// 値とエイリアスで、新しいIntegral QualifiedValueWithAliasを初期化する。
		/// </summary>
		public IntegralQualifiedDoubleWithAlias(int value, string alias)
			: this((double) value, alias)
		{
		}

		/// <summary>
		/// 値とエイリアスで、新しいIntegral QualifiedValueWithAliasを初期化する。
		/// </summary>
		public IntegralQualifiedDoubleWithAlias(double value, string alias)
			: base(value)
		{
			// Null becomes empty and surrounding whitespace is trimmed, so an alias made only of
			// spaces behaves as no alias.
			this.alias = (alias == null)? string.Empty: alias.Trim();
		}

		//---------------------------------------------------------------------
		protected IntegralQualifiedDoubleWithAlias(IntegralQualifiedDoubleWithAlias x)
			: base(x)
		{
			// Copies the alias after the base copy constructor has copied the value and the
			// qualifier.
			this.alias = x.alias;
		}

		/// <summary>
		/// ToStringで返すエイリアスを取得、設定する。
		/// </summary>
		public string Alias
		{
			set
			{
				// Applies the constructor's rule, so Alias never returns null.
				this.alias = (value == null)? string.Empty : value.Trim();
			}
			get
			{
				return this.alias;
			}
		}

		#region ICloneable members
		/// <summary>
		/// このオブジェクトの新しいコピーを作成します。
		/// </summary>
		/// <returns>自オブジェクトのクローン</returns>
		public override object Clone()
		{
			return new IntegralQualifiedDoubleWithAlias(this);
		}
		#endregion
		//---------------------------------------------------------------------
		#region ToString override
		/// <summary>
		/// 文字列変換を行います。
		/// </summary>
		/// <returns>文字列。
		/// エイリアスに文字列があるならば、それを返します。
		/// さもなくば、基底クラスのToStringを返します。
		/// </returns>
		public override string ToString()
		{
			// Equals, GetHashCode and CompareTo are inherited and ignore the alias, so two objects
			// that show different aliases but hold the same value are equal.
			return this.alias == string.Empty ? base.ToString() : this.alias;
		}
		#endregion
		//---------------------------------------------------------------------
	}
}
