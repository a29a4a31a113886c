using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 有効桁数・分解能の制限を持たない（フルスケールの）値と、正確性修飾子を保持するクラスです。
	/// 計算結果の正確性は、両方の値が有効な場合のみ有効になります。
	/// </summary>
	/// <seealso cref="QualifiedDoubleBase">
	/// このオブジェクトが拡張する クラス </seealso>
	/// <seealso cref="IQualifiedDouble">
	/// このクラス は、 実装されます </seealso>
	[Serializable]
	[XmlRoot("FullScaleQualifiedDouble",Namespace="Agilent.B1500.DataModels")]
	public class FullScaleQualifiedDouble : QualifiedDoubleBase
	{
		//---------------------------------------------------------------------
		private double          value;
		private ValidityQualifierBase validity;

		/// <summary>
		/// Create hands out these two shared instances, so all FullScaleQualifiedDouble values made
		/// by Create share one validity object per state.
		/// </summary>
		private static readonly ValidValidityQualifier validValidityQualifier = 
			new ValidValidityQualifier();
		private static readonly InvalidValidityQualifier invalidValidityQualifier = 
			new InvalidValidityQualifier();

		/// <summary>
		/// Create uses the static instances directly, without interning.
		/// </summary>
		public static FullScaleQualifiedDouble Create( double value, bool valid )
		{
			if ( valid == false )
			{
				return new FullScaleQualifiedDouble( value, invalidValidityQualifier );
			}

			return new FullScaleQualifiedDouble( value, validValidityQualifier );
		}

		/// <summary>
		/// 値 0 で新しい ﾌﾙｽｹｰﾙﾀﾞﾌﾞﾙ ValueWithQualifier を初期化する。
		/// </summary>
		public FullScaleQualifiedDouble()
			: this( 0.0 )
		{
		}

		/// <summary>
		/// 値を持つ新しい ﾌﾙｽｹｰﾙﾀﾞﾌﾞﾙ ValueWithQualifier を初期化する。
		/// </summary>
		public FullScaleQualifiedDouble( double value )
			: this( value, new ValidityQualifier() )
		{
		}

		/// <summary>
		/// 値と、正確性のための値資格を持つ新しい ﾌﾙｽｹｰﾙﾀﾞﾌﾞﾙ ValueWithQualifier を初期化する。
		/// </summary>
		public FullScaleQualifiedDouble( double value, ValidityQualifier validity )
			: this( value, (ValidityQualifierBase) ValidityQualifier.Intern( validity ) )
		{
		}

		/// <summary>
		/// 値と、正確性のための値資格を持つ新しい ﾌﾙｽｹｰﾙﾀﾞﾌﾞﾙ ValueWithQualifier を初期化する。
		/// </summary>
		public FullScaleQualifiedDouble(double value,
										ValidValidityQualifier validity)
			: this( value, (ValidityQualifierBase) ValidValidityQualifier.Intern( validity ) )
		{
		}

		/// <summary>
		/// 値と、正確性のための値資格を持つ新しい ﾌﾙｽｹｰﾙﾀﾞﾌﾞﾙ ValueWithQualifier を初期化する。
		/// </summary>
		public FullScaleQualifiedDouble(double value,
										InvalidValidityQualifier validity)
			: this( value, (ValidityQualifierBase) InvalidValidityQualifier.Intern( validity ) )
		{
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// 値と、正確性のための値修飾子を持つ新しい ﾌﾙｽｹｰﾙﾀﾞﾌﾞﾙ ValueWithQualifier を初期化する。
		/// </summary>
		protected FullScaleQualifiedDouble(double value,
										   ValidityQualifierBase validity)
		{
 			// The value is kept at full precision; unlike IntegralQualifiedDouble, nothing is
 			// rounded here.
 			this.value = value;
			this.validity = validity;
		}

		/// <summary>
		/// ﾌﾙｽｹｰﾙﾀﾞﾌﾞﾙの copyconstructor。
		/// </summary>
		/// <param name="x">自分自身のコピー</param>
        protected FullScaleQualifiedDouble(FullScaleQualifiedDouble x)
			:base(x)
		{
			this.value = x.value;
			// The validity reference is shared, not cloned. Interned qualifiers are shared the
			// same way.
			this.validity = x.validity;
		}
		//---------------------------------------------------------------------
		/// <summary>
		/// 値を設定、または取得します。
		/// </summary>
		public override double Value
		{
			set
			{
				this.value = value;
			}

			get
			{
				return this.value;
			}
		}

		/// <summary>
		/// The setter is ignored on purpose. int.MaxValue is the "no digit count" marker that
		/// DecimalConverter looks for.
		/// </summary>
		[XmlIgnore]
		public override int SignificantDigits
		{
			set
			{
			}

			get
			{
				return int.MaxValue;
			}
		}

		/// <summary>
		/// Resolution 0 means "no rounding step"; the setter is ignored.
		/// </summary>
		[XmlIgnore]
		public override double Resolution
		{
			set
			{
			}
			
			get
			{
				return 0.0;
			}
		}

		/// <summary>
		/// この fullscaledouble を定量化するための値正確性修飾子を設定、 または取得します。
		/// </summary>
		[XmlIgnore]
		public override IValidityQualifier Validity
		{
			get
			{
				return this.validity;
			}
		}

		/// <summary>
		/// The element name records the concrete qualifier type, so XmlSerializer can restore the
		/// right subclass.
		/// </summary>
		[XmlElement("ValidityBase.ValidityQualifier",
			typeof(ValidityQualifier))]
		[XmlElement("ValidityBase.InvalidValidityQualifier",
			typeof(InvalidValidityQualifier))]
		[XmlElement("ValidityBase.ValidValidityQualifier",
			typeof(ValidValidityQualifier))]
		public ValidityQualifierBase ValidityBase
		{
			set
			{
				// The deserialized object is cloned and not interned, so the instance read from
				// XML is not shared with others.
				validity = (ValidityQualifierBase)value.Clone();
			}
			get
			{
				return (ValidityQualifierBase)(validity.Clone());
			}
		}


		//---------------------------------------------------------------------
		#region Arithmetic methods

		/// <summary>
		/// このインスタンスにIQualifiedDouble　qd　を加算します。
		/// </summary>
		/// <param name="qd">このインスタンスに加える値</param>
		/// <returns>加算結果</returns>
		public override IQualifiedDouble
			Add( IQualifiedDouble qd )
		{
			// The result is valid only when both operands are valid. Digits and resolution of qd
			// are not carried over.
			return new FullScaleQualifiedDouble(
				this.value + qd.Value,
				new ValidityQualifier(
				this.Validity.Valid && qd.Validity.Valid));
		}

		/// <summary>
		/// このインスタンスに IQualifiedDouble　qd　を減算します。
		/// </summary>
		/// <param name="qd">引く対象</param>
		/// <returns>減算結果</returns>
		public override IQualifiedDouble
			Sub( IQualifiedDouble qd )
		{
			return new FullScaleQualifiedDouble(
				this.value - qd.Value,
				new ValidityQualifier(
				this.Validity.Valid && qd.Validity.Valid));
		}

		/// <summary>
		/// このインスタンスに IQualifiedDouble  qd を乗算します。
		/// </summary>
		/// <param name="qd">かける対象</param>
		/// <returns>乗算結果</returns>
		public override IQualifiedDouble
			Mul( IQualifiedDouble qd )
		{
			return new FullScaleQualifiedDouble(
				this.value * qd.Value,
				new ValidityQualifier(
				this.Validity.Valid && qd.Validity.Valid));
		}

		/// <summary>
		/// このインスタンスを 指定された IQualifiedDouble qd で除算します。
		/// </summary>
		/// <param name="qd">割る対象</param>
		/// <returns>除算結果</returns>
		public override IQualifiedDouble
			Div( IQualifiedDouble qd )
		{
			// Dividing by zero follows double rules and gives ±∞ or NaN; it does not throw.
			return new FullScaleQualifiedDouble(
				this.value / qd.Value,
				new ValidityQualifier(
				this.Validity.Valid && qd.Validity.Valid));
		}
		#endregion
		//---------------------------------------------------------------------
		#region Methods of Object

		/// <summary>
		/// オブジェクトを比較します。
		/// 引き数は IQualifiedDouble でなければなりません。
		/// </summary>
		/// <param name="obj">IQualifiedDoubleのインスタンス</param>
		/// <returns>同一の場合はtrueを返します。</returns>
		public override bool Equals(object obj)
		{
			if(obj is IQualifiedDouble)
			{
				IQualifiedDouble iqd = (IQualifiedDouble)obj;
				// Validity is ignored, so an invalid value equals a valid one with the same
				// number. NaN never equals itself here.
				return this.value == iqd.Value;
			}
			return false;
		}

		/// <summary>
		/// オブジェクトのHashCodeを返します。
		/// </summary>
		/// <returns>Hashcode</returns>
		public override int GetHashCode()
		{
			return this.value.GetHashCode();
		}
        #endregion
		//---------------------------------------------------------------------
		#region IComparable members

		/// <summary>
		/// このインスタンスの値と指定した要素を相対的に比較します。
		/// </summary>
		/// <param name="obj">比較を行うオブジェクトです。
		/// IQualifiedDoubleのインスタンスでなければなりません。</param>
		/// <returns>ソートで使うための整数。
		/// x.CompareTo(y)
		/// 説明 
		/// 負の数 x が y より小さい。 
		/// ゼロ x が y と等しい。
		/// 正の数 x が y より大きい。
		/// </returns>
		public override int CompareTo(object obj)
		{
			IQualifiedDouble iqd = null;
			try
			{
				iqd = (IQualifiedDouble)obj;
			}
			catch(InvalidCastException)
			{
				throw new ArgumentException("FullScaleQualifiedDouble.CompareTo(): not same object.");
			}
			// A null argument ranks after this instance. double.CompareTo ranks NaN below every
			// other value.
			return (iqd == null)? 1 : this.Value.CompareTo(iqd.Value);
		}
        #endregion
		//---------------------------------------------------------------------
		#region ICloneable members
        /// <summary>
		/// このオブジェクトの新しいコピーを作成します。
        /// </summary>
		/// <returns>自オブジェクトのクローン</returns>
		public override object Clone()
		{
			return new FullScaleQualifiedDouble(this);
		}
		#endregion
		//---------------------------------------------------------------------
		#region ToString
		/// <summary>
		/// 文字列変換を行います。
		/// </summary>
		/// <returns>文字列。
		/// 値は、DecimalConverter で文字列に変換されます。 </returns>
		public override string ToString()
		{
			// int.MaxValue digits and resolution 0 take DecimalConverter's unlimited-digit path:
			// up to 15 digits, trailing zeros cut, and exponent form above 8 characters.
			return DecimalConverter.ConvertToString(value, SignificantDigits, Resolution);
		}
		#endregion
		//---------------------------------------------------------------------
	}
}
