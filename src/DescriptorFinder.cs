/*
 * Finds descriptors in an IDescriptorSet by their Name. Find and IndexOf both throw
 * ArgumentNullException for a null set, then share one front-to-back scan that returns the first
 * index whose Name equals the given string by ordinal comparison, or -1; Find turns -1 into null.
 */
using System;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 配列探索関連メソッドを集めたクラスです。
	/// </summary>
	public class DescriptorFinder
	{
		/// <summary>
		/// 指定されたName文字列を持つデスクリプターに関する最初のインスタンスを検索します。
		/// 見つからなかった場合null(Nothing)を返します。
		/// </summary>
		/// <param name="name">探したいIDescriptor要素のName</param>
		/// <param name="set">探索対象のコレクション</param>
		/// <returns>見つかった要素</returns>
		public static IDescriptor Find(string name, IDescriptorSet set)
		{
			AssertNotNull(set);
			int index = FindIndexOf(name, set);
			return index < 0 ? null : set[index];
		}

		/// <summary>
		/// 指定されたName文字列を持つデスクリプターに関する最初のインスタンスのインデックスを返します。
		/// </summary>
		/// <param name="name">探したいIDescriptor要素のName</param>
		/// <param name="set">探索対象のコレクション</param>
		/// <returns>見つかった要素のインデックス。見つからなかった場合は -1</returns>
		public static int IndexOf(string name, IDescriptorSet set)
		{
			AssertNotNull(set);
			return FindIndexOf(name, set);
		}

		private static int FindIndexOf(string name, IDescriptorSet set)
		{
			// Stops at the first hit, so when a set holds several items with the same Name, as
			// ForceAdd allows, the later ones are never found.
			for(int i=0;i<set.Count;i++)
			{
				if(set[i].Name == name)
				{
					return i;
				}
			}

			return -1;
		}

		private static void AssertNotNull(object[] objs)
		{
			foreach(object obj in objs)
			{
				AssertNotNull(obj);
			}
		}

		private static void AssertNotNull(object obj)
		{
			if(obj == null)
			{
				throw new ArgumentNullException();
			}
		}
	}	
}
