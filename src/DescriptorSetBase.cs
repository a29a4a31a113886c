using System;
using System.Collections;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// IDescriptor要素になる物のためのコレクションの基底クラスです。
	/// </summary>
	[Serializable]
	public abstract class DescriptorSetBase : IDescriptorSet, ICloneable
	{
		//-------------------------------------------------------------------
		/// <summary>
		/// Descriptor要素の配列を宣言
		/// </summary>
		protected ArrayList items;

		/// <summary>
		/// コンストラクター
		/// </summary>
		public DescriptorSetBase()
		{
			items = new ArrayList();
		}

		#region IDescriptorSet members

		/// <summary>
		/// 要素数を取得します。
		/// </summary>
		public int Count
		{
			get
			{
				return items.Count;
			}
		}

		/// <summary>
		/// Descriptor要素のインデックサーを提供します。整数で要素のインデックスを指定します。
		/// </summary>
		[XmlIgnore]
		public IDescriptor this[int index]
		{
			get
			{
				return (IDescriptor)items[index];
			}
		}

		/// <summary>
		/// 指定された要素がコレクション内に格納されているかどうかを判断します。
		/// </summary>
		/// <param name="value">検索する要素</param>
		/// <returns>値がコレクション内の場合は、true。それ以外の場合は false。</returns>
		public bool Contains(IDescriptor value)
		{
			return items.Contains(value);
		}

		/// <summary>
		/// 指定された項目を検索し、この項目を参照する最初の引数のインデックスを返します。
		/// </summary>
		/// <param name="value">探したいIDescriptorの要素</param>
		/// <returns>要素を含んでいるコレクション内で、の先頭から探した位置。</returns>
		public int IndexOf(IDescriptor value)
		{
			return items.IndexOf(value);
		}
		#endregion

		/// <summary>
		/// 指定した要素を末尾に追加します。
		/// </summary>
		/// <param name="item">追加する要素</param>
		protected void Add(IDescriptor item)
		{
			if(item == null)
			{
				throw new ArgumentNullException();
			}
			// Duplicates are found with Equals, which for Descriptor means the same Name, so a
			// second element with an existing name is refused.
			if(items.Contains(item))
			{
				throw new ArgumentException("The descriptor already exists.");
			}

			items.Add(item);
		}

		/// <summary>
		/// 指定した要素を末尾に追加します。
		/// 通常のAddとは異なり、Nameが重複していても追加する。
		/// </summary>
		/// <param name="item">追加する要素</param>
		protected void ForceAdd(IDescriptor item)
		{
			if(item == null)
			{
				throw new ArgumentNullException();
			}

			// No duplicate check is made here, so the set may hold several elements with the same
			// Name.
			items.Add(item);
		}
		/// <summary>
		/// All elements are removed from the IDescriptorCollection.
		/// </summary>
		public void Clear()
		{
			items.Clear();
		}

		/// <summary>
		/// 配列の要素をカンマで繋げた文字列を返します。
		/// </summary>
		/// <returns>結果文字列</returns>
		public override string ToString()
		{
			string ret = string.Empty;

			if(items.Count > 0)
			{
				// Elements are joined with ", " and no trailing separator. An empty set gives an
				// empty string.
				ret = items[0].ToString();
				if(items.Count > 1)
				{
					for(int i=1; i<items.Count; i++)
					{
						ret += ", " + items[i].ToString();		
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns an array from the collection.
		/// </summary>
		/// <returns>
		/// 純粋な配列を返す
		/// </returns>
		public IDescriptor[] ToArray()
		{
			IDescriptor[] array = new IDescriptor[items.Count];
			for(int i=0; i<items.Count; i++)
			{
				array[i] = (IDescriptor)items[i];
			}
			return array;
		}		
		//-------------------------------------------------------------------
	
    #region ICloneable members

    /// <summary>
    /// 現在のコレクションのクローンである新しいオブジェクトを作成します。
    /// </summary>
    public abstract object Clone();

    #endregion
  }
}
