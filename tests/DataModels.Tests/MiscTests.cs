/*
 * Checks how DecadeRegulator snaps values to steps within a decade, and the equality members of
 * Complex.
 */
using Agilent.B1500.DataModels;
using Xunit;

namespace DataModels.Tests
{
	public class MiscTests
	{
		// Job 19
		[Fact]
		public void DecadeRegulatorStepsUpThenDown()
		{
			DecadeRegulator regulator = new DecadeRegulator();
			double value = 3.5;
			regulator.Regulate(ref value);
			Assert.Equal(5.0, value);
			value = 0.3;
			regulator.Regulate(ref value);
			Assert.Equal(0.2, value);
		}

		[Fact]
		public void DecadeRegulatorWrapsDecadesKeepsSignAndSortsSteps()
		{
			DecadeRegulator regulator = new DecadeRegulator(new double[] { 5.0, 1.0, 2.5 });
			double value = 7.0;
			// The steps are given unsorted, yet 7 moves past the largest step, 5, to 10 in the
			// next decade; -0.7 keeps its sign, and NaN passes through.
			regulator.Regulate(ref value);
			Assert.Equal(10.0, value);
			value = -0.7;
			regulator.Regulate(ref value);
			Assert.Equal(-0.5, value, 12);
			value = double.NaN;
			regulator.Regulate(ref value);
			Assert.True(double.IsNaN(value));

			// An empty step array falls back to steps that still take 0.9 to 0.5.
			DecadeRegulator fallback = new DecadeRegulator(new double[0]);
			value = 0.9;
			fallback.Regulate(ref value);
			Assert.Equal(0.5, value, 12);
		}

		// Job 25
		[Fact]
		public void ComplexNumbersCompareByBothParts()
		{
			Assert.True(new Complex(1, 2) == new Complex(1, 2));
			Assert.True(new Complex(1, 2) != new Complex(1, 3));
			Assert.True(new Complex(1, 2).Equals((object)new Complex(1, 2)));
			Assert.False(new Complex(1, 2).Equals(new Complex(2, 2)));
			Assert.False(new Complex(1, 2).Equals(null));
			Assert.False(new Complex(1, 2).Equals("x"));
		}
	}
}
