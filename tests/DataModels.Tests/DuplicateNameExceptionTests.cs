/*
 * Checks that DuplicateNameException names the duplicate in its message and keeps Name across
 * serialization.
 */
using System.Runtime.Serialization;
using Agilent.B1500.DataModels;
using Xunit;

namespace DataModels.Tests
{
	public class DuplicateNameExceptionTests
	{
		[Fact]
		public void MessageNamesTheDuplicateAndNameSurvivesSerialization()
		{
			DuplicateNameException e = new DuplicateNameException("Vd");
			Assert.Contains("Vd", e.Message);

#pragma warning disable SYSLIB0050, SYSLIB0051
			// GetObjectData fills the info that the serialization constructor then reads back,
			// with no formatter involved.
			SerializationInfo info = new SerializationInfo(typeof(DuplicateNameException), new FormatterConverter());
			e.GetObjectData(info, new StreamingContext());
			DuplicateNameException back = new DuplicateNameException(info, new StreamingContext());
#pragma warning restore SYSLIB0050, SYSLIB0051
			Assert.Equal("Vd", back.Name);
		}
	}
}
