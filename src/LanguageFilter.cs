/*
 * Picks the current UI language's part out of text that may start with a language-tagged block.
 * The constructor or SetText stores the text and parses it at once, while GetProperText only
 * returns the stored result, which stays null if no text was ever given. The language code in the
 * expected start tag is fixed when the instance is created.
 */
using System;
using System.Globalization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// 言語別に記述されたテキストから、現在のUI言語に対応する部分を取り出すクラスです。
	/// </summary>
	public class LanguageFilter
	{
		//---------------------------------------------------------------------
		private string text;
		private string properText;
		private readonly string startMarkCurrent =
			StartMark + "\"" + CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + "\">";

		private static string StartMark = "<languageOption lang=";
		private static string EndMark = "</languageOption>";

		/// <summary>
		/// コンストラクター
		/// </summary>
		public LanguageFilter()
		{
		}

		/// <summary>
		/// 指定されたテキストで初期化します。
		/// </summary>
		/// <param name="text">解析するテキスト</param>
		public LanguageFilter(string text) : this()
		{
			if (text == null)
				throw new ArgumentNullException();
			this.text = text;
			AnalyzeText(text);
		}

		/// <summary>
		/// 解析するテキストを設定します。
		/// </summary>
		/// <param name="text">解析するテキスト</param>
		public void SetText(string text)
		{
			if (text == null)
				throw new ArgumentNullException();
			this.text = text;
			AnalyzeText(text);
		}

		/// <summary>
		/// 現在の言語に対応するテキストを取得します。
		/// </summary>
		/// <returns>現在の言語に対応するテキスト</returns>
		public string GetProperText()
		{
			return properText;
		}

		//---------------------------------------------------------------------
		#region private methods

		/// <summary>
		/// テキストを解析し、現在の言語に対応する部分を取り出す。
		/// </summary>
		/// <param name="text">解析するテキスト</param>
		private void AnalyzeText(string text)
		{
			// Text that does not start with the tag opener after trimming is returned unchanged;
			// only this first block is examined.
			if (text.Trim().StartsWith(StartMark))
			{
				// The trimmed text is both tested and cut, so leading whitespace does not move the
				// cut point.
				if (text.Trim().StartsWith(startMarkCurrent))
				{
					// 現在の言語のブロックの場合は、その中身を取り出す
					string rest = text.Trim().Substring(startMarkCurrent.Length);
					int index = rest.IndexOf(EndMark);
					// Without a closing tag the whole untouched input is returned.
					if (index < 0)
					{
						properText = text;
						return;
					}
					properText = rest.Substring(0, index);
					properText = RemoveFirstNewLineCode(properText);
					properText = RemoveLastNewLineCode(properText);
					return;
				}

				// 他の言語のブロックの場合は、その後ろのテキストを取り出す
				string other = text.Substring(StartMark.Length);
				int endIndex = other.IndexOf(EndMark);
				if (endIndex < 0)
				{
					properText = text;
					return;
				}
				// For another language's block, everything after the first closing tag is kept,
				// with one leading line break removed: a Japanese block followed by "\nHello"
				// yields "Hello" under an English UI.
				properText = other.Substring(endIndex + EndMark.Length);
				properText = RemoveFirstNewLineCode(properText);
				return;
			}

			properText = text;
		}

		/// <summary>
		/// 先頭の改行コードを取り除く。
		/// </summary>
		/// <param name="text">対象の文字列</param>
		/// <returns>変換された文字列</returns>
		private string RemoveFirstNewLineCode(string text)
		{
			// Removes at most one line break; "\r\n" still reaches its own branch because it does
			// not start with "\n".
			if (text.StartsWith("\n"))
				text = text.Remove(0, 1);
			else if (text.StartsWith("\r\n"))
				text = text.Remove(0, 2);
			return text;
		}

		/// <summary>
		/// 末尾の改行コードを取り除く。
		/// </summary>
		/// <param name="text">対象の文字列</param>
		/// <returns>変換された文字列</returns>
		private string RemoveLastNewLineCode(string text)
		{
			// "\r\n" is checked first so both characters go; checking "\n" first would leave a
			// stray "\r".
			if (text.EndsWith("\r\n"))
				text = text.Remove(text.Length - 2, 2);
			else if (text.EndsWith("\n"))
				text = text.Remove(text.Length - 1, 1);
			return text;
		}
		#endregion
		//---------------------------------------------------------------------
	}
}
