using System;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// StringThcriptは、ScriptPoolにおける文字列のような調整を認識しないから、
	/// Pairting on StringThcriptが成された前に前処理を行う
	/// </summary>
	public class StringScriptPreprocessorWQuotation : StringScriptPreprocessor {

		/// <summary>
		/// StringThcriptは、ScriptPoolにおける文字列のような調整を認識しないから、
		/// Pairting on StringThcriptが成された前に前処理を行う
		/// </summary>
		public StringScriptPreprocessorWQuotation() {;}

		/// <summary>
		/// Perform escape to a text.
		/// </summary>
		/// <param name="value">A string to escape</param>
		/// <returns>An Escaped string</returns>
		public override string EscapeAsLiteral(string value) {
			return this.Escape(value);
		}

		public override string EscapeAsNonLiteral(string value) {
			return "=" + value;
		}

		/// <summary>
		/// Perform Unescape on a text.
		/// Text should have Escaped.
		/// </summary>
		/// <param name="value">A string to unescape</param>
		/// <returns>An unescaped string</returns>
		public override string UnescapeAsNonLiteral(string value) {
			string temp = value.Trim();
			if (temp.StartsWith("=")) temp = temp.Remove(0, 1);
			else temp = null;

			return temp;
		}

		/// <summary>
		/// Perform Unescape on a text.
		/// Text should have Escaped.
		/// </summary>
		/// <param name="value">A string to unescape</param>
		/// <returns>An unescaped string</returns>
		public override string UnescapeAsLiteral(string value) {
			string temp = value.Trim();
			if (temp.StartsWith("=")) temp = null;
			else temp = this.Unescape(value);

			return temp;
		}

		/// <summary>
		/// Perform escape to a text.
		/// </summary>
		/// <param name="text">A string to escape</param>
		/// <returns>An escaped string</returns>
		private string Escape(string text) {
			
			// Unlike the backslash variant, the result is trimmed even when no quoting is needed.
			string temp = text.Trim();
			if (temp.StartsWith("=")) {
				// A literal starting with "=" is wrapped in double quotes, so "=a" becomes
				// "\"=a\"", and it is no longer read as a non-literal.
				temp = "\"" + temp + "\"";
			}

			return temp;
		}

		/// <summary>
		/// Perform Unescape on a text.
		/// Text should have Escaped.
		/// </summary>
		/// <param name="text">A string to unescape</param>
		/// <returns>An unescaped string</returns>
		private string Unescape(string text) {
			
			text = text.Trim();
			int firstQuoteIndex = text.IndexOf("\"");
			int lastQuoteIndex = text.LastIndexOf("\"");
			int equalSignIndex = text.IndexOf("=");

			// Quotes are removed only when the text starts with a quote, "=" is the second
			// character and the last quote ends the text, which matches the form Escape produces.
			if (firstQuoteIndex == 0 && lastQuoteIndex == (text.Length - 1) && equalSignIndex == 1) {
				text = text.Remove(0, 1);
				text = text.Remove((text.Length - 1), 1);
			}

			return text;
		}

	}

}
