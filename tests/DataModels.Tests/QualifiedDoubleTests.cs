/*
 * Exercises QualifiedDouble and its variants with xUnit facts: rounding in constructors and
 * setters, equality by value, arithmetic that carries validity, alias cloning and qualifier
 * interning. Intern and IsInterned are static, so the interning facts use descriptions of their
 * own to avoid qualifiers interned elsewhere.
 */
using System;
using Agilent.B1500.DataModels;
using Xunit;

namespace DataModels.Tests
{
	public class QualifiedDoubleTests
	{
		// Job 1
		[Fact]
		public void RoundsToDigitsAndResolutionAndPrints()
		{
			Assert.Equal("3.14", new QualifiedDouble(3.14159, 3, 0, new ValidityQualifier()).ToString());
			// With an unlimited digit count, the resolution 0.01 alone rounds 12345.678 to
			// 12345.68.
			Assert.Equal("12345.68", new QualifiedDouble(12345.678, int.MaxValue, 0.01, new ValidityQualifier()).ToString());
			Assert.Throws<ArgumentOutOfRangeException>(() => new QualifiedDouble(3.14, 0, 0, new ValidityQualifier()));
			Assert.Throws<ArgumentOutOfRangeException>(() => new QualifiedDouble(3.14, 3, -0.1, new ValidityQualifier()));
		}

		[Fact]
		public void SettersRoundTheStoredValueAndRejectOutOfRange()
		{
			QualifiedDouble qd = new QualifiedDouble(1.23456, 5, 0, new ValidityQualifier());
			// Lowering the digits rounds the stored value, so raising them again cannot bring back
			// 1.23456: Value stays 1.2 and prints padded to five digits as 1.2000.
			qd.SignificantDigits = 2;
			qd.SignificantDigits = 5;
			Assert.Equal(1.2, qd.Value);
			Assert.Equal("1.2000", qd.ToString());

			// A resolution of 0.5 rounds the stored 1.2 to 1.0 and also rounds later values, 2.74
			// to 2.5.
			qd.Resolution = 0.5;
			Assert.Equal(1.0, qd.Value);
			qd.Value = 2.74;
			Assert.Equal(2.5, qd.Value);

			Assert.Throws<ArgumentOutOfRangeException>(() => qd.SignificantDigits = 0);
			Assert.Throws<ArgumentOutOfRangeException>(() => qd.Resolution = -1);
		}

		[Fact]
		public void EqualsAndCompareToUseTheValueOnly()
		{
			QualifiedDouble valid = new QualifiedDouble(2.0);
			QualifiedDouble invalid = new QualifiedDouble(2.0, 3, 0, new InvalidValidityQualifier());
			// Validity plays no part in Equals or GetHashCode, and CompareTo works across the
			// variants.
			Assert.True(valid.Equals(invalid));
			Assert.Equal(valid.GetHashCode(), invalid.GetHashCode());
			Assert.False(valid.Equals(2.0));
			Assert.Equal(-1, valid.CompareTo(new FullScaleQualifiedDouble(3.0)));
			Assert.Equal(1, valid.CompareTo(null));
			Assert.Throws<ArgumentException>(() => valid.CompareTo("2"));
		}

		// Job 2
		[Fact]
		public void ArithmeticCarriesValidity()
		{
			// One invalid operand makes the sum invalid; dividing valid values by zero gives
			// infinity and stays valid.
			IQualifiedDouble sum = new QualifiedDouble(1.5).Add(new IntegralQualifiedDouble(2.5, new InvalidValidityQualifier()));
			Assert.Equal(3.5, sum.Value);
			Assert.False(sum.Validity.Valid);

			IQualifiedDouble quotient = new QualifiedDouble(1.0).Div(new QualifiedDouble(0.0));
			Assert.True(double.IsPositiveInfinity(quotient.Value));
			Assert.True(quotient.Validity.Valid);
		}

		[Fact]
		public void EachFamilyMemberComputesUnroundedResults()
		{
			IQualifiedDouble seven = new IntegralQualifiedDouble(7);
			Assert.Equal(3.5, seven.Div(new IntegralQualifiedDouble(2)).Value);
			Assert.Equal(5.0, seven.Sub(new QualifiedDouble(2.0)).Value);
			Assert.Equal(14.0, seven.Mul(new QualifiedDouble(2.0)).Value);

			IQualifiedDouble full = FullScaleQualifiedDouble.Create(0.25, false);
			IQualifiedDouble product = full.Mul(new QualifiedDouble(4.0));
			Assert.Equal(1.0, product.Value);
			Assert.False(product.Validity.Valid);
			Assert.Equal(0.5, full.Add(full).Value);
			Assert.Equal(0.0, full.Sub(full).Value);
			Assert.True(double.IsNegativeInfinity(new FullScaleQualifiedDouble(-1.0).Div(new FullScaleQualifiedDouble(0.0)).Value));

			IQualifiedDouble rounded = new QualifiedDouble(1.0, 1, 0, new ValidityQualifier());
			// A receiver rounded to 1 digit leaves its results unrounded: 1 + 0.25 is 1.25.
			Assert.Equal(1.25, rounded.Add(new QualifiedDouble(0.25)).Value);
			Assert.Equal(0.75, rounded.Sub(new QualifiedDouble(0.25)).Value);
			Assert.Equal(0.5, rounded.Mul(new QualifiedDouble(0.5)).Value);
		}

