using System;
using System.Xml.Serialization;

using Agilent.B1500.Nls;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 倍精度浮動小数点数型の値を記述できるクラスです。
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.DataModels")]
	[Serializable]
	public class QualifiedDouble : QualifiedDoubleBase
	{
		private	double			 value;
		private	int				 significantDigits;
		private	double			 resolution;
		private ValidityQualifierBase validity;

		/// <summary>
		/// This is filled by Round alongside the rounded value, and ToString uses it to format. It
		/// must be refreshed on every change to value, digits or resolution.
		/// </summary>
		private	int				exponent;

		/// <summary>
		/// デフォルトコンストラクタです。
		/// </summary>
		public QualifiedDouble() : this(0.0) { }

		/// <summary>
		/// 引数の値を用いて初期化を行うコンストラクタです。
		/// </summary>
		/// <param name="value"><see cref="QualifiedDouble">QualifiedDouble</see> クラスのインスタンスの倍精度浮動小数点数表現</param>
		public QualifiedDouble(double value) : this(value, int.MaxValue, 0, new ValidityQualifier())
		{
		}

		/// <summary>
		/// 引数の値を用いて初期化を行うコンストラクタです。
		/// </summary>
		/// <param name="value"><see cref="QualifiedDouble">QualifiedDouble</see> クラスのインスタンスの倍精度浮動小数点数表現</param>
		/// <param name="significantDigits">cmdStr出力時の有効桁数</param>
		/// <param name="resolution">loval resolutionの倍精度浮動小数点数表現</param>
		/// <param name="validity"><see cref="QualifiedDouble">QualifiedDouble</see> クラスが表す値に付加された品質</param>
		public QualifiedDouble(double value, int significantDigits, double resolution, ValidityQualifier validity) : this(value, significantDigits, resolution, (ValidityQualifierBase)ValidityQualifier.Intern(validity))
		{
		}

		/// <summary>
		/// 引数の値を用いて初期化を行うコンストラクタです。
		/// </summary>
		/// <param name="value"><see cref="QualifiedDouble">QualifiedDouble</see> クラスのインスタンスの倍精度浮動小数点数表現</param>
		/// <param name="significantDigits">cmdStr出力時の有効桁数</param>
		/// <param name="resolution">loval resolutionの倍精度浮動小数点数表現</param>
		/// <param name="validity"><see cref="QualifiedDouble">QualifiedDouble</see> クラスが表す値に付加された品質</param>
		public QualifiedDouble(double value, int significantDigits, double resolution, ValidValidityQualifier validity) : this(value, significantDigits, resolution, (ValidityQualifierBase)ValidValidityQualifier.Intern(validity))
		{
		}

		/// <summary>
		/// 引数の値を用いて初期化を行うコンストラクタです。
		/// </summary>
		/// <param name="value"><see cref="QualifiedDouble">QualifiedDouble</see> クラスのインスタンスの倍精度浮動小数点数表現</param>
		/// <param name="significantDigits">cmdStr出力時の有効桁数</param>
		/// <param name="resolution">loval resolutionの倍精度浮動小数点数表現</param>
		/// <param name="validity"><see cref="QualifiedDouble">QualifiedDouble</see> クラスが表す値に付加された品質</param>
		public QualifiedDouble(double value, int significantDigits, double resolution, InvalidValidityQualifier validity) : this(value, significantDigits, resolution, (ValidityQualifierBase)InvalidValidityQualifier.Intern(validity))
		{
		}

		/// <summary>
		/// <see cref="IQualifiedDouble"/> インスタンスの値を引数に持つインスタンスを返すメソッドです。
		/// </summary>
		/// <param name="x">値を取得する <See cref="IQualifiedDouble"/> インスタンス</param>
		public QualifiedDouble(IQualifiedDouble x) : this(x.Value, x.SignificantDigits, x.Resolution, new ValidityQualifier(x.Validity.Valid)) { }

		/// <summary>
		/// 引数の値を用いて初期化を行うコンストラクタです。
		/// </summary>
		/// <param name="value"><see cref="QualifiedDouble">QualifiedDouble</see> クラスのインスタンスの倍精度浮動小数点数表現</param>
		/// <param name="significantDigits">cmdStr出力時の有効桁数</param>
		/// <param name="resolution">loval resolutionの倍精度浮動小数点数表現</param>
		/// <param name="validity"><see cref="QualifiedDouble">QualifiedDouble</see> クラスが表す値に付加された品質</param>
		protected QualifiedDouble(double value, int significantDigits, double resolution, ValidityQualifierBase validity)
		{
			// significantDigits must be at least 1 and resolution at least 0. A resolution of 0 is
			// accepted.
			if(significantDigits <= 0 || resolution < 0)
				throw new ArgumentOutOfRangeException();

			// Resolution rounding runs before significant-digit rounding, and both setters below
			// repeat the same order through Round.
			this.value			= Round(value, resolution, significantDigits, out exponent);
			this.significantDigits	= significantDigits;
			this.resolution		= resolution;
			this.validity		= validity;
		}

		/// <summary>
		/// 指定した <see cref="QualifiedDouble">QualifiedDouble</see> クラスのインスタンスを基に、 <see cref="QualifiedDouble">QualifiedDouble</see> クラスの新しいインスタンスを初期化するコピーコンストラクタです。
		/// </summary>
		/// <param name="x">コピー元の <see cref="QualifiedDouble">QualifiedDouble</see> クラスのインスタンス</param>
		protected QualifiedDouble(QualifiedDouble x) : base(x)
		{
			// Copies share the same validity object rather than cloning it.
			value				= x.value;
			significantDigits	= x.significantDigits;
			resolution			= x.resolution;
			validity			= x.validity;

			exponent			= x.exponent;
		}

		/// <summary>
		/// <see cref="QualifiedDouble">QualifiedDouble</see> クラスのインスタンスが表すデータの値を取得又は設定します。
		/// </summary>
		public override double Value
		{
			get{ return value; }
			// Every assignment is rounded with the current resolution and digit count, so the
			// stored value can differ from the one written.
			set{ this.value = Round(value); }	//publicセットアクセサであるので、丸めなければならない。
		}

		/// <summary>
		/// <see cref="QualifiedDouble">QualifiedDouble</see> クラスのインスタンスが持つ<see cref="cmdStr">cmdStr</see>の有効桁長を取得又は設定します。
		/// </summary>
		/// <remarks>値が0以下の時は <see cref="ArgumentOutOfRangeException">ArgumentOutOfRangeException</see> を送出します。</remarks>
		public override int SignificantDigits
		{
			get{ return significantDigits; }
			set
			{
				if(value <= 0)
					throw new ArgumentOutOfRangeException();

				significantDigits	= value;
				// Rounding is applied to the already stored value, so precision removed by an
				// earlier, tighter setting does not come back.
				this.value			= Round(this.value);			//桁長数を変更したので、値も更新する必要がある。
			}
		}

		/// <summary>
		/// <see cref="QualifiedDouble">QualifiedDouble</see> クラスのインスタンスが持つピンポイントresolutionの絶対値を取得又は設定します。
		/// </summary>
		/// <remarks>値が0未満の時は <see cref="ArgumentOutOfRangeException">ArgumentOutOfRangeException</see> を送出します。</remarks>
		public override double Resolution
		{
			get{ return resolution; }
			set
			{
				if(value < 0)
					throw new ArgumentOutOfRangeException();

				resolution	= value;
				// As with SignificantDigits, the stored value is rounded again and exponent is
				// recomputed.
				this.value	= Round(this.value);			//resolutionを変更したので、値も更新する必要がある。
			}
		}

		/// <summary>
		/// <see cref="QualifiedDouble">QualifiedDouble</see> クラスのインスタンスが表す値に付加された品質を取得します。
		/// </summary>
		[XmlIgnore]
		public override IValidityQualifier Validity
		{
			get{ return validity; }
		}

		/// <summary>
		/// The element name records which concrete qualifier type was written, so deserialization
		/// recreates the same type.
		/// </summary>
		[XmlElement("ValidityBase.ValidValidityQualifier", typeof(ValidValidityQualifier))]
		[XmlElement("ValidityBase.InvalidValidityQualifier", typeof(InvalidValidityQualifier))]
		[XmlElement("ValidityBase.ValidityQualifier", typeof(ValidityQualifier))]
		public ValidityQualifierBase ValidityBase
		{
			// Both directions clone, so serialized or deserialized objects never share the
			// qualifier with this instance. A null value passed to the setter throws.
			get{ return (ValidityQualifierBase) validity.Clone(); }
			set{ validity = (ValidityQualifierBase) value.Clone(); }
		}

		/// <summary>
		/// 指定された数値と現在のインスタンスの値を加算した結果の値を持つ <see cref="IQualifiedDouble">IQualifiedDouble</see> を生成するメソッドです。
		/// </summary>
		/// <param name="qd">現在のインスタンスに加算する値</param>
		/// <returns>加算した結果の値を持つ <see cref="IQualifiedDouble">IQualifiedDouble</see> クラスのインスタンス</returns>
		public override IQualifiedDouble Add(IQualifiedDouble qd)
		{
			// The result is not rounded to this instance's resolution or digits. It is valid only
			// when both operands are valid.
			return new FullScaleQualifiedDouble(value + qd.Value, new ValidityQualifier(this.Validity.Valid && qd.Validity.Valid));
		}

		/// <summary>
		/// 指定された数値を現在のインスタンスの値から減算した結果の値を持つ <see cref="IQualifiedDouble">IQualifiedDouble</see> を生成するメソッドです。
		/// </summary>
		/// <param name="qd">現在のインスタンスから減算する値</param>
		/// <returns>減算した結果の値を持つ <see cref="IQualifiedDouble">IQualifiedDouble</see> クラスのインスタンス</returns>
		public override IQualifiedDouble Sub(IQualifiedDouble qd)
		{
			return new FullScaleQualifiedDouble(value - qd.Value, new ValidityQualifier(this.Validity.Valid && qd.Validity.Valid));
		}

		/// <summary>
		/// 指定された数値と現在のインスタンスの値を乗算した結果の値を持つ <see cref="IQualifiedDouble">IQualifiedDouble</see> を生成するメソッドです。
		/// </summary>
		/// <param name="qd">現在のインスタンスに乗算する値</param>
		/// <returns>乗算した結果の値を持つ <see cref="IQualifiedDouble">IQualifiedDouble</see> クラスのインスタンス</returns>
		public override IQualifiedDouble Mul(IQualifiedDouble qd)
		{
			return new FullScaleQualifiedDouble(value * qd.Value, new ValidityQualifier(this.Validity.Valid && qd.Validity.Valid));
		}

		/// <summary>
		/// 指定された数値で現在のインスタンスの値を除算した結果の値を持つ <see cref="IQualifiedDouble">IQualifiedDouble</see> を生成するメソッドです。
		/// </summary>
		/// <param name="qd">現在のインスタンスを割る値</param>
		/// <returns>除算した結果の値を持つ <see cref="IQualifiedDouble">IQualifiedDouble</see> クラスのインスタンス</returns>
		public override IQualifiedDouble Div(IQualifiedDouble qd)
		{
			// Dividing by a zero Value gives Infinity or NaN by IEEE rules; no exception is
			// thrown.
			return new FullScaleQualifiedDouble(value / qd.Value, new ValidityQualifier(this.Validity.Valid && qd.Validity.Valid));
		}

		/// <summary>
		/// 現在のインスタンスと指定された値とが等しいかどうかを判定するメソッドです。
		/// </summary>
		/// <param name="obj">現在のインスタンスとの比較対象となる<see cref="object">object</see>型のインスタンス</param>
		/// <returns>比較した結果等しい場合は<strong>true</strong>、そうでない場合は<strong>false</strong>を返す</returns>
		public override bool Equals(object obj)
		{
			if(obj is IQualifiedDouble)
			{
				IQualifiedDouble qd = (IQualifiedDouble)obj;
				// Only Value is compared; validity, resolution and digits are ignored. A NaN Value
				// never equals anything, including itself.
				return Value == qd.Value;
			}
			else
				return false;
		}

		/// <summary>
		/// このインスタンスのハッシュコードを取得するメソッド
		/// </summary>
		/// <returns>このインスタンスの値からなるハッシュコード</returns>
		public override int GetHashCode()
		{
			// The hash uses Value alone, matching Equals, so instances with equal values but
			// different validity hash alike.
			return Value.GetHashCode();
		}

		/// <summary>
		/// 現在のインスタンスと指定されたオブジェクトを比較し、相対的な値を示す整数を返すメソッドです。
		/// </summary>
		/// <param name="obj">現在のインスタンスと比較するオブジェクト</param>
		/// <returns>比較結果を表す整数</returns>
		/// <remarks>比較対象オブジェクトが<see cref="IQualifiedDouble">IQualifiedDouble</see>インターフェース型でない場合、例外を送出する。</remarks>
		public override int CompareTo(object obj)
		{
			int ret;
			try{
				IQualifiedDouble qd = (IQualifiedDouble)obj;

				// A null argument casts without error and ranks this instance greater (1). A
				// non-IQualifiedDouble is reported as ArgumentException.
				ret = (qd == null) ? 1 : Value.CompareTo(qd.Value);
			}
			catch(InvalidCastException)
			{
				throw new ArgumentException("QualifiedDouble.CompareTo(): not same object.");
			}

			return ret;
		}

		/// <summary>
		/// 現在のインスタンスの複製を生成するメソッドです。
		/// </summary>
		/// <returns>現在のインスタンスの複製</returns>
		public override object Clone()
		{
			return new QualifiedDouble(this);
		}

		/// <summary>
		/// 現在のインスタンスが表す値の文字列表現を返すメソッドです。
		/// </summary>
		/// <returns>現在のインスタンスが表す値の文字列表現</returns>
		public override string ToString()
		{
			return DecimalConverter.ConvertToString(value, significantDigits, resolution, exponent);
		}

		//値の更新を行う度に呼ばれるメソッドであるためメソッド化している。
		private double Round(double value)
		{
			// This overwrites exponent as a side effect, so any caller of it updates the
			// formatting state too.
			return Round(value, resolution, significantDigits, out exponent);
		}

		private static double Round(double value, double resolution, int significantDigits, out int exponent)
		{
			double ret = DoubleConverter.Round(value, resolution);
			ret = DecimalConverter.Round(ret, significantDigits, out exponent);
			return ret;
		}
	}
}
