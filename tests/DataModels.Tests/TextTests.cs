/*
 * Exercises the text helpers with xUnit facts: CSV and TSV conversion, the tab-separated form of
 * SetupInfo, Var2LabelStatus strings, LanguageFilter and the script preprocessors. Facts that
 * change a culture restore it in finally, since the other facts rely on the invariant culture
 * pinned for the module.
 */
using System;
using System.Globalization;
using Agilent.B1500.DataModels;
using Xunit;

namespace DataModels.Tests
{
	public class TextTests
	{
		// Job 14
		[Fact]
		public void CsvWritesColumnsAsRowsAndReadsThemBack()
		{
			double[][] columns = { new double[] { 1, 2 }, new double[] { 3, 4 } };
			string csv = CsvConverter.ToString(columns);
			// Each inner array is a column, so columns {1,2} and {3,4} become rows 1,3 and 2,4,
			// each ending in CRLF.
			Assert.Equal("1,3\r\n2,4\r\n", csv);
			Assert.Equal(columns, CsvConverter.ToDoubleArray(csv));
			// A last row without its line end throws.
			Assert.Throws<ArgumentException>(() => CsvConverter.ToDoubleArray("1,3\r\n2,4"));
		}

		[Fact]
		public void CsvVectorsAndErrors()
		{
			QualifiedDoubleVectorCollection vectors = CsvConverter.ToQualifiedDoubleVectorCollection("1,3\n2.5,4\n");
			Assert.Equal(2, vectors.Count);
			// Reading accepts LF line ends; vector 0 is the first column, {1, 2.5}.
			Assert.Equal(2.5, vectors[0][1].Value);
			// Writing always uses CRLF.
			Assert.Equal("1,3\r\n2.5,4\r\n", CsvConverter.ToString(vectors));

			Assert.Throws<ArgumentException>(() => CsvConverter.ToDoubleArray("1,2\r\n3\r\n"));
			Assert.Throws<ArgumentException>(() => CsvConverter.ToQualifiedDoubleVectorCollection("1,2\r\n3\r\n"));
			Assert.Throws<FormatException>(() => CsvConverter.ToDoubleArray("1,x\r\n"));
			Assert.Throws<ArgumentNullException>(() => CsvConverter.ToString((double[][])null));
		}

		// Job 15
		[Fact]
		public void TsvWritesColumnsAsRowsAndReadsThemBack()
		{
			double[][] columns = { new double[] { 1, 2 }, new double[] { 3, 4 } };
			string tsv = TsvConverter.ToString(columns);
			Assert.Equal("1\t3\r\n2\t4\r\n", tsv);
			Assert.Equal(columns, TsvConverter.ToDoubleArray(tsv));
			Assert.Throws<ArgumentException>(() => TsvConverter.ToDoubleArray("1\t3\r\n2\t4"));
		}

		[Fact]
		public void TsvVectorsAndErrors()
		{
			QualifiedDoubleVectorCollection vectors = TsvConverter.ToQualifiedDoubleVectorCollection("1\t3\n2.5\t4\n");
			Assert.Equal(2.5, vectors[0][1].Value);
			Assert.Equal("1\t3\r\n2.5\t4\r\n", TsvConverter.ToString(vectors));

			Assert.Throws<ArgumentException>(() => TsvConverter.ToQualifiedDoubleVectorCollection("1\t2\r\n3\r\n"));
			// An empty line is not a number and throws FormatException.
			Assert.Throws<FormatException>(() => TsvConverter.ToDoubleArray("1\r\n\r\n"));
			Assert.Throws<ArgumentNullException>(() => TsvConverter.ToQualifiedDoubleVectorCollection(null));
		}

