using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// IDescriptorインターフェースの、基本実装クラスです。
	/// </summary>
	[Serializable]
	public abstract class DescriptorBase : IDescriptor, IComparable, ICloneable
	{
		//-------------------------------------------------------------------
		#region IDescriptor members
		/// <summary>
		/// リソース名を取得/設定します。
		/// </summary>
		public abstract string Name {get; set;}

		/// <summary>
		/// 説明文デスクリプションを取得/設定します。。
		/// </summary>
		public abstract string Description {get; set;}

		/// <summary>
		/// Nameのタグを取得/設定します。
		/// </summary>
		public abstract string Tag {get; set;}

		/// <summary>
		/// このオブジェクトのコピーを作成します。
		/// </summary>
		/// <returns>対象のクローンが作成されます。</returns>
		public abstract object Clone();

		/// <summary>
		/// オブジェクト間のサイズを比較します。
		/// </summary>
		/// <param name="obj">このオブジェクトと比較するオブジェクト</param>
		/// <returns>同じ場合0を返します。</returns>
		public abstract int CompareTo(object obj);

		/// <summary>
		/// オブジェクトが、このオブジェクトと同じかどうか比較します。
		/// </summary>
		/// <param name="obj">このオブジェクトと比較するオブジェクト</param>
		/// <returns>同じ場合trueを返します。</returns>
		public abstract override bool Equals(object obj);

		/// <summary>
		/// オブジェクトのハッシュ値を取得します。
		/// </summary>
		/// <returns>ハッシュコード</returns>
		public abstract override int GetHashCode();

		#endregion
		//-------------------------------------------------------------------
	}

	/// <summary>
	/// DescriptorBaseの実装クラス
	/// </summary>
	[Serializable]
	[XmlRoot("Descriptor",Namespace="Agilent.B1500.DataModels")]
	public class Descriptor : DescriptorBase
	{
		//-------------------------------------------------------------------
		private string name;
		private string description;
		private string tag;
		#region Constructor etc

		/// <summary>
		/// コンストラクター
		/// </summary>
		public Descriptor() : this(string.Empty)
		{
		}

		/// <summary>
		/// コンストラクター
		/// </summary>
		/// <param name="name">Name文字列</param>
		public Descriptor(string name) : this(name, string.Empty)
		{
		}

		/// <summary>
		/// コンストラクター
		/// </summary>
		/// <param name="name">Name文字列</param>
		/// <param name="description">説明</param>
		public Descriptor(string name, string description) : this(name, description, null)
		{
		}

		/// <summary>
		/// コンストラクター
		/// </summary>
		/// <param name="name">Name文字列</param>
		/// <param name="description">説明</param>
		/// <param name="tag">tag文字列</param>
		public Descriptor(string name, string description, string tag)
		{
			// Every field is kept non-null, so Equals, GetHashCode and CompareTo can call name
			// methods without null checks.
			this.name = (name == null)? string.Empty : name;
			this.description = (description == null)? string.Empty : description;
			this.tag =	(tag == null)? string.Empty : tag;
		}

		/// <summary>
		/// コピーコンストラクター
		/// </summary>
		/// <param name="x">コピー元オブジェクト</param>
		protected Descriptor(Descriptor x) : this(x.name, x.description, x.tag)
		{
		}
		#endregion

		#region IDescriptor members

		/// <summary>
		/// Name文字列の取得/設定を行います。
		/// </summary>
		public override string Name
		{
			get
			{
				return name;
			}

			set
			{
				name = (value == null)? string.Empty : value;
			}
		}

		/// <summary>
		/// 説明の取得/設定を行います。
		/// </summary>
		public override string Description
		{
			get
			{
				return description;
			}

			set
			{
				description = (value == null)? string.Empty : value;
			}
		}

		/// <summary>
		/// Tag文字列の取得/設定を行います。
		/// </summary>
		public override string Tag
		{
			get
			{
				return tag;
			}

			set
			{
				tag = (value == null)? string.Empty : value;
			}
		}

		#endregion

		#region methods of Object
		/// <summary>
		/// オブジェクトを比較します。
		/// IDescriptorの場合はNameプロパティのEquals()メソッドに処理を渡します。
		/// そうでない場合はfalseを返します。
		/// </summary>
		/// <param name="obj">比較オブジェクト</param>
		/// <returns>同一の場合はtrueを返します。</returns>
		public override bool Equals(object obj)
		{
			// Identity is the Name alone; description and tag are ignored, so two descriptors with
			// the same name but different descriptions are equal.
			if(obj is IDescriptor)
			{
				IDescriptor desc = (IDescriptor)obj;
				return name.Equals(desc.Name);
			}
			return false;
		}

		/// <summary>
		/// オブジェクトのHashCodeを返します。
		/// 内部で使用しているNameのオブジェクトのGetHashCodeメソッドを呼び出し、
		/// その結果を返します。
		/// </summary>
		/// <returns>HashCode</returns>
		public override int GetHashCode()
		{
			// Hashing only the name keeps this consistent with Equals.
			return name.GetHashCode();
		}
		#endregion

		//=================================================================

		#region methods of DescriptorBase

		/// <summary>
		/// 比較を行います。IDescriptorを引き数に取ります。
		/// Nameプロパティを文字列に変換しCompareToで比較します。
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>x.CompareTo(y)
		/// 説明 
		/// 負の数 x が y より小さい。 
		/// ゼロ x が y と等しい。
		/// 正の数 x が y より大きい。
		/// </returns>
		public override int CompareTo(object obj)
		{
			try
			{
				IDescriptor desc = (IDescriptor)obj;
				// A null argument ranks after this instance (returns 1). The comparison is
				// ordinal-insensitive culture comparison through string.CompareTo on the name.
				return desc == null ? 1 : name.CompareTo(desc.Name);
			}
			catch(InvalidCastException)
			{
				// A non-descriptor argument is reported as ArgumentException, as IComparable
				// callers expect, not as a cast failure.
				throw new ArgumentException("Descriptor.CompareTo(): not same object.");
			}
		}

		/// <summary>
		/// このオブジェクトのコピーを作成します。
		/// </summary>
		/// <returns>対象のクローンが作成されます。</returns>
		public override object Clone ()
		{
			// The copy constructor copies the strings, so the clone shares them. Strings are
			// immutable, so this makes no difference.
			return new Descriptor(this);
		}

		#endregion

		/// <summary>
		/// 文字列を返します。
		/// </summary>
		/// <returns>Name文字列</returns>
		public override string ToString()
		{
			return name;
		}		
		//-------------------------------------------------------------------
	}
}
