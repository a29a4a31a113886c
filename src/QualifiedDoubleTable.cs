/*
 * Holds a rectangular jagged array of doubles together with one IQualifiedDouble that qualifies
 * every cell, and lets callers grow, shrink or cut rows and columns in place. The constructors
 * reject a null table or qualification and rows of unequal length, then keep the caller's array
 * itself rather than a copy. Depth is read from the first row only, which works because every
 * change rebuilds all rows at one common length. Resize and the RemoveRange methods build a fresh
 * array only when something actually changes, and they return this same instance for chaining.
 */
using System;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 浮動小数点型の数値を２次元で扱うクラスです。
	/// </summary>
	[Serializable]
	public class QualifiedDoubleTable
	{
		private double[][] table;
		private IQualifiedDouble qualification;

		/// <summary>
		/// <para>配列と<see cref="IQualifiedDouble">IQualifiedDouble</see>を用いて初期化を行うコンストラクタです。</para>
		/// <para>初期化した時の2次元配列の最大深度は引数に渡した配列の深度に等しい。</para>
		/// </summary>
		/// <param name="table">初期化する <see cref="Double">Double</see> 型の2次元の値</param>
		/// <param name="qualification"><see cref="QualifiedDoubleTable">QualifiedDoubleTable</see> クラスの各インデックスの値に付与された修飾関係</param>
		/// <remarks>引数の<paramref name="table"/> や <paramref name="qualification"/> を<strong>null</strong>で初期化した場合は<see cref="ArgumentNullException">ArgumentNullException</see>を送出する。</remarks>
		public QualifiedDoubleTable(double[][] table, IQualifiedDouble qualification)
		{
			if(table == null || qualification == null)
				throw new ArgumentNullException();
			// Rows must share one length, because Depth and the resize and remove methods read
			// only the first row's length and apply it to every row.
			AssertNotJaggy(table);
			// The array is stored by reference, and the indexer hands out the live rows. Edits
			// made through either reference change this table.
			this.table = table;
			this.qualification = qualification;
		}

		/// <summary>
		/// <para>配列と<see cref="IQualifiedDouble">IQualifiedDouble</see>を用いて初期化を行うコンストラクタです。</para>
		/// <para>初期化した時の2次元配列の最大深度は引数に渡した配列の深度に等しい。</para>
		/// </summary>
		/// <param name="array">初期化する <see cref="Double">Double</see> 型の1次元の値</param>
		/// <param name="qualification"><see cref="QualifiedDoubleTable">QualifiedDoubleTable</see> クラスの各インデックスの値に付与された修飾関係</param>
		public QualifiedDoubleTable(double[] array, IQualifiedDouble qualification) : this(new double[][] {array}, qualification) {}

		/// <summary>
		/// <see cref="QualifiedDoubleTable">QualifiedDoubleTable</see> が保持する2次元配列の長さを参照する読み取り専用プロパティです。
		/// </summary>
		public int Length{ get{ return table.Length; }}

		/// <summary>
		/// <see cref="QualifiedDoubleTable">QualifiedDoubleTable</see> が保持する2次元配列の深さを参照する読み取り専用プロパティです。
		/// </summary>
		public int Depth{ get{ return GetDepth(); }}

		/// <summary>
		/// <see cref="QualifiedDoubleTable">QualifiedDoubleTable</see> が保持する2次元配列の値に付与されている <see cref="IQualifiedDouble">IQualifiedDouble</see> を参照する読み取り専用プロパティです。
		/// </summary>
		public IQualifiedDouble Qualification{ get{ return qualification; }}

		/// <summary>
		/// 指定されたインデックス位置にある1次元配列を取得する読み取り専用プロパティです。
		/// </summary>
		public double[] this[int index]{ get{ return table[index]; }}

		/// <summary>
		/// <para>配列の長さを指定値に調整するメソッド</para>
		/// <para>配列を拡張したときに1次元配列が持つ double の値は 0 で初期化される</para>
		/// </summary>
		/// <param name="length">再設定する2次元配列の長さ</param>
		/// <param name="depth">再設定する2次元配列の深さ</param>
		/// <returns>再設定後のこのインスタンスの参照</returns>
		public QualifiedDoubleTable Resize(int length, int depth)
		{
			if(length < 0 || depth < 0)
				throw new ArgumentOutOfRangeException();
			return ResizeTable(length, depth);
		}

		/// <summary>
		/// <para>配列の長さを指定値に調整するメソッド</para>
		/// <para>配列を拡張したときに1次元配列が持つ double の値は、引数で渡した値で初期化される</para>
		/// </summary>
		/// <param name="length">再設定する2次元配列の長さ</param>
		/// <param name="depth">再設定する2次元配列の深さ</param>
		/// <param name="value">再設定時、拡張された配列で要素要素を初期化するための値</param>
		/// <returns>再設定後のこのインスタンスの参照</returns>
		public QualifiedDoubleTable Resize(int length, int depth, double value)
		{
			if(length < 0 || depth < 0)
				throw new ArgumentOutOfRangeException();
			return ResizeTable(length, depth, value);
		}

		/// <summary>
		/// 指定した行番号から始まる指定された数の要素を削除するメソッド
		/// </summary>
		/// <param name="index">削除要素の初期のzero-based行番号</param>
		/// <param name="count">削除する要素の数</param>
		/// <returns>再設定後のこのインスタンスの参照</returns>
		/// <remarks><see cref="Resize(System.Int32,System.Int32)"><code>Resize(int, int)</code></see> メソッドと同じ理由により、高い計算コストがかかる。</remarks>
		public QualifiedDoubleTable RemoveRangeLengthwise(int index, int count)
		{
			//range
			if(index < 0 || count < 0)
				throw new ArgumentOutOfRangeException();
			// An index equal to Length is rejected even when count is zero, so an empty table
			// accepts no removal call.
			if(index >= table.Length || index + count > table.Length)
				throw new ArgumentException();

			//imple
			if(count == 0)
				return this;
			
			double[][] temp = new double[table.Length - count][];

			Array.Copy(table, 0, temp, 0, index);
			// Example: with five rows, index 1 and count 2, temp has three slots. Row 0 is copied
			// first, then source rows 3 and 4 fill slots 1 and 2, since temp.Length - index is 2.
			Array.Copy(table, index + count, temp, index, temp.Length - index);
			table = temp;
			return this;
		}

		/// <summary>
		/// 指定した列番号から始まる指定された数の要素を削除するメソッド
		/// </summary>
		/// <param name="index">削除要素の初期のzero-based列番号</param>
		/// <param name="count">削除する要素の数</param>
		/// <returns>再設定後のこのインスタンスの参照</returns>
		/// <remarks><see cref="Resize(System.Int32,System.Int32)"><code>Resize(int, int)</code></see> メソッドと同じ理由により、高い計算コストがかかる。</remarks>
		public QualifiedDoubleTable RemoveRangeDepthwise(int index, int count)
		{
			//range
			if(index < 0 || count < 0)
				throw new ArgumentOutOfRangeException();
			// Depth is the first row's length, so this one column range check covers every row.
			if(index >= GetDepth() || index + count > GetDepth())
				throw new ArgumentException();

			//imple
			if(count == 0)
				return this;

			double[][] temp = new double[table.Length][];
			for(int i=0; i<table.Length; i++)
			{
				// Each row shrinks to the depth minus count. With depth 4, index 1 and count 2,
				// only the old entries 0 and 3 survive.
				double[] temp2 = new double[GetDepth() - count];
				Array.Copy(table[i], 0, temp2, 0, index);
				Array.Copy(table[i], index + count, temp2, index, temp2.Length - index);
				temp[i] = temp2;
			}
			table = temp;
			return this;
		}

		private int GetDepth()
		{
			// An empty table reports depth 0. This holds even after a resize to zero rows with a
			// nonzero depth requested.
			return (table.Length != 0) ? table[0].Length : 0;
		}

		private QualifiedDoubleTable ResizeTable(int length, int depth)
		{
			// Nothing is reallocated when both sizes already match, so the same row arrays stay in
			// place.
			if(table.Length != length || GetDepth() != depth)
			{
				double[][] temp = new double[length][];
				// GetDepth still reads the old table here, because table is replaced only after
				// both loops. Example: a 2 by 3 table resized to 3 by 2 keeps the first two values
				// of rows 0 and 1 and gets a new row 2.
				for(int i = 0; i < table.Length && i < length; ++i)
				{
					temp[i] = new double[depth];
					Array.Copy(table[i], 0, temp[i], 0, (depth > GetDepth()) ? GetDepth() : depth);
				}
				// Added rows hold only the zeros of a new double array.
				for(int i = table.Length; i < length; ++i)
					temp[i] = new double[depth];
				table = temp;
			}
			return this;
		}

		private QualifiedDoubleTable ResizeTable(int length, int depth, double value)
		{
			if(table.Length != length || GetDepth() != depth)
			{
				double[][] temp = new double[length][];
				for(int i = 0; i < table.Length && i < length; ++i)
				{
					double[] temp2 = new double[depth];
					// Cells past the old depth in kept rows, and every cell of added rows, receive
					// value instead of zero.
					int copyLength = (depth > GetDepth()) ? GetDepth() : depth;
					Array.Copy(table[i], 0, temp2, 0, copyLength);
					for(int j = copyLength; j < depth; j++)
						temp2[j] = value;
					temp[i] = temp2;
				}
				for(int i = table.Length; i < length; ++i)
				{
					double[] temp2 = new double[depth];
					for(int j = 0; j < depth; ++j)
						temp2[j] = value;
					temp[i] = temp2;
				}
				table = temp;
			}
			return this;
		}

		private static void AssertNotJaggy(double[][] table)
		{
			// An empty table passes the check, and its depth then counts as 0.
			if(table.Length == 0)
				return;
			int depth = table[0].Length;
			for(int i = 0; i < table.Length; i++)
			{
				if(depth != table[i].Length)
					throw new ArgumentException();
			}
		}
	}
}