		// Job 16
		[Fact]
		public void SetupInfoRoundTripsThroughTsv()
		{
			SetupInfo withValues = new SetupInfo { Var2Name = "Vg", Var2Values = new double[] { 1, 2.5 }, Var2Start = 1, Var2StepWidth = 0.5, Var2StepCount = 3 };
			SetupInfo back = new SetupInfo();
			back.FromTsv(withValues.ToTsv());
			// The fields are name, comma-joined values, start, step width and count; null values
			// write an empty field.
			Assert.Equal("Vg\t1,2.5\t1\t0.5\t3", back.ToTsv());
			Assert.Equal(new double[] { 1, 2.5 }, back.Var2Values);

			SetupInfo withoutValues = new SetupInfo { Var2Name = "Vg", Var2Start = 1, Var2StepWidth = 0.5, Var2StepCount = 3 };
			Assert.Equal("Vg\t\t1\t0.5\t3", withoutValues.ToTsv());
			back.FromTsv(withoutValues.ToTsv());
			Assert.Equal("Vg\t\t1\t0.5\t3", back.ToTsv());
			Assert.Equal(3, back.Var2StepCount);

			CultureInfo culture = CultureInfo.CurrentCulture;
			try {
				CultureInfo.CurrentCulture = new CultureInfo("de-DE");
				// Reading ignores the current culture: under German, where ',' is the decimal
				// separator, 1,2.5 still gives 1 and 2.5.
				back.FromTsv(withValues.ToTsv());
				Assert.Equal(new double[] { 1, 2.5 }, back.Var2Values);
			}
			finally {
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void SetupInfoResetsOnTooFewFieldsOrBadNumbers()
		{
			SetupInfo setup = new SetupInfo { Var2Name = "Vg", Var2Values = new double[] { 1 }, Var2StepCount = 3 };
			// Too few fields reset every property rather than keeping the old values; a bad number
			// resets them the same way.
			setup.FromTsv("Vd\t1");
			Assert.Equal("", setup.Var2Name);
			Assert.Null(setup.Var2Values);
			Assert.Equal(0, setup.Var2StepCount);

			setup.FromTsv("Vd\t1,x\t0\t1\t2");
			Assert.Equal("\t\t0\t0\t0", setup.ToTsv());
		}

		// Job 17
		[Fact]
		public void LabelStatusPrintsAndParsesBack()
		{
			Assert.Equal("Line Up, Pointing Line", Var2LabelStatus.InLinePointer.ToString());
			// The string constructor parses the printed form back to an equal status.
			Var2LabelStatus back = new Var2LabelStatus(Var2LabelStatus.InLinePointer.ToString());
			Assert.Equal(Var2LabelPosition.InLine, back.Position);
			Assert.True(back.ShowsGuideLine);
			Assert.Equal("Line Up, Pointing Line", back.ToString());
		}

		[Fact]
		public void LabelStatusParseIgnoresUnknownPartsAndNeverSetsVisible()
		{
			Assert.Equal("Adjacent, Pointing Line, Merge", Var2LabelStatus.BesidePlotPointerMerge.ToString());
			// Parsing trims each part, skips unknown ones and leaves Visibled false.
			Var2LabelStatus parsed = new Var2LabelStatus(" Adjacent ,Merge, merge, Other");
			Assert.Equal(Var2LabelPosition.BesidePlot, parsed.Position);
			Assert.True(parsed.CanMerge);
			Assert.False(parsed.ShowsGuideLine);
			Assert.False(parsed.Visibled);
		}

		// Job 18
		[Fact]
		public void LanguageFilterPicksTheCurrentLanguage()
		{
			CultureInfo saved = CultureInfo.CurrentUICulture;
			// With a Japanese UI culture the text inside the ja block is returned; after a block
			// in another language the text following it is returned, and surrounding line breaks
			// are stripped.
			CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
			try
			{
				string text = "<languageOption lang=\"ja\">こんにちは</languageOption>\nHello";
				Assert.Equal("こんにちは", new LanguageFilter(text).GetProperText());
				Assert.Equal("こんにちは", new LanguageFilter("\n" + text).GetProperText());
				Assert.Equal("こんにちは", new LanguageFilter("\r\n<languageOption lang=\"ja\">\r\nこんにちは\r\n</languageOption>").GetProperText());

				string other = "<languageOption lang=\"en\">Hello</languageOption>\nこんにちは";
				Assert.Equal("こんにちは", new LanguageFilter(other).GetProperText());
				Assert.Equal("こんにちは", new LanguageFilter("\n" + other).GetProperText());
			}
			finally
			{
				CultureInfo.CurrentUICulture = saved;
			}
		}

		[Fact]
		public void LanguageFilterLeavesUnmarkedOrUnclosedTextWhole()
		{
			LanguageFilter filter = new LanguageFilter("plain text");
			Assert.Equal("plain text", filter.GetProperText());
			// Text whose block is never closed comes back whole.
			filter.SetText("<languageOption lang=\"xx\">never closed");
			Assert.Equal("<languageOption lang=\"xx\">never closed", filter.GetProperText());
			Assert.Throws<ArgumentNullException>(() => filter.SetText(null));
			Assert.Throws<ArgumentNullException>(() => new LanguageFilter(null));
		}

		// Job 24
		[Fact]
		public void ScriptTextEscapesAndUnescapes()
		{
			IScriptPreprocessor backSlash = new StringScriptPreprocessorBackSlash();
			// A literal starting with = is marked by a leading backslash or by double quotes; the
			// null preprocessor leaves text alone and returns null from UnescapeAsNonLiteral.
			Assert.Equal("\\=a", backSlash.EscapeAsLiteral("=a"));
			Assert.Equal("=a", backSlash.UnescapeAsLiteral("\\=a"));
			Assert.Equal("x", backSlash.UnescapeAsNonLiteral(backSlash.EscapeAsNonLiteral("x")));

			IScriptPreprocessor quotation = new StringScriptPreprocessorWQuotation();
			Assert.Equal("\"=a\"", quotation.EscapeAsLiteral("=a"));
			Assert.Equal("=a", quotation.UnescapeAsLiteral("\"=a\""));
			Assert.Equal("x", quotation.UnescapeAsNonLiteral(quotation.EscapeAsNonLiteral("x")));

			IScriptPreprocessor none = new NullScriptPreProcessor();
			Assert.Equal("=a", none.EscapeAsLiteral("=a"));
			Assert.Equal("=a", none.UnescapeAsLiteral("=a"));
			Assert.Null(none.UnescapeAsNonLiteral("=x"));
		}

		[Fact]
		public void ScriptTextTellsLiteralsFromNonLiterals()
		{
			StringScriptPreprocessorBackSlash backSlash = new StringScriptPreprocessorBackSlash();
			// A leading backslash is doubled, text with neither = nor a backslash at its start is
			// left alone, and unescaping reverses the doubling.
			Assert.Equal("\\\\=a", backSlash.EscapeAsLiteral("\\=a"));
			Assert.Equal("a=b", backSlash.EscapeAsLiteral("a=b"));
			Assert.Equal("\\=a", backSlash.UnescapeAsLiteral("\\\\=a"));
			// A space before = or a missing non-literal mark gives null.
			Assert.Null(backSlash.UnescapeAsLiteral(" =x"));
			Assert.Null(backSlash.UnescapeAsNonLiteral("x"));

			StringScriptPreprocessorWQuotation quotation = new StringScriptPreprocessorWQuotation();
			// The quotation preprocessor trims what it escapes and returns quoted text unchanged
			// when unescaping; unquoted = text gives null.
			Assert.Equal("a", quotation.EscapeAsLiteral(" a "));
			Assert.Equal("\"a\"", quotation.UnescapeAsLiteral("\"a\""));
			Assert.Null(quotation.UnescapeAsLiteral("=x"));
			Assert.Null(quotation.UnescapeAsNonLiteral("\"=x\""));
		}
	}
}
