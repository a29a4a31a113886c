using System;
using System.Runtime.Serialization;

namespace Agilent.B1500.Nls
{
	/// <summary>
	/// Base of the exceptions whose message text is taken from the message table
	/// (<see cref="NlsMessage"/>) under a key, by default the exception's full type name.
	/// </summary>
	[Serializable]
	public abstract class NlsException : Exception
	{
		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		protected NlsException()
		{
		}

		/// <summary>
		/// Initializes a new instance from serialized data.
		/// </summary>
		/// <param name="info">The serialized data</param>
		/// <param name="context">The context of the stream</param>
		protected NlsException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Gets the message text of this exception.
		/// </summary>
		public override string Message
		{
			get
			{
				return this.CreateNlsMessage(this.GetType().FullName).ToString();
			}
		}

		/// <summary>
		/// Qualifies a serialization key by this exception's type, so that it cannot clash with a key of the base class.
		/// </summary>
		/// <param name="name">The name of the field</param>
		/// <returns>The qualified key</returns>
		protected string Qualify(string name)
		{
			return this.GetType().FullName + "." + name;
		}

		/// <summary>
		/// Creates the message of this exception for the specified key.
		/// </summary>
		/// <param name="key">The key in the message table</param>
		/// <returns>The message</returns>
		protected abstract NlsMessage CreateNlsMessage(string key);
	}
}
