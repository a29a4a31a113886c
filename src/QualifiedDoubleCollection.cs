using System;
using System.Collections;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// <see cref="IQualifiedDouble">IQualifiedDouble</see>を要素とするコレクションの抽象基底クラスです。
	/// </summary>
	[Serializable]
	public abstract class QualifiedDoubleCollectionBase : IQualifiedDoubleCollection
	{
		/// <summary>
		/// 要素としてデータをフラットなコレクションで保持するメンバ変数
		/// </summary>
		protected ArrayList items;

		/// <summary>
		/// 現在のインスタンスの複製を生成するメソッドです。
		/// </summary>
		/// <returns>現在のインスタンスの複製</returns>
		public abstract object Clone();

		/// <summary>
		/// デフォルトのコンストラクタです。
		/// </summary>
		protected QualifiedDoubleCollectionBase()
		{
			// A default-constructed collection starts empty, not null, so Count is 0.
			items = new ArrayList();
		}

		/// <summary>
		/// 指定された配列を初期状態として持つインスタンスを初期化するコンストラクタです。
		/// </summary>
		/// <param name="array">初期状態で設定する<see cref="IQualifiedDouble">IQualifiedDouble</see>の要素を持つ配列</param>
		protected QualifiedDoubleCollectionBase(IQualifiedDouble[] array)
		{
			// Both the array and each element are checked before anything is stored, so a null
			// anywhere leaves no partial collection.
			if(array == null)
				throw new ArgumentNullException();
			foreach(IQualifiedDouble qd in array)
				if(qd == null)
					throw new ArgumentNullException();
			// The array itself is copied, but the elements are shared with the caller. Changing an
			// element through the caller's reference changes it here too.
			items = new ArrayList(array);
		}

		/// <summary>
		/// コレクションに格納されているデータの数を取得する読み取り専用プロパティです。
		/// </summary>
		/// <see cref="ArrayList.Count"/>
		public int Count
		{
			get { return items.Count; }
		}

		/// <summary>
		/// 外部リソースのために保持されているストレージのサイズを取得または設定するプロパティです。
		/// </summary>
		/// <see cref="ArrayList.Capacity"/>
		public int Capacity
		{
			get { return items.Capacity; }
			// Setting Capacity below Count throws from ArrayList.
			set { items.Capacity = value; }
		}

		/// <summary>
		/// コレクション中の指定されたインデックス位置にある <see cref="IQualifiedDouble">IQualifiedDouble</see> 型オブジェクトを取得する読み取り専用プロパティです。
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public IQualifiedDouble this[int index]
		{
			// An out-of-range index throws ArgumentOutOfRangeException from ArrayList.
			get { return (IQualifiedDouble) items[index]; }
		}

		/// <summary>
		/// コレクションアクセスが同期されている(スレッドセーフである)かどうかを示す値を取得する読み取り専用プロパティです。
		/// </summary>
		/// <see cref="ArrayList.IsSynchronized"/>
		public bool IsSynchronized
		{
			get { return items.IsSynchronized; }
		}

		/// <summary>
		/// コレクションへのアクセスを同期するために使用できるオブジェクトを取得する読み取り専用プロパティです。
		/// </summary>
		/// <see cref="ArrayList.SyncRoot"/>
		public object SyncRoot
		{
			get { return items.SyncRoot; }
		}

		/// <summary>
		/// 指定されたオブジェクトを検索し、<see cref="QualifiedDoubleCollectionBase">QualifiedDoubleCollectionBase</see> 型オブジェクト全体で最初に出現するインデックスを返します。
		/// </summary>
		/// <param name="item"><see cref="QualifiedDoubleCollectionBase">QualifiedDoubleCollectionBase</see> クラスの領域内で検索する値</param>
		/// <returns><see cref="QualifiedDoubleCollectionBase">QualifiedDoubleCollectionBase</see> クラスの領域が指定された <paramref>item</paramref> に最初に出現するインデックス (見つからなかった場合は -1)</returns>
		/// <see cref="ArrayList.IndexOf(object)"/>
		public int IndexOf(IQualifiedDouble item)
		{
			// The search uses each element's Equals. With QualifiedDouble that means the first
			// element with an equal Value, not necessarily the same object.
			return items.IndexOf(item);
		}

		/// <summary>
		/// 指定されたオブジェクトを検索し、<see cref="QualifiedDoubleCollectionBase">QualifiedDoubleCollectionBase</see> 型オブジェクト内の指定されたインデックスの位置から最後の要素までで最初に出現するインデックスを返します。
		/// </summary>
		/// <param name="item"><see cref="QualifiedDoubleCollectionBase">QualifiedDoubleCollectionBase</see> クラスの領域内で検索する値</param>
		/// <param name="startIndex">検索を開始するインデックス</param>
		/// <returns>部分領域 (領域開始インデックスから最終インデックスまで) で、 <paramref>item</paramref> が最初に出現するインデックス (見つからなかった場合は -1)</returns>
		public int IndexOf(IQualifiedDouble item, int startIndex)
		{
			return items.IndexOf(item, startIndex);
		}

		/// <summary>
		/// 指定されたオブジェクトを検索し、<see cref="QualifiedDoubleCollectionBase">QualifiedDoubleCollectionBase</see> 型オブジェクト内の指定されたインデックスの位置から指定された要素数の位置までで最初に出現するインデックスを返します。
		/// </summary>
		/// <param name="item"><see cref="QualifiedDoubleCollectionBase">QualifiedDoubleCollectionBase</see> クラスの領域内で検索する値</param>
		/// <param name="startIndex">検索を開始するインデックス</param>
		/// <param name="count">検索する要素の数</param>
		/// <returns>部分領域 (領域開始インデックスから最終インデックスまで) で、 <paramref>item</paramref> が最初に出現するインデックス (見つからなかった場合は -1)</returns>
		public int IndexOf(IQualifiedDouble item, int startIndex, int count)
		{
			return items.IndexOf(item, startIndex, count);
		}

		/// <summary>
		/// 指定された <see cref="System.Object"/> を <see cref="QualifiedDoubleCollectionBase"/> クラスの領域の末尾に追加するメソッドです。
		/// </summary>
		/// <param name="item">領域の末尾に追加する <see cref="System.Object"/> 型オブジェクト</param>
		protected void Add(IQualifiedDouble item)
		{
			// There is no null check here, unlike the array constructor, so null elements can
			// enter through Add.
			items.Add(item);
		}

		/// <summary>
		/// <see cref="QualifiedDoubleCollectionBase"/> クラスの領域から全ての要素を削除するメソッドです。
		/// </summary>
		public void Clear()
		{
			items.Clear();
		}

		/// <summary>
		/// <see cref="QualifiedDoubleCollectionBase"/> クラスの領域をはじめから指定したインデックスの位置までを配列へコピーするメソッドです。
		/// </summary>
		/// <param name="array">コレクションからコピーされた要素のコピー先となる一次元配列</param>
		/// <param name="index">
		/// <para>
		/// この <see cref="QualifiedDoubleCollectionBase"/> クラスの領域から要素のコピーを開始するインデックス。
		/// </para>
		/// <para>
		/// <strong>参考</strong> (<see cref="IndexOf(IQualifiedDouble)">IndexOf(IQualifiedDouble)</see> で取得した値も利用する事も出来る)
		/// </para>
		/// </param>
		public void CopyTo(Array array, int index)
		{
			// Elements are copied by reference into the target array.
			items.CopyTo(array, index);
		}

		/// <summary>
		/// <see cref="QualifiedDoubleCollectionBase"/> クラスの領域の指定したインデックスから指定した要素数のコレクション要素をコピーするメソッドです。
		/// </summary>
		/// <param name="index">
		/// <para>
		/// コピーを開始するこの <see cref="QualifiedDoubleCollectionBase"/> クラスの領域内のインデックス。
		/// </para>
		/// <para>
		/// <strong>参考</strong> (<see cref="IndexOf(IQualifiedDouble)">IndexOf(IQualifiedDouble)</see> で取得した値も利用する事も出来る)
		/// </para>
		/// </param>
		/// <param name="array">コピー先となる一次元配列</param>
		/// <param name="arrayIndex">コピーの開始位置となるコピー先配列のインデックス</param>
		/// <param name="count">コピーする要素の数</param>
		public void CopyTo(int index, Array array, int arrayIndex, int count)
		{
			items.CopyTo(index, array, arrayIndex, count);
		}

		/// <summary>
		/// このインスタンスの要素を反復処理する <see cref="IEnumerator">System.Collections.IEnumerator</see> を返すメソッドです。
		/// </summary>
		/// <returns>このインスタンスの要素を反復処理するために使用できる <see cref="IEnumerator">System.Collections.IEnumerator</see></returns>
		/// <see cref="ArrayList.GetEnumerator()"/>
		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// <see cref="IQualifiedDouble">IQualifiedDouble</see>を要素とするコレクションクラスです。
	/// </summary>
	[Serializable]
	public class QualifiedDoubleCollection : QualifiedDoubleCollectionBase
	{
		/// <summary>
		/// デフォルトのコンストラクタです。
		/// </summary>
		public QualifiedDoubleCollection() : base(){}

		/// <summary>
		/// 指定された配列を初期状態として持つインスタンスを初期化するコンストラクタです。
		/// </summary>
		/// <param name="array">初期状態で設定する<see cref="IQualifiedDouble">IQualifiedDouble</see>の要素を持つ配列</param>
		public QualifiedDoubleCollection(IQualifiedDouble[] array) : base(array){}

		/// <summary>
		/// 指定された <see cref="QualifiedDoubleCollection">QualifiedDoubleCollection</see> クラスのインスタンスを基に、 <see cref="QualifiedDoubleCollection">QualifiedDoubleCollection</see> クラスの新しいインスタンスを初期化するコピーコンストラクタです。
		/// </summary>
		/// <param name="x">コピー元の <see cref="QualifiedDoubleCollection">QualifiedDoubleCollection</see> クラスのインスタンス</param>
		protected QualifiedDoubleCollection(QualifiedDoubleCollection x)
		{
			// This is a shallow copy: the new list holds the same element objects as x.
			items = new ArrayList();
			for(int i = 0; i < x.Count; i++)
				items.Add(x.items[i]);
		}

		/// <summary>
		/// 指定された数値を <see cref="QualifiedDoubleCollection">QualifiedDoubleCollection</see> クラスのインスタンスの末尾に追加するメソッドです。
		/// </summary>
		/// <param name="item">領域の末尾に追加する数値</param>
		public void Add(IQualifiedDouble item)
		{
			base.Add(item);
		}

		/// <summary>
		/// 現在のインスタンスの複製を生成するメソッドです。
		/// </summary>
		/// <returns>現在のインスタンスの複製</returns>
		public override object Clone()
		{
			return new QualifiedDoubleCollection(this);
		}
	}
}
