using System;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// String processor before StringThcript is generated.Since
	/// a string like text in a ScriptPool is not recognized by StringThcript,
	/// The processing which returns previous is performed.
	/// </summary>
	public class StringScriptPreprocessorBackSlash : StringScriptPreprocessor {

		/// <summary>
		/// Constructor; A new instance of String Processor is generated.
		/// </summary>
		public StringScriptPreprocessorBackSlash() {;}

		/// <summary>
		/// Escape (AsLiteral) it performs to a text.
		/// </summary>
		/// <param name="value">A string to escape</param>
		/// <returns>An escaped string</returns>
		public override string EscapeAsLiteral(string value) {
			return this.Escape(value);
		}

		/// <summary>
		/// Escape (AsNonLiteral) it performs to a text.
		/// </summary>
		/// <param name="value">A string to escape</param>
		/// <returns>An escaped string</returns>
		public override string EscapeAsNonLiteral(string value) {
			// The "=" prefix marks the text as non-literal; UnescapeAsNonLiteral strips it again
			// after trimming.
			return "=" + value;
		}
		
		/// <summary>
		/// Unescape (AsNonLiteral) it performs to a text.
		/// The text should be escaped.
		/// </summary>
		/// <param name="value">A string to unescape</param>
		/// <returns>An unescaped string</returns>
		public override string UnescapeAsNonLiteral(string value) {
			string temp = value.Trim();
			// Text that does not start with "=" after trimming is not a non-literal, and null is
			// returned to signal that.
			if (temp.StartsWith("=")) temp = temp.Remove(0, 1);
			else temp = null;

			return temp;
		}

		/// <summary>
		/// Unescape (AsLiteral) it performs to a text.
		/// The text should be escaped.
		/// </summary>
		/// <param name="value">A string to unescape</param>
		/// <returns>An unescaped string</returns>
		public override string UnescapeAsLiteral(string value) {
			string temp = value.Trim();
			// Text starting with "=" is a non-literal, so the literal reading gives null;
			// otherwise the untrimmed value is unescaped.
			if (temp.StartsWith("=")) temp = null;
			else temp = this.Unescape(value);

			return temp;
		}

		/// <summary>
		/// Performs processing before processing.
		/// </summary>
		/// <param name="text">Text before processing</param>
		/// <returns>Text after performing processing to degree</returns>
		private string Escape(string text) {
			
			int index = text.IndexOf("=");
			// One more backslash is added when the text before the first "=" is only backslashes,
			// including none, so "=a" becomes "\=a" and "\=a" becomes "\\=a". This keeps a literal
			// from being read as a non-literal.
			if (index >= 0 && this.IsBackSlashOnly(text.Substring(0, index))) {
				text = "\\" + text;
			}

			return text;
		}

		/// <summary>
		/// Performs return of the processing performed previously.
		/// </summary>
		/// <param name="text">Text after performing processing to degree</param>
		/// <returns>Text before processing</returns>
		private string Unescape(string text) {
			
			int index = text.IndexOf("=");
			// index > 0 requires at least one backslash before "=", so text that starts with "="
			// is left alone; one backslash is removed, which reverses Escape.
			if (index > 0 && this.IsBackSlashOnly(text.Substring(0, index))) {
				text = text.Remove(0, 1);
			}

			return text;
		}

		/// <summary>
		/// Whether a text consists only of reverse slashes is judged.
		/// </summary>
		/// <param name="text">Judgment object text</param>
		/// <returns>Whether a text consists only of reverse slashes</returns>
		private bool IsBackSlashOnly(string text) {
			for (int i = 0; i < text.Length; i++) {
				if (text.Substring(i, 1) != "\\") return false;
			}

			return true;
		}

	}

}
