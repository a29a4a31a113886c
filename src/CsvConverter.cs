using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;

namespace Agilent.B1500.DataModels
{
	/// <summary>Converts the various types to comma separated value (CSV) formated <c>string</c>
	/// instances or converts from CSV formated <c>string</c> instances to the various types.</summary>
	public class CsvConverter
	{
		#region Public Static Methods
		/// <summary>Converts the array to a comma seperated value (CSV) formated string.</summary>
		/// <param name="source">The source data array. Cannot be <c>null</c>.</param>
		/// <returns>A CSV formated <c>string</c> instance.</returns>
		public static string ToString(double[][] source)
		{
			AssertNotNull(source);
			return ToFormat(source);
		}

		/// <summary>Converts the QualifiedDoubleCollection to a comma seperated value (CSV) formated string.</summary>
		/// <param name="source">The source data array. Cannot be <c>null</c>.</param>
		/// <returns>A CSV formated <c>string</c> instance.</returns>
		public static string ToString(QualifiedDoubleVectorCollection source)
		{
			AssertNotNull(source);
			return ToFormat(source);
		}

		/// <summary>Converts the comma separated value (CSV) formated string to a <c>double[][]</c> instance.</summary>
		/// <param name="csvSource">The source data array. Cannot be <c>null</c>.</param>
		/// <returns>A <c>double[][]</c> instance.</returns>
		public static double[][] ToDoubleArray(string csvSource)
		{
			AssertNotNull(csvSource);
			return ToDoubleData(csvSource);
		}

		/// <summary>Converts the comma separated value (CSV) formated string to a <see cref="QualifiedDoubleVectorCollection"/> instance.</summary>
		/// <param name="csvSource">The source data array. Cannot be <c>null</c>.</param>
		/// <returns>A <see cref="QualifiedDoubleVectorCollection"/> instance.</returns>
		public static QualifiedDoubleVectorCollection ToQualifiedDoubleVectorCollection(string csvSource)
		{
			AssertNotNull(csvSource);
			return ToVectorData(csvSource);
		}
		#endregion


		#region Private Static Methods
		private static string ToFormat(double[][] source)
		{
			string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			StringBuilder buffer = new StringBuilder();
			// Input is column-major (source[column][row]) and is written one row per line, so
			// source must not be empty and the columns must have equal length.
			for(int i = 0, z = source[0].Length; i < z; i++)
			{
				for(int j = 0, y = source.Length; j < y; j++)
				{
					// The number and the separator both depend on the current culture; writing and
					// reading must run under the same culture.
					buffer.Append(source[j][i]);
					if(j + 1 < y)
						buffer.Append(separator);
				}
				// Appending the char[] adds CR LF after every row, including the last one, which
				// ParseRecord requires.
				buffer.Append(recordSeparator);
			}
			return buffer.ToString();
		}

		private static string ToFormat(QualifiedDoubleVectorCollection source)
		{
			string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			StringBuilder buffer = new StringBuilder();
			for(int i = 0, z = source.Dimension; i < z; i++)
			{
				for(int j = 0, y = source.Count; j < y; j++)
				{
					// Each inner vector is written as a column; rows run up to Dimension.
					buffer.Append(source[j][i].Value.ToString());
					if(j + 1 < y)
						buffer.Append(separator);
				}
				buffer.Append(recordSeparator);
			}
			return buffer.ToString();
		}

		private static double[][] ToDoubleData(string source)
		{
			string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			string[] record = ParseRecord(source);

			// Column Count = using first row.
			string[] partsOfFirstRecord = record[0].Split(separator.ToCharArray());

			// Data of double values
			double[][] data = CreateDoubleArray(record.Length, partsOfFirstRecord.Length);
			for(int i = 0, z = record.Length; i < z; i++)
			{
				// The CR was already removed in ParseRecord, so this Replace changes nothing.
				string row = record[i].Replace(cr.ToString(), "");
				string[] partsOfRow = row.Split(separator.ToCharArray());
				// Every row must have as many fields as the first row, or the call throws.
				if(partsOfRow.Length != partsOfFirstRecord.Length)
					throw new ArgumentException();
				for(int j = 0, y = partsOfFirstRecord.Length; j < y; j++)
					data[j][i] = double.Parse(partsOfRow[j]);
			}
			return data;
		}

		private static QualifiedDoubleVectorCollection ToVectorData(string source)
		{
			string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			string[] record = ParseRecord(source);

			// Column Count = using first row.
			string[] partsOfFirstRecord = record[0].Split(separator.ToCharArray());

			// Data of double values
			IQualifiedDouble[][] data = CreateQualifiedDoubleArray(record.Length, partsOfFirstRecord.Length);
			for(int i = 0, z = record.Length; i < z; i++)
			{
				string row = record[i].Replace(cr.ToString(), "");
				string[] partsOfRow = row.Split(separator.ToCharArray());
				if(partsOfRow.Length != partsOfFirstRecord.Length)
					throw new ArgumentException();
				for(int j = 0, y = partsOfFirstRecord.Length; j < y; j++)
					data[j][i] = new QualifiedDouble(double.Parse(partsOfRow[j]));
			}
			return new QualifiedDoubleVectorCollection(data);
		}

		private static string[] ParseRecord(string source)
		{
			// The input must end in a line feed, so an empty string is refused too.
			if(source.Length == 0 || source[source.Length - 1] != lf)
				throw new ArgumentException();

			string[] clipped = source.Split(lf);
			StringCollection buffer = new StringCollection();
			// The last piece after the final LF is dropped; for example "1,2\r\n3,4\r\n" gives two
			// records.
			for(int i = 0, z = clipped.Length - 1; i < z; i++)
				buffer.Add(clipped[i].Replace(cr.ToString(), ""));
			string[] record = new string[buffer.Count];
			buffer.CopyTo(record, 0);
			return record;
		}

		private static double[][] CreateDoubleArray(int dim1Size, int dim2Size)
		{
			// The outer index is the column (dim2), the inner index the row (dim1).
			double[][] data = new double[dim2Size][];
			for(int i = 0; i < dim2Size; i++)
			{
				data[i] = new double[dim1Size];
				for(int j = 0; j < dim1Size; j++)
					data[i][j] = default(double);
			}
			return data;
		}

		private static QualifiedDouble[][] CreateQualifiedDoubleArray(int dim1Size, int dim2Size)
		{
			QualifiedDouble[][] data = new QualifiedDouble[dim2Size][];
			for(int i = 0; i < dim2Size; i++)
			{
				data[i] = new QualifiedDouble[dim1Size];
				for(int j = 0; j < dim1Size; j++)
					data[i][j] = new QualifiedDouble(default(double));
			}
			return data;
		}

		private static void AssertNotNull(object obj)
		{
			if(obj == null) throw new ArgumentNullException();
		}
		#endregion


		#region Private Fields
		private static readonly char[] recordSeparator = {'\r', '\n'};
		const char cr = '\r';
		const char lf = '\n';
		#endregion
	}
}
