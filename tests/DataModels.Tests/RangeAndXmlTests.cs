/*
 * Exercises QualifiedDoubleRange and XML round trips; RoundTrip lets each fact compare a model
 * read back from its own XML with the original.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;
using Xunit;

namespace DataModels.Tests
{
	public class RangeAndXmlTests
	{
		// Job 9
		[Fact]
		public void RangeContainsBothBounds()
		{
			QualifiedDoubleRange range = new QualifiedDoubleRange(new QualifiedDouble(1), new QualifiedDouble(5));
			// Both bounds are inclusive.
			Assert.True(range.Contains(1.0));
			Assert.True(range.Contains(5.0));
			Assert.False(range.Contains(5.0001));
		}

		[Fact]
		public void RangeCopiesItsBoundsAndRejectsNull()
		{
			IntegralQualifiedDouble min = new IntegralQualifiedDouble(1);
			QualifiedDoubleRange range = new QualifiedDoubleRange(min, new IntegralQualifiedDouble(5));
			// The range holds copies of its bounds, so changing min to 3 afterwards leaves 2
			// inside; NaN is never inside.
			min.Value = 3;
			Assert.True(range.Contains(new FullScaleQualifiedDouble(2.0)));
			Assert.False(range.Contains(new FullScaleQualifiedDouble(double.NaN)));
			Assert.Equal(range, new QualifiedDoubleRange(new QualifiedDouble(1), new QualifiedDouble(5)));
			Assert.NotEqual(range, new QualifiedDoubleRange(new QualifiedDouble(1), new QualifiedDouble(6)));
			Assert.Throws<ArgumentNullException>(() => new QualifiedDoubleRange(null, new QualifiedDouble(5)));
		}

		// Job 10
		[Fact]
		public void ModelsReadBackFromXml()
		{
			QualifiedDouble value = new QualifiedDouble(3.14, 3, 0, new InvalidValidityQualifier("clip"));
			QualifiedDouble valueBack = RoundTrip(value);
			Assert.Equal(value, valueBack);
			Assert.Equal("3.14", valueBack.ToString());
			// The concrete qualifier type and its description survive the trip, not only the
			// value.
			Assert.IsType<InvalidValidityQualifier>(valueBack.Validity);
			Assert.Equal("clip", valueBack.Validity.Description);

			QualifiedDoubleRange range = new QualifiedDoubleRange(new QualifiedDouble(1), new QualifiedDouble(5));
			DatumDescriptor datum = new DatumDescriptor("Id", "drain current", PhysicalUnit.Current, range);
			DatumDescriptor datumBack = RoundTrip(datum);
			Assert.Equal(datum, datumBack);
			// The built-in unit comes back as the same static instance.
			Assert.Same(PhysicalUnit.Current, datumBack.Unit);
			Assert.Equal(range, datumBack.Range);
		}

		[Fact]
		public void XmlKeepsTheConcreteTypesOfValuesAndQualifiers()
		{
			QualifiedDoubleRange range = new QualifiedDoubleRange(new IntegralQualifiedDouble(2), new IntegralQualifiedDouble(8));
			QualifiedDoubleRange rangeBack = RoundTrip(range);
			// Bounds keep their concrete type IntegralQualifiedDouble after the trip.
			Assert.IsType<IntegralQualifiedDouble>(rangeBack.MinValue);
			Assert.Equal(8.0, rangeBack.MaxValue.Value);

			FullScaleQualifiedDouble full = RoundTrip(new FullScaleQualifiedDouble(0.125, new ValidValidityQualifier()));
			Assert.Equal(0.125, full.Value);
			Assert.IsType<ValidValidityQualifier>(full.Validity);

			DatumDescriptor custom = RoundTrip(new DatumDescriptor("Gm", PhysicalUnit.Parse("mS")));
			Assert.Equal("mS", custom.UnitString);
		}

		private static T RoundTrip<T>(T model)
		{
			// The serializer is built for the static type T, so the model is written and read as
			// T, and the result is cast back to it.
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, model);
			return (T)serializer.Deserialize(new StringReader(writer.ToString()));
		}
	}
}
