/*
 * Converts between tab-separated text and numeric data held as columns: the ToString overloads
 * write a double[][] or a QualifiedDoubleVectorCollection, and the To… parsers read text back. On
 * both paths, outer index i picks a column and inner index j picks a row, so each text record is
 * one row made of the j-th value of every column. Parsing always goes through ParseRecord first,
 * which sets the rule that the text must end in a line feed, and then checks that every record has
 * as many fields as the first one.
 */
using System;
using System.Collections.Specialized;
using System.Text;

namespace Agilent.B1500.DataModels {

	/// <summary>
	/// TsvConverter converts a tsv (tab separated value) style data.
	/// </summary>
	public class TsvConverter {

		#region cosntants

		//=================================================================================
		// private constants -----
		//=================================================================================

		private const char cr = '\r';
		private const char lf = '\n';
		private const char tab = '\t';

		/// <summary>
		/// A record is written as CR followed by LF; when parsing, only LF splits records and any
		/// CR is stripped.
		/// </summary>
		private const char fieldSeparator = tab;
		private static readonly char[] recordSeparator = {cr, lf};

		#endregion

		#region public methods

		//=================================================================================
		// public methods -----
		//=================================================================================

		/// <summary>
		/// Converts an array of double value to a tsv style format.
		/// </summary>
		/// <param name="source">a source data</param>
		/// <returns>converted tsv style string</returns>
		public static string ToString(double[][] source) {
			
			TsvConverter.AssertNotNull(source);
			return ToFormat(source);
		}

		/// <summary>
		/// Converts a QualifiedDoubleVectorCollection object to a tsv style format.
		/// </summary>
		/// <param name="source">a source data</param>
		/// <returns>converted tsv style string</returns>
		public static string ToString(QualifiedDoubleVectorCollection source) {
			
			TsvConverter.AssertNotNull(source);
			return ToFormat(source);
		}

		/// <summary>
		/// Converts a tsv style string to an array of double value.
		/// </summary>
		/// <param name="tsvSource">a tsv style data</param>
		/// <returns>converted array of double value</returns>
		public static double[][] ToDoubleArray(string tsvSource) {
			
			TsvConverter.AssertNotNull(tsvSource);
			return ToDoubleData(tsvSource);
		}

		/// <summary>
		/// Converts a tsv style string to a QualifiedDoubleVecotCollection object.
		/// </summary>
		/// <param name="tsvSource">a tsv style data</param>
		/// <returns>converted QualifiedDoubleVectorCollection object</returns>
		public static QualifiedDoubleVectorCollection ToQualifiedDoubleVectorCollection(string tsvSource) {
			
			TsvConverter.AssertNotNull(tsvSource);
			return ToVectorData(tsvSource);
		}

		//=================================================================================
		// private methods -----
		//=================================================================================

		private static string ToFormat(double[][] source) {
			
			StringBuilder tsvResult = new StringBuilder();

			// The row count comes from source[0], so every column must be at least that long, and
			// an empty outer array throws IndexOutOfRangeException.
			for (int j = 0; j < source[0].Length; j++) {
				for (int i = 0; i < source.Length; i++) {
					tsvResult.Append(source[i][j]);
					// A tab goes only between fields, so no record ends in a tab. For example,
					// columns {1,3} and {2,4} give "1\t2\r\n3\t4\r\n".
					if ((i + 1) < source.Length) tsvResult.Append(fieldSeparator);
				}
				tsvResult.Append(TsvConverter.recordSeparator);
			}

			return tsvResult.ToString();
		}

		private static string ToFormat(QualifiedDoubleVectorCollection source) {
			
			StringBuilder tsvResult = new StringBuilder();

			// Dimension gives the row count and Count gives the column count, so the layout
			// matches the double[][] overload.
			for (int j = 0; j < source.Dimension; j++) {
				for (int i = 0; i < source.Count; i++) {
					tsvResult.Append(source[i][j].Value.ToString());
					if ((i + 1) < source.Count) tsvResult.Append(fieldSeparator);
				}
				tsvResult.Append(TsvConverter.recordSeparator);
			}

			return tsvResult.ToString();
		}

