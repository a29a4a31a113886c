using System;
using System.Globalization;
using Agilent.B1500.DataModels;

namespace Example
{
	/// <summary>
	/// A short caller of the data-model library: reads a value with an SI prefix, rounds it to
	/// significant digits, prints it with its prefix and unit, and writes a small vector set as CSV.
	/// </summary>
	public class Program
	{
		public static void Main()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

			double read = UnitPrefixConverter.ConvertToDouble("1.23456m");
			QualifiedDouble current = new QualifiedDouble(read, 3, 0, new ValidityQualifier());
			Console.WriteLine("Id = " + UnitPrefixConverter.ConvertToString(current) + PhysicalUnit.Current);

			QualifiedDoubleVectorCollection sweep = new QualifiedDoubleVectorCollection(3);
			sweep.Add(new IQualifiedDouble[] { new QualifiedDouble(0), new QualifiedDouble(0.5), new QualifiedDouble(1) });
			sweep.Add(new IQualifiedDouble[] { new QualifiedDouble(1e-9), new QualifiedDouble(2e-6), new QualifiedDouble(current) });
			Console.Write(CsvConverter.ToString(sweep));
		}
	}
}
