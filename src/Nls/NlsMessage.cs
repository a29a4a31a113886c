using System;
using System.Globalization;
using System.Resources;

namespace Agilent.B1500.Nls
{
	/// <summary>
	/// A message text stored in the library's message table (NlsMessage.resx) under a key,
	/// formatted with its arguments.
	/// </summary>
	public class NlsMessage
	{
		private static readonly ResourceManager table = new ResourceManager(typeof(NlsMessage));

		private string key;
		private object[] args;

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="key">The key of the text in the message table</param>
		/// <param name="args">The format arguments of the text</param>
		public NlsMessage(string key, object[] args)
		{
			this.key = key;
			this.args = args;
		}

		/// <summary>
		/// Returns the text for the key in the current UI language, formatted with the arguments.
		/// </summary>
		/// <returns>The message text</returns>
		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, table.GetString(this.key), this.args);
		}
	}
}