		// Job 3
		[Fact]
		public void IntegralValuesRoundToEvenAndAliasesPrintInstead()
		{
			// Integral values round half to even, 2.5 to 2 and 3.5 to 4; a blank alias is ignored
			// and the number prints.
			Assert.Equal(2.0, new IntegralQualifiedDouble(2.5).Value);
			Assert.Equal(4.0, new IntegralQualifiedDouble(3.5).Value);
			Assert.Equal("th", new QualifiedDoubleWithAlias(1.5, "th").ToString());
			Assert.Equal("1.5", new QualifiedDoubleWithAlias(1.5, "   ").ToString());
		}

		[Fact]
		public void IntegralSetterRoundsAndAliasesSurviveClone()
		{
			IntegralQualifiedDouble integral = new IntegralQualifiedDouble(0);
			integral.Value = -2.6;
			Assert.Equal("-3", integral.ToString());

			IntegralQualifiedDoubleWithAlias count = new IntegralQualifiedDoubleWithAlias(4.4, " all ");
			Assert.Equal(4.0, count.Value);
			// Clone gives the copy an alias of its own, so clearing it on the copy leaves the
			// original printing its alias.
			IntegralQualifiedDoubleWithAlias copy = (IntegralQualifiedDoubleWithAlias)count.Clone();
			Assert.Equal("all", copy.ToString());
			copy.Alias = null;
			Assert.Equal("4", copy.ToString());
			Assert.Equal("all", count.ToString());

			QualifiedDoubleWithAlias aliased = new QualifiedDoubleWithAlias(0.5, 2, 0, new ValidityQualifier(), "half");
			QualifiedDoubleWithAlias aliasedCopy = (QualifiedDoubleWithAlias)aliased.Clone();
			aliasedCopy.Alias = " ";
			Assert.Equal("0.50", aliasedCopy.ToString());
			Assert.Equal("half", aliased.ToString());
		}

		[Fact]
		public void FullScaleKeepsFullPrecisionAndIgnoresDigits()
		{
			FullScaleQualifiedDouble full = new FullScaleQualifiedDouble(1.23456789);
			// Full-scale values ignore SignificantDigits and keep every digit of the value.
			full.SignificantDigits = 2;
			Assert.Equal(1.23456789, full.Value);
			Assert.Equal("1.23456789E+000", full.ToString());
			Assert.Equal("0.25", new FullScaleQualifiedDouble(0.25).ToString());
		}

		// Job 4
		[Fact]
		public void EqualQualifiersInternToOneInstance()
		{
			ValidityQualifier first = ValidityQualifier.Intern(new ValidityQualifier(false, "job4-overrange"));
			ValidityQualifier second = ValidityQualifier.Intern(new ValidityQualifier(false, "job4-overrange"));
			// Intern returns the first stored instance for equal qualifiers, so both calls yield
			// one object.
			Assert.Same(first, second);

			InvalidValidityQualifier invalid = new InvalidValidityQualifier("job4-clip");
			invalid.Valid = true;
			// An invalid qualifier stays invalid whatever Valid is set to.
			Assert.False(invalid.Valid);
		}

		[Fact]
		public void InterningKeepsEachTypeApartAndRejectsNull()
		{
			ValidityQualifier plain = new ValidityQualifier(true, "job4-apart");
			Assert.Null(ValidityQualifier.IsInterned(plain));
			Assert.Same(plain, ValidityQualifier.Intern(plain));
			Assert.Same(plain, ValidityQualifier.IsInterned(new ValidityQualifier(true, "job4-apart")));

			ValidValidityQualifier valid = ValidValidityQualifier.Intern(new ValidValidityQualifier("job4-apart"));
			// Each qualifier type interns separately: the valid qualifier with the same
			// description is a different object.
			Assert.NotSame((object)plain, valid);
			valid.Valid = false;
			Assert.True(valid.Valid);
			Assert.Same(valid, ValidValidityQualifier.IsInterned(new ValidValidityQualifier("job4-apart")));

			InvalidValidityQualifier invalid = InvalidValidityQualifier.Intern(new InvalidValidityQualifier("job4-apart"));
			Assert.Same(invalid, InvalidValidityQualifier.IsInterned(new InvalidValidityQualifier("job4-apart")));

			Assert.Throws<ArgumentNullException>(() => ValidityQualifier.Intern(null));
			Assert.Throws<ArgumentNullException>(() => ValidValidityQualifier.Intern(null));
			Assert.Throws<ArgumentNullException>(() => InvalidValidityQualifier.IsInterned(null));
		}
	}
}
