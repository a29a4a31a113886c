/*
 * Holds an integer-valued double together with a shared validity qualifier. The main constructor
 * and the Value setter round the value to a step of 1 through DoubleConverter, and the copy
 * constructor takes over a value that is already rounded. The other constructors only convert the
 * value or pick a qualifier, which they intern with the matching type's Intern before passing it
 * on. Arithmetic yields FullScaleQualifiedDouble results, and equality, hashing and ordering look
 * at the value alone.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 整数値と正確性修飾子を含むクラスです。
	/// 値は分解能 1 の整数倍に丸められます。
	/// </summary>
	/// <seealso cref="QualifiedDoubleBase">
	/// このオブジェクトが拡張する class </seealso>
	/// <seealso cref="IQualifiedDouble">
	/// このクラスはそれを実装します </seealso>
	[Serializable]
	[XmlRoot("IntegralQualifiedDouble",Namespace="Agilent.B1500.DataModels")]
	public class IntegralQualifiedDouble : QualifiedDoubleBase
	{
		//---------------------------------------------------------------------
		private double value;
		/// <summary>
		/// Normally the interned instance chosen by a constructor; after an XML read through
		/// ValidityBase it is a private clone instead.
		/// </summary>
		private ValidityQualifierBase validity;
		//---------------------------------------------------------------------
		/// <summary>
		/// 値0(正確性を持つ):値と正確性による新しいIntegral QualifiedValueを初期化する。
		/// </summary>
		public IntegralQualifiedDouble()
			: this(0)
		{

		}

		/// <summary>
		/// 値で新しいintegralqualifieddoubleを初期化する。
		/// （正確性で）
		/// </summary>
		public IntegralQualifiedDouble(int value)
			: this((double)value)
		{
		}

		/// <summary>
		/// 値と正確性で、新しいintegralqualifieddoubleを初期化する。
		/// </summary>
		public IntegralQualifiedDouble(int value, ValidityQualifier validity)
			: this((double)value, validity)
		{
		}

		/// <summary>
		/// 値と正確性で、新しいintegralqualifieddoubleを初期化する。
		/// </summary>
		public IntegralQualifiedDouble(int value,
									   ValidValidityQualifier validity)
			: this((double)value, validity)
		{
		}

		/// <summary>
		/// 値と正確性で、新しいintegralqualifieddoubleを初期化する。
		/// </summary>
		public IntegralQualifiedDouble(int value,
									   InvalidValidityQualifier validity)
			: this((double)value, validity)
		{
		}

		/// <summary>
		/// 値で新しいintegralqualifieddoubleを初期化する。
		/// </summary>
		public IntegralQualifiedDouble(double value)
			: this(value, new ValidityQualifier())
		{
		}

		/// <summary>
		/// 値と正確性で、新しいintegralqualifieddoubleを初期化する。
		/// </summary>
		public IntegralQualifiedDouble(double value, ValidityQualifier validity)
			: this(value, (ValidityQualifierBase)ValidityQualifier.Intern(validity))
		{
		}

		/// <summary>
		/// 値と正確性で、新しいintegralqualifieddoubleを初期化する。
		/// </summary>
		public IntegralQualifiedDouble(double value,
									   ValidValidityQualifier validity)
			: this(value,
				   (ValidityQualifierBase)ValidValidityQualifier.Intern(validity))
		{
		}

		/// <summary>
		/// 値と正確性で、新しいintegralqualifieddoubleを初期化する。
		/// </summary>
		public IntegralQualifiedDouble(double value,
									   InvalidValidityQualifier validity)
			: this(value,
				   (ValidityQualifierBase)InvalidValidityQualifier.Intern(validity))
		{
		}
		//---------------------------------------------------------------------
		protected IntegralQualifiedDouble(double value,
										  ValidityQualifierBase validity)
		{
			// Step 1 rounding uses IEEERemainder, so exact halves go to the even integer: 2.5
			// becomes 2 and 3.5 becomes 4; infinity and NaN pass through unchanged.
			this.value = DoubleConverter.Round(value, 1);
			this.validity = validity;
		}

		/// <summary>
		/// Copies the rounded value and the same qualifier reference, so a clone shares its
		/// qualifier with the source.
		/// </summary>
		protected IntegralQualifiedDouble(IntegralQualifiedDouble x)
			: base(x)
		{
			this.value = x.value;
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
				// Rounded the same way as in the constructor, so setting 4.6 reads back as 5.
				this.value = DoubleConverter.Round(value, 1);
			}

			get
			{
				return this.value;
			}
		}

		[XmlIgnore]
		public override int SignificantDigits
		{
			// Writes are ignored; digits are always reported as int.MaxValue and resolution as
			// 1.0, the step the value is rounded to.
			set
			{
			}

			get
			{
				return int.MaxValue;
			}
		}

		[XmlIgnore]
		public override double Resolution
		{
			set
			{
			}

			get
			{
				return 1.0;
			}
		}

		[XmlIgnore]
		public override IValidityQualifier Validity
		{
			get
			{
				return this.validity;
			}
		}
		/// <summary>
		/// Validity is excluded from XML, so the qualifier is written and read through this
		/// property, with the element name chosen by its runtime type. Both accessors clone, so a
		/// deserialized object holds its own copy rather than the interned instance.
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
		/// 警告：有効桁数と分解能は両方とも失われます。
		/// </summary>
		/// <param name="qd">加える対象</param>
		/// <returns>加算結果</returns>
		public override IQualifiedDouble
			Add(IQualifiedDouble qd)
		{
			// The sum is not rounded to an integer, since the result is a
			// FullScaleQualifiedDouble; it counts as valid only when both operands are valid.
			return new FullScaleQualifiedDouble(
				this.value + qd.Value,
				new ValidityQualifier(
				this.Validity.Valid && qd.Validity.Valid));
		}

		/// <summary>
		/// このインスタンスに IQualifiedDouble　qd　を減算します。
		/// 警告：有効桁数と分解能は両方とも失われます。
		/// </summary>
		/// <param name="qd">引く対象</param>
		/// <returns>減算結果</returns>
		public override IQualifiedDouble
			Sub(IQualifiedDouble qd)
		{
			return new FullScaleQualifiedDouble(
				this.value - qd.Value,
				new ValidityQualifier(
				this.Validity.Valid && qd.Validity.Valid));
		}

		/// <summary>
		/// このインスタンスに IQualifiedDouble  qd を乗算します。
		/// 警告：有効桁数と分解能は両方とも失われます。
		/// </summary>
		/// <param name="qd">かける対象</param>
		/// <returns>乗算結果</returns>
		public override IQualifiedDouble
			Mul(IQualifiedDouble qd)
		{
			return new FullScaleQualifiedDouble(
				this.value * qd.Value,
				new ValidityQualifier(
				this.Validity.Valid && qd.Validity.Valid));
		}

		/// <summary>
		/// このインスタンスを 指定された IQualifiedDouble qd で除算します。
		/// 警告：有効桁数と分解能は両方とも失われます。
		/// </summary>
		/// <param name="qd">割る対象</param>
		/// <returns>除算結果</returns>
		public override IQualifiedDouble
			Div(IQualifiedDouble qd)
		{
			// A zero divisor follows double rules and gives infinity or NaN rather than an
			// exception.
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
		/// 引き数は IQualifiedDouble でなければいけません。
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>同一の場合はtrueを返します。</returns>
		public override bool Equals(object obj)
		{
			if (obj is IQualifiedDouble)
			{
				IQualifiedDouble iqd = (IQualifiedDouble)obj;
				// Only values are compared: validity is ignored, any IQualifiedDouble type with
				// the same value is equal, and NaN is never equal to itself here. GetHashCode also
				// uses only the value, which keeps it consistent with this rule.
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
			// A non-IQualifiedDouble argument turns into ArgumentException, and a null argument
			// returns 1, so null sorts below this instance; double.CompareTo puts NaN below every
			// number.
			try
			{
				iqd = (IQualifiedDouble)obj;
			}
			catch (InvalidCastException)
			{
				throw new ArgumentException("IntegralQualifiedDouble.CompareTo(): not same object.");
			}
			return (iqd == null) ? 1 : this.Value.CompareTo(iqd.Value);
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
			return new IntegralQualifiedDouble(this);
		}
		#endregion
		//---------------------------------------------------------------------
		#region ToString
		/// <summary>
		/// 文字列変換を行います。
		/// </summary>
		/// <returns>文字列。
		/// 値は、小数点以下0桁の文字列に変換されます。
		/// </returns>
		public override string ToString()
		{
			// No format provider is passed, so the current culture supplies the sign; the value is
			// already whole, so f0 only drops the fraction digits.
			return this.value.ToString("f0");
		}
		#endregion
		//---------------------------------------------------------------------
	}
}