		private static double[][] ToDoubleData(string source) {
			
			string[] records = ParseRecord(source);
			// The first record fixes the column count for the whole table.
			string[] firstFields = records[0].Split(fieldSeparator);
			// Arguments are (rows, columns), so the result is indexed [column][row], the same
			// shape the ToString overloads read.
			double[][] dataPoints = CreateDoubleArray(records.Length, firstFields.Length);

			for (int j = 0; j < records.Length; j++) {
				
				string record = records[j].Replace(new string(TsvConverter.cr, 1), "");
				string[] fields = record.Split(fieldSeparator);

				// A record with a different field count, such as a blank line inside the text,
				// which splits to one empty field, throws ArgumentException.
				if (fields.Length != firstFields.Length) throw new ArgumentException();
				else {
					// double.Parse is called without a culture here, and a field that is not a
					// number throws FormatException.
					for (int i = 0; i < firstFields.Length; i++)
						dataPoints[i][j] = double.Parse(fields[i]);
				}
			}

			return dataPoints;
		}

		private static QualifiedDoubleVectorCollection ToVectorData(string source) {

			string[] records = ParseRecord(source);
			string[] firstFields = records[0].Split(fieldSeparator);
			// Every cell is filled with a zero QualifiedDouble and then overwritten by the loop
			// below.
			QualifiedDouble[][] dataPoints = CreateQualifiedDoubleArray(records.Length, firstFields.Length);

			for (int j = 0; j < records.Length; j++) {
				
				string record = records[j].Replace(new string(TsvConverter.cr, 1), "");
				string[] fields = record.Split(fieldSeparator);

				if (fields.Length != firstFields.Length) throw new ArgumentException();
				else {
					// Each parsed value becomes a QualifiedDouble built from the value alone.
					for (int i = 0; i < firstFields.Length; i++)
						dataPoints[i][j] = new QualifiedDouble(double.Parse(fields[i]));
				}
				
			}

			return new QualifiedDoubleVectorCollection(dataPoints);
		}

		private static string[] ParseRecord(string source) {

			// does end with record separator?
			if (source.Length == 0 || source[source.Length - 1] != TsvConverter.lf) throw new ArgumentException();

			// A trailing LF leaves an empty last element, and the loop drops it. For example,
			// "1\t2\r\n3\t4\r\n" splits into three parts and gives the records "1\t2" and "3\t4".
			string[] records = source.Split(TsvConverter.lf);
			StringCollection list = new StringCollection();
			for (int i = 0; i < (records.Length - 1); i++) {
				list.Add(records[i].Replace(new string(TsvConverter.cr, 1), ""));
			}

			string[] result = new string[list.Count];

			list.CopyTo(result, 0);

			return result;
		}

		private static double[][] CreateDoubleArray(int dim1Size, int dim2Size) {
			
			// The outer array holds dim2Size columns, and each column gets dim1Size rows.
			double[][] array = new double[dim2Size][];
			for (int j = 0; j < dim2Size; j++) {
				array[j] = new double[dim1Size];
				for (int i = 0; i < dim1Size; i++) {
					array[j][i] = 0;
				}
			}

			return array;
		}

		//=================================================================================
		// private member method -----
		//=================================================================================

		private static QualifiedDouble[][] CreateQualifiedDoubleArray(int dim1Size, int dim2Size) {
			
			QualifiedDouble[][] array = new QualifiedDouble[dim2Size][];
			for (int j = 0; j < dim2Size; j++) {
				array[j] = new QualifiedDouble[dim1Size];
				for (int i = 0; i < dim1Size; i++) {
					array[j][i] = new QualifiedDouble(0);
				}
			}
			return array;
		}

		//=================================================================================
		// guard -----
		//=================================================================================

		private static void AssertNotNull(object obj) {
			// Each public entry point calls this check first, so a null argument throws
			// ArgumentNullException before any parsing or formatting.
			if (obj == null) throw new ArgumentNullException();
		}

		#endregion

	}

}
