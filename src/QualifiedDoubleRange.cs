using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 浮動小数点型の数値の範囲を表す抽象基底クラスです。
	/// </summary>
	[Serializable]
	public abstract class QualifiedDoubleRangeBase : IQualifiedDoubleRange
	{
		/// <summary>
		/// 範囲の下限を<see cref="IQualifiedDouble">IQualifiedDouble</see>インターフェース型の値として取得する読み取り専用プロパティです。
		/// </summary>
		[XmlIgnore]
		public abstract IQualifiedDouble MinValue{ get; }

		/// <summary>
		/// 範囲の上限を<see cref="IQualifiedDouble">IQualifiedDouble</see>インターフェース型の値として取得する読み取り専用プロパティです。
		/// </summary>
		[XmlIgnore]
		public abstract IQualifiedDouble MaxValue{ get; }

		/// <summary>
		/// 指定した数値がこのインスタンスの範囲に含まれるかを調べる比較メソッドです。
		/// </summary>
		/// <param name="value">判定する <see cref="IQualifiedDouble">IQualifiedDouble</see>型の値</param>
		/// <returns>
		/// <para>
		/// このインスタンスに指定した値を含む場合は、<strong>true</strong>。
		/// </para>
		/// <para>
		/// そうでない場合は、<strong>false</strong>を返します。
		/// </para>
		/// </returns>
		public abstract bool Contains(IQualifiedDouble value);

		/// <summary>
		/// 指定した数値がこのインスタンスの範囲に含まれるかを調べる比較メソッドです。
		/// </summary>
		/// <param name="value">判定する<see cref="Double">Double</see>型の値</param>
		/// <returns>
		/// <para>
		/// このインスタンスに指定した値を含む場合は、<strong>true</strong>
		/// </para>
		/// <para>
		/// そうでない場合は、<strong>false</strong>を返します。
		/// </para>
		/// </returns>
		public abstract bool Contains(double value);

		/// <summary>
		/// 現在のインスタンスの複製を生成するメソッドです。
		/// </summary>
		/// <returns>現在のインスタンスの複製</returns>
		public abstract object Clone();

		/// <summary>
		/// デフォルトのコンストラクタです。
		/// </summary>
		protected QualifiedDoubleRangeBase()
		{
		}

		/// <summary>
		/// 現在のインスタンスと指定されたオブジェクトとが等しいかどうかを判定するメソッドです。
		/// </summary>
		/// <param name="obj">現在のインスタンスとの比較対象となるオブジェクト</param>
		/// <returns>
		/// <para><paramref name="obj"/>が<see cref="IQualifiedDoubleRange">IQualifiedDoubleRange</see>型である場合、<strong>true</strong>。</para>
		/// <para>指定した引数が<see cref="IQualifiedDoubleRange">IQualifiedDoubleRange</see>型用に用意した比較機能を満たさない場合は、<strong>false</strong>を返す</para>
		/// </returns>
		public abstract override bool Equals(object obj);

		/// <summary>
		/// このインスタンスのハッシュコードを取得するメソッド
		/// </summary>
		/// <returns>このインスタンスの値からなるハッシュコード</returns>
		public abstract override int GetHashCode();
	}
}

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 浮動小数点数型の数値の範囲を表すクラスです。
	/// </summary>
	[XmlRoot(Namespace="Agilent.B1500.DataModels")]
	[Serializable]
	public class QualifiedDoubleRange : QualifiedDoubleRangeBase
	{
		private QualifiedDoubleBase min;
		private QualifiedDoubleBase max;

		/// <summary>
		/// デフォルトのコンストラクタです。
		/// </summary>
		public QualifiedDoubleRange() : this(new FullScaleQualifiedDouble(0f, new ValidityQualifier()), new FullScaleQualifiedDouble(0f, new ValidityQualifier()))
		{
		}

		/// <summary>
		/// 範囲を指定して初期化するコンストラクタです。
		/// </summary>
		/// <param name="min">範囲の下限を <see cref="QualifiedDouble">QualifiedDouble</see> 型の値で指定します</param>
		/// <param name="max">範囲の上限を <see cref="QualifiedDouble">QualifiedDouble</see> 型で指定します</param>
		public QualifiedDoubleRange(QualifiedDouble min, QualifiedDouble max) : this ((QualifiedDoubleBase)min, (QualifiedDoubleBase)max) {}

		/// <summary>
		/// 範囲を指定して初期化するコンストラクタです。
		/// </summary>
		/// <param name="min">範囲の下限を <see cref="FullScaleQualifiedDouble">FullScaleQualifiedDouble</see> 型の値で指定します</param>
		/// <param name="max">範囲の上限を <see cref="FullScaleQualifiedDouble">FullScaleQualifiedDouble</see> 型で指定します</param>
		public QualifiedDoubleRange(FullScaleQualifiedDouble min, FullScaleQualifiedDouble max) : this ((QualifiedDoubleBase)min, (QualifiedDoubleBase)max) {}

		/// <summary>
		/// 範囲を指定して初期化するコンストラクタです。
		/// </summary>
		/// <param name="min">範囲の下限を <see cref="QualifiedDoubleWithAlias">QualifiedDoubleWithAlias</see> 型の値で指定します</param>
		/// <param name="max">範囲の上限を <see cref="QualifiedDoubleWithAlias">QualifiedDoubleWithAlias</see> 型で指定します</param>
		public QualifiedDoubleRange(QualifiedDoubleWithAlias min, QualifiedDoubleWithAlias max) : this ((QualifiedDoubleBase)min, (QualifiedDoubleBase)max) {}

		/// <summary>
		/// 範囲を指定して初期化するコンストラクタです。
		/// </summary>
		/// <param name="min">範囲の下限を <see cref="IntegralQualifiedDouble">IntegralQualifiedDouble</see> 型の値で指定します</param>
		/// <param name="max">範囲の上限を <see cref="IntegralQualifiedDouble">IntegralQualifiedDouble</see> 型で指定します</param>
		public QualifiedDoubleRange(IntegralQualifiedDouble min, IntegralQualifiedDouble max) : this ((QualifiedDoubleBase)min, (QualifiedDoubleBase)max) {}

		/// <summary>
		/// 範囲を指定して初期化するコンストラクタです。
		/// </summary>
		/// <param name="min">範囲の下限を <see cref="IntegralQualifiedDoubleWithAlias">IntegralQualifiedDoubleWithAlias</see> 型の値で指定します</param>
		/// <param name="max">範囲の上限を <see cref="IntegralQualifiedDoubleWithAlias">IntegralQualifiedDoubleWithAlias</see> 型で指定します</param>
		public QualifiedDoubleRange(IntegralQualifiedDoubleWithAlias min, IntegralQualifiedDoubleWithAlias max) : this ((QualifiedDoubleBase)min, (QualifiedDoubleBase)max) {}

		/// <summary>
		/// 引数として渡された <see cref="IQualifiedDoubleRange">IQualifiedDoubleRange</see> と同じ値を持つインスタンスを初期化するコンストラクタです。
		/// </summary>
		/// <param name="x">持つ値の基準となる <see cref="IQualifiedDoubleRange">IQualifiedDoubleRange</see></param>
		public QualifiedDoubleRange(IQualifiedDoubleRange x) : this (new QualifiedDouble(x.MinValue), new QualifiedDouble(x.MaxValue)) {}

		/// <summary>
		/// 指定された <see cref="QualifiedDoubleRange">QualifiedDoubleRange</see> クラスのインスタンスを基に、 <see cref="QualifiedDoubleRange">QualifiedDoubleRange</see> クラスの新しいインスタンスを初期化するコピーコンストラクタです。
		/// </summary>
		/// <param name="x">コピー元の <see cref="QualifiedDoubleRange">QualifiedDoubleRange</see> クラスのインスタンス</param>
		protected QualifiedDoubleRange(QualifiedDoubleRange x) : this (x.min, x.max) {}

		/// <summary>
		/// All public constructors route here, so null checks and cloning always apply.
		/// </summary>
		private QualifiedDoubleRange(QualifiedDoubleBase min, QualifiedDoubleBase max)
		{
			if(min == null || max == null)
				throw new ArgumentNullException();
			
			//コンストラクタの引数で渡された参照先と、メンバ変数の参照先が
			//同一とならないようにcloneで深いコピーを作る。
			this.min = (QualifiedDoubleBase)min.Clone();
			// Both ends are cloned, so later changes to the arguments do not move this range.
			this.max = (QualifiedDoubleBase)max.Clone();
		}

		/// <summary>
		/// 範囲の下限を<see cref="IQualifiedDouble">IQualifiedDouble</see>インターフェースの値として取得する読み取り専用プロパティです。
		/// </summary>
		[XmlIgnore]
		public override IQualifiedDouble MinValue
		{
			// This returns the internal object, not a clone, so a caller can change the bound
			// through it.
			get{ return min; }
		}

		/// <summary>
		/// 範囲の上限を<see cref="IQualifiedDouble">IQualifiedDouble</see>インターフェースの値として取得する読み取り専用プロパティです。
		/// </summary>
		[XmlIgnore]
		public override IQualifiedDouble MaxValue
		{
			get{ return max; }
		}

		/// <summary>
		/// 範囲の下限を <see cref="QualifiedDoubleBase">QualifiedDoubleBase</see> 型の値として取得または設定するプロパティです。
		/// </summary>
		/// <remarks>
		/// <strong>XmlSerializer</strong>で使用するプロパティです。
		/// </remarks>
		[XmlElement("MinValueBase.FullScaleQualifiedDouble", typeof(FullScaleQualifiedDouble))]
		[XmlElement("MinValueBase.QualifiedDouble", typeof(QualifiedDouble))]
		[XmlElement("MinValueBase.IntegralQualifiedDoubleWithAlias", typeof(IntegralQualifiedDoubleWithAlias))]
		[XmlElement("MinValueBase.QualifiedDoubleWithAlias", typeof(QualifiedDoubleWithAlias))]
		[XmlElement("MinValueBase.IntegralQualifiedDouble", typeof(IntegralQualifiedDouble))]
		public QualifiedDoubleBase MinValueBase
		{
			// Both directions clone, unlike MinValue. A null value passed to the setter throws.
			get{ return(QualifiedDoubleBase) min.Clone(); }
			set{ min = (QualifiedDoubleBase) value.Clone(); }
		}

		/// <summary>
		/// 範囲の上限を<see cref="QualifiedDoubleBase">QualifiedDoubleBase</see>型の値として取得または設定するプロパティです。
		/// </summary>
		/// <remarks>
		/// <strong>XmlSerializer</strong>で使用するプロパティです。
		/// </remarks>
		[XmlElement("MaxValueBase.QualifiedDoubleWithAlias", typeof(QualifiedDoubleWithAlias))]
		[XmlElement("MaxValueBase.FullScaleQualifiedDouble", typeof(FullScaleQualifiedDouble))]
		[XmlElement("MaxValueBase.IntegralQualifiedDoubleWithAlias", typeof(IntegralQualifiedDoubleWithAlias))]
		[XmlElement("MaxValueBase.IntegralQualifiedDouble", typeof(IntegralQualifiedDouble))]
		[XmlElement("MaxValueBase.QualifiedDouble", typeof(QualifiedDouble))]
		public QualifiedDoubleBase MaxValueBase
		{
			get{ return(QualifiedDoubleBase) max.Clone(); }
			set{ max = (QualifiedDoubleBase) value.Clone(); }
		}

		/// <summary>
		/// 指定した数値がこのインスタンスの範囲に含まれるかを調べる比較メソッドです。
		/// </summary>
		/// <param name="qd">判定する <see cref="IQualifiedDouble">IQualifiedDouble</see>型の値</param>
		/// <returns>
		/// <para>このインスタンスに指定した値を含む場合は、<strong>true</strong>を返します。</para>
		/// <para>そうでない場合は、<strong>false</strong>を返します。</para>
		/// </returns>
		public override bool Contains(IQualifiedDouble qd)
		{
			// Both bounds are inclusive. min is not checked against max, so with min greater than
			// max nothing is contained. A NaN value is never contained.
			return qd.Value >= min.Value && qd.Value <= max.Value;
		}

		/// <summary>
		/// 指定した数値がこのインスタンスの範囲に含まれるかを調べる比較メソッドです。
		/// </summary>
		/// <param name="value">判定する <see cref="Double">Double</see>型の値</param>
		/// <returns>
		/// <para>このインスタンスに指定した値を含む場合は、<strong>true</strong>を返します。</para>
		/// <para>そうでない場合は、<strong>false</strong>を返します。</para>
		/// </returns>
		public override bool Contains(double value)
		{
			// Example: with bounds 1 and 5, Contains(1) and Contains(5) are true and
			// Contains(5.0001) is false.
			return value >= min.Value && value <= max.Value;
		}

		/// <summary>
		/// 現在のインスタンスの複製を生成するメソッドです。
		/// </summary>
		/// <returns>現在のインスタンスの複製</returns>
		public override object Clone()
		{
			return new QualifiedDoubleRange(this);
		}

		/// <summary>
		/// 現在のインスタンスと指定されたオブジェクトとが等しいかどうかを判定するメソッドです。
		/// </summary>
		/// <param name="obj">現在のインスタンスとの比較対象となるオブジェクト</param>
		/// <returns>
		/// <para><paramref name="obj"/>が<see cref="IQualifiedDoubleRange">IQualifiedDoubleRange</see>型で、上限と下限が等しい場合、<strong>true</strong>。</para>
		/// <para>そうでない場合は、<strong>false</strong>を返す</para>
		/// </returns>
		public override bool Equals(object obj)
		{
			if(obj is IQualifiedDoubleRange)
			{
				IQualifiedDoubleRange x = (IQualifiedDoubleRange)obj;
				// Each bound uses its own Equals, which for the QualifiedDouble family compares
				// Value only.
				return min.Equals(x.MinValue) && max.Equals(x.MaxValue);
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
			// XOR makes swapped bounds hash alike, and a range with min equal to max hashes to 0.
			return min.GetHashCode() ^ max.GetHashCode();
		}
	}
}
