namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 何も変換を行わないスクリプトプリプロセッサーです。
	/// </summary>
	public class NullScriptPreProcessor : IScriptPreprocessor
	{
		/// <summary>
		/// コンストラクター
		/// </summary>
		public NullScriptPreProcessor()
		{
		}

		/// <summary>
		/// 値をそのまま返します。
		/// </summary>
		public string EscapeAsLiteral(string value)
		{
			return value;
		}

		/// <summary>
		/// 値をそのまま返します。
		/// </summary>
		public string EscapeAsNonLiteral(string value)
		{
			return value;
		}

		/// <summary>
		/// null を返します。
		/// </summary>
		public string UnescapeAsNonLiteral(string value)
		{
			// This returns null, not the input; callers have to handle a null result.
			return null;
		}

		/// <summary>
		/// 値をそのまま返します。
		/// </summary>
		public string UnescapeAsLiteral(string value)
		{
			return value;
		}
	}
}
