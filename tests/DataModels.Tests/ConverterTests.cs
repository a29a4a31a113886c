/*
 * Exercises the number converters with xUnit facts: rounding to significant digits or to a
 * resolution, SI-prefix printing and parsing, and PhysicalUnit parsing. The expected strings
 * assume the invariant culture that the test module pins before any fact runs.
 */
using System;
using Agilent.B1500.DataModels;
using Xunit;

namespace DataModels.Tests
{
	public class ConverterTests
	{
		// Job 5
		[Fact]
		public void DecimalConverterRoundsAndPrints()
		{
			// 0.0123456 at 3 digits is 0.0123; the overloads taking a double round to that
			// resolution instead, so 1234.5678 at 0.1 becomes 1234.6, printed as 1.2346E+003.
			Assert.Equal(0.0123, DecimalConverter.Round(0.0123456, 3), 15);
			Assert.Equal("1.23456789E+008", DecimalConverter.ConvertToString(123456789, 9));
			Assert.Equal("1.23E+003", DecimalConverter.ConvertToScientificString(1234.5, 3));
			Assert.Equal("1.23", DecimalConverter.ConvertToString(1.23456, 0.01));
			Assert.Equal("1.2346E+003", DecimalConverter.ConvertToScientificString(1234.5678, 0.1));
		}

		[Fact]
		public void DecimalConverterBranches()
		{
			Assert.Throws<ArgumentOutOfRangeException>(() => DecimalConverter.Round(0.0, 0));
			Assert.Throws<ArgumentOutOfRangeException>(() => DecimalConverter.ConvertToString(1.0, 3, -1.0));
			Assert.Throws<ArgumentOutOfRangeException>(() => DecimalConverter.ConvertToScientificString(1.0, 0));
			Assert.Throws<ArgumentOutOfRangeException>(() => DecimalConverter.ConvertToEngineeringString(1.0, 0, 0, 0));

			int exp;
			// The out value is the power of ten of the leading digit: 0 for NaN and 2 for
			// -987.654321; 16 digits leave that value as it is, while 3 digits round it to -988.
			Assert.True(double.IsNaN(DecimalConverter.Round(double.NaN, 3, out exp)));
			Assert.Equal(0, exp);
			Assert.Equal(-987.654321, DecimalConverter.Round(-987.654321, 16, out exp));
			Assert.Equal(2, exp);
			Assert.Equal(-988.0, DecimalConverter.Round(-987.654321, 3), 9);

			DecimalConverter converter = new DecimalConverter(2);
			Assert.Equal(0.0042, converter.Round(0.00416), 15);
			Assert.Equal(-3, converter.Exponent);

			// A resolution of 0 means no rounding; with 5 digits and 0.01 together, the coarser
			// resolution decides and 3.14159 prints as 3.14; zero prints as plain 0 even in
			// scientific form.
			Assert.Equal("12.5", DecimalConverter.ConvertToString(12.5, 0.0));
			Assert.Equal("3.14", DecimalConverter.ConvertToString(3.14159, 5, 0.01));
			Assert.Equal("123456789", DecimalConverter.ConvertToEngineeringString(123456789, 9, 0, 8));
			Assert.Equal("1.5E+003", DecimalConverter.ConvertToScientificString(1500, 0.0));
			Assert.Equal("1.23E+003", DecimalConverter.ConvertToScientificString(1234.5, 5, 10));
			Assert.Equal("0", DecimalConverter.ConvertToScientificString(0.0, 3));
		}

		// Job 6
		[Fact]
		public void DoubleConverterRoundsToResolution()
		{
			Assert.Equal(8.0, DoubleConverter.Round(7.5, 2));
		}

		[Fact]
		public void DoubleConverterBranches()
		{
			// Exact halves go to the even multiple, so 2.5 at resolution 1 gives 2; -0.55 at 0.25
			// is -2.2 steps, which gives -0.5.
			Assert.Equal(2.0, DoubleConverter.Round(2.5, 1));
			Assert.Equal(1.234, DoubleConverter.Round(1.234, 0));
			Assert.True(double.IsInfinity(DoubleConverter.Round(double.PositiveInfinity, 1)));
			Assert.Equal(-0.5, new DoubleConverter(0.25).Round(-0.55));
			Assert.Throws<ArgumentOutOfRangeException>(() => DoubleConverter.Round(1.0, -1));
		}

