using System;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// String processor before StringThcript is generated.Since
	/// a string like text in a ScriptPool is not recognized by StringThcript,
	/// The processing which returns previous is performed.
	/// </summary>
	public abstract class StringScriptPreprocessor : IScriptPreprocessor {

		/// <summary>
		/// Escape (AsLiteral) it performs to a text.
		/// </summary>
		/// <param name="value">A string to escape</param>
		/// <returns>An escaped string</returns>
		public abstract string EscapeAsLiteral(string value);

		/// <summary>
		/// Escape (AsNonLiteral) it performs to a text.
		/// </summary>
		/// <param name="value">A string to escape</param>
		/// <returns>An escaped string</returns>
		public abstract string EscapeAsNonLiteral(string value);
		
		/// <summary>
		/// Unescape (AsNonLiteral) it performs to a text.
		/// The text should be escaped.
		/// </summary>
		/// <param name="value">A string to unescape</param>
		/// <returns>An unescaped string</returns>
		public abstract string UnescapeAsNonLiteral(string value);

		/// <summary>
		/// Unescape (AsLiteral) it performs to a text.
		/// The text should be escaped.
		/// </summary>
		/// <param name="value">A string to unescape</param>
		/// <returns>An unescaped string</returns>
		public abstract string UnescapeAsLiteral(string value);

	}

}
