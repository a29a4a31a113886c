using System;
using System.Collections;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// Descriptor要素になる物のためのコレクションクラスです。
	/// </summary>
	[Serializable]
	public class DescriptorSet : DescriptorSetBase
	{
		//-------------------------------------------------------------------
		/// <summary>
		/// コンストラクター
		/// </summary>
		public DescriptorSet() : base()
		{
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="x">コピー元のDescriptorSetクラス</param>
		protected DescriptorSet(DescriptorSet x)
		{
			// The list is rebuilt with the same element references. Elements are shared, not
			// copied, so changing an element through the clone also changes it in the original.
			this.items = new ArrayList();
			for(int i=0; i<x.Count; i++)
			{
				this.items.Add(x[i]);
			}
		}

		/// <summary>
		/// 指定した要素を末尾に追加します。
		/// </summary>
		/// <param name="item">追加する要素</param>
		public new void Add(IDescriptor item)
		{
			base.Add( item );
		}

		/// <summary>
		/// 指定した要素を末尾に追加します。
		/// 通常のAddとは異なり、Nameが重複していても追加する。
		/// </summary>
		/// <param name="item">追加する要素</param>
		public new void ForceAdd(IDescriptor item)
		{
			base.ForceAdd( item );
		}

		/// <summary>
		/// shallow copy of this object is done.
		/// </summary>
		/// <returns>Array</returns>
		public override object Clone()
		{
			return new DescriptorSet(this);
		}
		//-------------------------------------------------------------------
	}
}