		// Job 7
		[Fact]
		public void UnitPrefixesBothWays()
		{
			// 1.5e-8 is 15 nano; parsing multiplies by the prefix, 1.5E2k being 150 × 1000, and m
			// and M differ only by case.
			Assert.Equal("15 n", UnitPrefixConverter.ConvertToString(new QualifiedDouble(1.5e-8)));
			Assert.Equal(150000.0, UnitPrefixConverter.ConvertToDouble("1.5E2k"));
			Assert.Equal(0.003, UnitPrefixConverter.ConvertToDouble("3m"));
			Assert.Equal(2000000.0, UnitPrefixConverter.ConvertToDouble("2M"));

			UnitPrefix[] prefixes = UnitPrefix.GetEnumeration();
			Assert.Equal(12, prefixes.Length);
			Assert.Same(UnitPrefix.Atto, prefixes[0]);
			Assert.Same(UnitPrefix.Peta, prefixes[11]);
		}

		[Fact]
		public void UnitPrefixesAtTheEdges()
		{
			// Values outside the prefix table print in scientific form with an empty prefix, so
			// the string still ends in a space.
			Assert.Equal("0 ", UnitPrefixConverter.ConvertToString(new QualifiedDouble(0.0)));
			Assert.Equal("1.5E-020 ", UnitPrefixConverter.ConvertToString(new QualifiedDouble(1.5e-20)));
			Assert.Equal("2E+018 ", UnitPrefixConverter.ConvertToString(new QualifiedDouble(2e18)));
			Assert.Equal("1.23456789E+002 ", UnitPrefixConverter.ConvertToString(new QualifiedDouble(123.456789)));
			Assert.Equal("-12.3 k", UnitPrefixConverter.ConvertToString(new QualifiedDouble(-12345, 3, 0, new ValidityQualifier())));
			Assert.Equal("123.45600 m", UnitPrefixConverter.ConvertToEngineeringString(new QualifiedDouble(0.123456, 8, 0, new ValidityQualifier())));

			// The prefix follows the magnitude and clamps to atto and peta at the ends; an unknown
			// letter such as K finds no prefix, and ConvertToDouble throws for it.
			Assert.Same(UnitPrefix.Micro, UnitPrefixConverter.PickupUnitPrefix(-4.7e-6));
			Assert.Same(UnitPrefix.Atto, UnitPrefixConverter.PickupUnitPrefix(1e-25));
			Assert.Same(UnitPrefix.Peta, UnitPrefixConverter.PickupUnitPrefix(1e20));
			Assert.Same(UnitPrefix.None, UnitPrefixConverter.SearchUnitPrefix("5K"));
			Assert.Equal(1e-15, UnitPrefixConverter.ConvertToDouble(" 1 f "));
			Assert.Equal(250.0, UnitPrefixConverter.ConvertToDouble("250"));
			Assert.Throws<FormatException>(() => UnitPrefixConverter.ConvertToDouble("5K"));
		}

		// Job 8
		[Fact]
		public void PhysicalUnitsParse()
		{
			Assert.Same(PhysicalUnit.Frequency, PhysicalUnit.Parse(" Hz "));
			PhysicalUnit millivolt = PhysicalUnit.Parse("mV");
			Assert.IsType<UserDefinedPhysicalUnit>(millivolt);
			Assert.Equal("mV", millivolt.ToString());
		}

		[Fact]
		public void PhysicalUnitParseIsCaseSensitiveAndKnowsEveryBuiltIn()
		{
			// Parsing is case-sensitive, so v becomes user-defined; each built-in unit parses from
			// its own text back to the same instance.
			Assert.IsType<UserDefinedPhysicalUnit>(PhysicalUnit.Parse("v"));
			Assert.Same(PhysicalUnit.None, PhysicalUnit.Parse("  "));
			foreach (PhysicalUnit unit in PhysicalUnit.GetEnumeration())
				Assert.Same(unit, PhysicalUnit.Parse(unit.ToString()));
		}
	}
}
