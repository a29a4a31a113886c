using System.Runtime.Serialization;
using NlsMessage = Agilent.B1500.Nls.NlsMessage;
using NlsException = Agilent.B1500.Nls.NlsException;


namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// This exception indicates that a name which already exists
	/// was added in the DataModels namespace.
	/// </summary>
	[System.Serializable]
	public class DuplicateNameException : NlsException
	{
		private string name;

		/// <summary>
		/// コンストラクター
		/// </summary>
		/// <param name="name">Name文字列</param>
		public DuplicateNameException(string name)
		{
			// A null name becomes empty so that the message argument and serialization always get
			// a string.
			this.name = (name == null)? string.Empty : name;
		}

		/// <summary>
		/// シリアライズのコンストラクター
		/// </summary>
		/// <param name="info">情報</param>
		/// <param name="context">文脈</param>
		public DuplicateNameException(SerializationInfo info,
									  StreamingContext context)
			: base(info, context)
		{
			// The key is qualified with the same prefix used in GetObjectData; the two must stay
			// matched for deserialization.
			name = info.GetString(Qualify("name"));
		}

        //=====================================================================
        /// <summary>
        /// 名前文字列の取得関数
        /// </summary>
		public string Name
		{
			get
			{
				return name;
			}
        }
		//---------------------------------------------------------------------
        /// <summary>
        /// シリアライズを行います。
        /// </summary>
        /// <param name="info">情報</param>
        /// <param name="context">文脈</param>
		public override void GetObjectData(
			SerializationInfo info,
			StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue(Qualify("name"), name);
		}

		protected override NlsMessage
			CreateNlsMessage(string key)
		{
			// The name is the only format argument, so the message text for the key can show the
			// duplicate name.
			return new NlsMessage(
				key,
				new object[] { name }
				);
		}
		//=====================================================================
	}
}
