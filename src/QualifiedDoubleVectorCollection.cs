using System;
using System.Collections;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// <see cref="IQualifiedDouble">IQualifiedDouble</see>を要素とするベクトルを要素とするコレクションの抽象基底クラスです。
	/// </summary>
	/// <remarks>
	/// ベクトルを要素とするコレクションなので、2次元ベクトルとして扱うこともできる。
	/// </remarks>
	[Serializable]
	public abstract class QualifiedDoubleVectorCollectionBase : IQualifiedDoubleVectorCollection
	{
		/// <summary>
		/// 要素として配列を保持していることを示すインスタンス変数
		/// </summary>
		protected ArrayList vectors;

		/// <summary>
		/// 1配列あたりの最大データ数を保持する値
		/// </summary>
		protected readonly int dimension;

		/// <summary>
		/// 現在のインスタンスの複製を生成するメソッドです。
		/// </summary>
		/// <returns>現在のインスタンスの複製</returns>
		public abstract object Clone();

		/// <summary>
		/// 指定された次元数を持つインンスタンスを初期化するコンストラクタです。
		/// </summary>
		/// <param name="dimension">このインスタンスが持つベクトル配列の最大データ数</param>
		protected QualifiedDoubleVectorCollectionBase(int dimension)
		{
			// Dimension is fixed at construction, because the field is readonly, and every vector
			// added must match it.
			if(dimension <= 0)
				throw new ArgumentException();
			this.dimension = dimension;
			vectors = new ArrayList();
		}

		/// <summary>
		/// 指定された２次元配列を初期状態として持つインスタンスを初期化するコンストラクタです。
		/// </summary>
		/// <param name="vectors">初期状態で設定する<see cref="IQualifiedDouble">IQualifiedDouble</see>の要素を持つ配列</param>
		protected QualifiedDoubleVectorCollectionBase(IQualifiedDouble[][] vectors)
		{
			if(vectors == null)
				throw new ArgumentNullException();
			// At least one non-empty vector is required, because the dimension is taken from the
			// first one.
			if(vectors.Length == 0 || vectors[0].Length == 0)
				throw new ArgumentException();

			// Vectors are collected into a temporary list and assigned only after all pass, so a
			// throw leaves this.vectors unset.
			ArrayList temp = new ArrayList();		//this.vectors
			dimension = vectors[0].Length;			//各ベクトル配列の最大長
			foreach(IQualifiedDouble[] vector in vectors)
			{
				if(vector == null)
					throw new ArgumentNullException();
				foreach(IQualifiedDouble qd in vector)
					if(qd == null)
						throw new ArgumentNullException();
				if(dimension != vector.Length)
				{
					dimension = 0;
					throw new ArgumentException("not same dimension");
				}
				// Each vector array is copied, but the elements inside are shared with the caller.
				IQualifiedDouble[] tempArray = new IQualifiedDouble[vector.Length];
				vector.CopyTo(tempArray, 0);
				temp.Add(tempArray);
			}

			//成功したとき
			this.vectors = temp;
		}

		/// <summary>
		/// <para>このインスタンスが持つベクトル配列<para/>
		/// <para>の最大長を使用可能として取得する読み取り専用プロパティです。</para>
		/// </summary>
		/// <see cref="dimension"/>
		public int Dimension
		{
			get{ return dimension; }
		}

		/// <summary>
		/// インスタンスが保持するデータの数を取得する読み取り専用プロパティです。
		/// </summary>
		/// <see cref="QualifiedDoubleVectorCollectionBase"/>
		public int Count
		{
			get{ return vectors.Count; }
		}

		/// <summary>
		/// 外部リソースのために保持されているストレージのサイズを取得または設定するプロパティです。
		/// </summary>
		/// <see cref="ArrayList.Capacity"/>
		public int Capacity
		{
			get { return vectors.Capacity; }
			set { vectors.Capacity = value; }
		}

		/// <summary>
		/// 指定されたインデックス位置にあるベクトル配列を取得する読み取り専用プロパティです。
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public IQualifiedDouble[] this[int index]
		{
			// This returns the stored array itself, so writing into it changes the collection.
			get{ return (IQualifiedDouble[])vectors[index]; }
		}

		/// <summary>
		/// コレクションアクセスが同期されている(スレッドセーフである)かどうかを示す値を取得する読み取り専用プロパティです。
		/// </summary>
		/// <see cref="ArrayList.IsSynchronized"/>
		public bool IsSynchronized
		{
			get{ return vectors.IsSynchronized; }
		}

		/// <summary>
		/// コレクションへのアクセスを同期するために使用できるオブジェクトを取得する読み取り専用プロパティです。
		/// </summary>
		/// <see cref="ArrayList.SyncRoot"/>
		public object SyncRoot
		{
			get{ return vectors.SyncRoot; }
		}

		/// <summary>
		/// 現在のインスタンスに指定されたベクトル配列が含まれるかを判定するメソッドです。
		/// </summary>
		/// <param name="array">検索対象の配列と<see cref="Double.NaN">Double.NaN</see>と等しい要素を持つ配列</param>
		/// <returns>
		/// <para>
		/// 検索する配列と実際の配列の要素が同じで、なおかつNaNならば無視して、完全一致する最初の要素が存在するときはそのインデックス値、
		/// </para>
		/// <para>
		/// 存在しないときは-1で返します。
		/// </para>
		/// <para>
		/// [1,2,3,4]という配列の中に、[NaN,2,NaN,4]を検索した場合は1を返します。
		/// </para>
		/// </returns>
		public int IndexOf(IQualifiedDouble[] array)
		{
			return IndexOf(array, 0);
		}

		/// <summary>
		/// 現在のインスタンスに指定されたベクトル配列が含まれるかを判定するメソッドです。
		/// </summary>
		/// <param name="array">検索対象の配列と<see cref="Double.NaN">Double.NaN</see>と等しい値を持つ配列</param>
		/// <param name="startIndex">検索を開始する位置</param>
		/// <returns>
		/// <para>
		/// 検索する配列と実際の配列の要素が同じで、なおかつNaNならば無視して、完全一致する最初の要素が存在するときはそのインデックス値、
		/// </para>
		/// <para>
		/// 存在しないときは-1で返します。
		/// </para>
		/// <para>
		/// [1,2,3,4]という配列の中に、[NaN,2,NaN,4]を検索した場合は1を返します。
		/// </para>
		/// </returns>
		public int IndexOf(IQualifiedDouble[] array, int startIndex)
		{
			// The count runs to the end of the list. A startIndex greater than Count gives a
			// negative count, and no vector is examined.
			return IndexOf(array, startIndex, vectors.Count - startIndex);
		}

		/// <summary>
		/// 現在のインスタンスに指定されたベクトル配列が含まれるかを判定するメソッドです。
		/// </summary>
		/// <param name="array">検索対象の配列と<see cref="Double.NaN">Double.NaN</see>と等しい値を持つ配列</param>
		/// <param name="startIndex">検索を開始する位置</param>
		/// <param name="count">検索するコレクションの数</param>
		/// <returns>
		/// <para>
		/// 検索する配列と実際の配列の要素が同じで、なおかつNaNならば無視して、完全一致する最初の要素が存在するときはそのインデックス値、
		/// </para>
		/// <para>
		/// 存在しないときは-1で返します。
		/// </para>
		/// <para>
		/// [1,2,3,4]という配列の中に、[NaN,2,NaN,4]を検索した場合は1を返します。
		/// </para>
		/// </returns>
		public int IndexOf(IQualifiedDouble[] array, int startIndex, int count)
		{
			//int一致判定の際に、NaNを除くアルゴリズムにしたがい、
			//arrayの最初のNaNが無い要素を探すコードだが、NaN以外の要素が存在しなかったり、
			//特定の場合を考慮していない。以下の処理はそれを回避する。
			int i=0;
			// temp ends up holding the first non-null entry of array. If every entry is null, it
			// stays null.
			IQualifiedDouble temp = null;
			for(;i < array.Length; i++)
			{
				if(array[i] != null)
				{
					//検査対象に値を代入し、最初のNaNでない要素を走査
					temp = array[i];
					break;
				}
			}

			//int一致判定
			for(int j = startIndex; j < startIndex + count; j++)
			{
				//検査対象vectors[j]を複製
				IQualifiedDoubleCollection tempCollection = new QualifiedDoubleCollection((IQualifiedDouble[]) vectors[j]);

				//NaNでないarrayの要素をtempCollectionのなかで検索
				int searchIndex = tempCollection.IndexOf(temp);

				//NaNでないarrayの要素がtempCollectionのなかに発見できたら
				if(searchIndex >= 0)
				{
					//arrayのnullでない要素を、同じ位置のtempCollectionの要素と最後まで比較
					int k = i;
					for(; k < array.Length && k < tempCollection.Count; k++)
					{
						if(array[k] != null && !array[k].Equals(tempCollection[k]))
							break;
					}
					if(k == array.Length)
						return j;
				}
			}
			return -1;
		}

		/// <summary>
		/// 指定されたベクトル配列を当インスタンスの保持している配列リストの最後に挿入するメソッドです。
		/// </summary>
		/// <param name="vector">挿入する配列</param>
		/// <exception cref="ArgumentException"><paramref name="vector">vector</paramref>の長さが<see cref="dimension">dimension</see>とが<c>一致しない</c>ときに送出する。</exception>
		protected void Add(IQualifiedDouble[] vector)
		{
			// A null vector throws NullReferenceException here, and elements are not checked for
			// null.
			if(dimension != vector.Length)
				throw new ArgumentException("not same dimension");

			// The array is copied so later changes to the caller's array do not affect the stored
			// vector.
			IQualifiedDouble[] temp = new IQualifiedDouble[vector.Length];
			vector.CopyTo(temp, 0);
			vectors.Add(temp);
		}

		/// <summary>
		/// 指定されたベクトル配列を当インスタンスの保持している配列リストの最後に挿入するメソッドです。
		/// </summary>
		/// <param name="vector">挿入する配列</param>
		/// <exception cref="ArgumentException"><paramref name="vector">vector</paramref>の長さが<see cref="dimension">dimension</see>とが<c>一致しない</c>ときに送出する。</exception>
		protected void Add(IQualifiedDoubleCollection vector)
		{
			if(dimension != vector.Count)
				throw new ArgumentException("not same dimension");

			IQualifiedDouble[] temp = new IQualifiedDouble[vector.Count];
			vector.CopyTo(temp, 0);
			vectors.Add(temp);
		}

		/// <summary>
		/// 指定された２次元配列を<see cref="vectors">vectors</see>の末尾に挿入するメソッドです。
		/// </summary>
		/// <param name="vectors">挿入する２次元配列</param>
		/// <exception cref="ArgumentException"><paramref name="vectors">vectors</paramref>の長さが<see cref="dimension">dimension</see>とが<c>一致しない</c>ときに送出する。</exception>
		protected void AddRange(IQualifiedDouble[][] vectors)
		{
			//全ての要素を走査して長さをチェック
			foreach(IQualifiedDouble[] vector in vectors)
				if(dimension != vector.Length)
					throw new ArgumentException("not same dimension");

			// All lengths are checked in the loop above before anything is added, so a mismatch
			// adds none of the vectors.
			foreach(IQualifiedDouble[] vector in vectors)
			{
				IQualifiedDouble[] temp = new IQualifiedDouble[vector.Length];
				vector.CopyTo(temp, 0);
				this.vectors.Add(temp);
			}
		}

		/// <summary>
		/// 指定された２次元配列を<see cref="vectors">vectors</see>の末尾に挿入するメソッドです。
		/// </summary>
		/// <param name="vectors">挿入する２次元配列</param>
		/// <exception cref="ArgumentException"><paramref name="vectors">vectors</paramref>の要素の長さが<see cref="dimension">dimension</see>と<c>一致しない</c>ときに送出する。</exception>
		protected void AddRange(IQualifiedDoubleCollection[] vectors)
		{
			//全ての要素を走査して長さをチェック
			foreach(IQualifiedDoubleCollection vector in vectors)
				if(dimension != vector.Count)
					throw new ArgumentException("not same dimension");

			// As above, validation finishes before insertion, so a failure leaves the collection
			// unchanged.
			foreach(IQualifiedDoubleCollection vector in vectors)
			{
				IQualifiedDouble[] temp = new IQualifiedDouble[vector.Count];
				vector.CopyTo(temp, 0);
				this.vectors.Add(temp);
			}
		}

		/// <summary>
		/// <see cref="QualifiedDoubleVectorCollectionBase"/> クラスの領域から全ての要素を削除するメソッドです。
		/// </summary>
		public void Clear()
		{
			vectors.Clear();
		}

		/// <summary>
		/// <see cref="QualifiedDoubleVectorCollectionBase"/> クラスの領域をはじめから指定したインデックスの位置までを配列へコピーするメソッドです。
		/// </summary>
		/// <param name="array">コレクションからコピーされた要素のコピー先となる一次元配列</param>
		/// <param name="index">
		/// <para>
		/// この <see cref="QualifiedDoubleVectorCollectionBase"/> クラスの領域から要素のコピーを開始するインデックス。
		/// </para>
		/// <para>
		/// <strong>参考</strong> (<see cref="IndexOf(IQualifiedDouble[])">IndexOf(IQualifiedDouble[])</see> で取得した値も利用する事も出来る)
		/// </para>
		/// </param>
		public void CopyTo(Array array, int index)
		{
			vectors.CopyTo(array, index);
		}

		/// <summary>
		/// <see cref="QualifiedDoubleVectorCollectionBase"/> クラスの領域の指定したインデックスから指定した要素数のコレクション要素をコピーするメソッドです。
		/// </summary>
		/// <param name="index">
		/// <para>
		/// コピーを開始するこの <see cref="QualifiedDoubleVectorCollectionBase"/> クラスの領域内のインデックス。
		/// </para>
		/// <para>
		/// <strong>参考</strong> (<see cref="IndexOf(IQualifiedDouble[])">IndexOf(IQualifiedDouble[])</see> で取得した値も利用する事も出来る)
		/// </para>
		/// </param>
		/// <param name="array">コピー先となる一次元配列</param>
		/// <param name="arrayIndex">コピーの開始位置となるコピー先配列のインデックス</param>
		/// <param name="count">コピーする要素の数</param>
		public void CopyTo(int index, Array array, int arrayIndex, int count)
		{
			vectors.CopyTo(index, array, arrayIndex, count);
		}

		/// <summary>
		/// 保持している配列の数だけ反復処理するインタフェースで返すメソッドです。
		/// </summary>
		/// <returns>コレクションを反復処理するインターフェース</returns>
		public IEnumerator GetEnumerator()
		{
			return vectors.GetEnumerator();
		}
	}
}

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 要素数が同じ <see cref="QualifiedDouble">QualifiedDouble</see> 型の一次元配列をリストとして保持し、
	/// アクセスを提供するクラスです。
	/// <para>このクラスは 1 行 n 列の行列(ベクトル)の集合を 2 次元で保持している。</para>
	/// <para>過大な LIST を作成した場合の <see cref="ArgumentOutOfRangeException"/> 例外をチェックしていない。</para>
	/// </summary>
	[Serializable]
	public class QualifiedDoubleVectorCollection : QualifiedDoubleVectorCollectionBase
	{
		/// <summary>
		/// 指定された次元数を持つインンスタンスを初期化するコンストラクタです。
		/// </summary>
		/// <param name="dimension">このインスタンスが持つベクトル配列の最大データ数</param>
		/// <remarks>基本クラスのメソッドをそのまま使用しているのでメンバの定義にそのまま使用。</remarks>
		public QualifiedDoubleVectorCollection(int dimension) : base(dimension) {}

		/// <summary>
		/// 指定された２次元配列を初期状態として持つインスタンスを初期化するコンストラクタです。
		/// </summary>
		/// <param name="vectors">初期状態で設定する<see cref="IQualifiedDouble">IQualifiedDouble</see>の要素を持つ配列</param>
		/// <remarks>基本クラスのメソッドをそのまま使用しているのでメンバの定義にそのまま使用。</remarks>
		public QualifiedDoubleVectorCollection(IQualifiedDouble[][] vectors) : base(vectors) {}
		
		/// <summary>
		/// 指定された <see cref="QualifiedDoubleVectorCollection">QualifiedDoubleVectorCollection</see> クラスのインスタンスを基に、 <see cref="QualifiedDoubleVectorCollection">QualifiedDoubleVectorCollection</see> クラスの新しいインスタンスを初期化するコピーコンストラクタです。
		/// </summary>
		/// <param name="x">コピー元の <see cref="QualifiedDoubleVectorCollection">QualifiedDoubleVectorCollection</see> クラスのインスタンス</param>
		/// <remarks>要素を複製するので、データ数に比例した計算コストがかかる。</remarks>
		protected QualifiedDoubleVectorCollection(QualifiedDoubleVectorCollection x) : base(x.dimension)
		{
			// Unlike Add, this clones each element, so the copy shares no element objects with x.
			for(int i = 0; i < x.Count; i++)
			{
				IQualifiedDouble[] temp = new IQualifiedDouble[x.dimension];
				for(int j = 0; j < x.dimension; j++)
					temp[j] = (IQualifiedDouble)x[i][j].Clone();

				//Collecitonsに挿入(整合性確認済み)
				this.vectors.Add(temp);
			}
		}

		/// <summary>
		/// 指定されたベクトル配列を<see cref="vectors">vectors</see>の中に挿入するメソッドです。
		/// </summary>
		/// <param name="vector">挿入するベクトル配列</param>
		public void Add(IQualifiedDouble[] vector)
		{
			base.Add(vector);
		}

		/// <summary>
		/// 指定されたベクトル配列を<see cref="vectors">vectors</see>の中に挿入するメソッドです。
		/// </summary>
		/// <param name="vector">複製して挿入するベクトル配列</param>
		public void Add(IQualifiedDoubleCollection vector)
		{
			base.Add(vector);
		}

		/// <summary>
		/// 指定された複数の2次元配列を<see cref="vectors">vectors</see>の中に挿入するメソッドです。
		/// </summary>
		/// <param name="vectors">挿入する複数の2次元配列</param>
		public void AddRange(IQualifiedDouble[][] vectors)
		{
			base.AddRange(vectors);
		}

		/// <summary>
		/// 指定された複数の2次元配列を<see cref="vectors">vectors</see>に複写に挿入するメソッドです。
		/// </summary>
		/// <param name="vectors">挿入する複数の2次元配列</param>
		public void AddRange(IQualifiedDoubleCollection[] vectors)
		{
			base.AddRange(vectors);
		}

		/// <summary>
		/// 現在のインスタンスの複製を生成するメソッドです。
		/// </summary>
		/// <returns>現在のインスタンスの複製</returns>
		public override object Clone()
		{
			// The clone is deep down to the elements, with cost proportional to Count times
			// Dimension.
			return new QualifiedDoubleVectorCollection(this);
		}
	}
}
