/*
 * Exercises the collection types with xUnit facts: number and vector collections, tables of
 * doubles, bit patterns, and lists that refuse or skip duplicates. Each fact builds fresh objects,
 * mostly through the Vector helper at the end, so no state passes between facts. The assertions
 * fix search results, exception types and exact contents after edits.
 */
using System;
using Agilent.B1500.DataModels;
using Xunit;

namespace DataModels.Tests
{
	public class CollectionTests
	{
		// Job 11
		[Fact]
		public void NumberCollectionFindsAnEqualValue()
		{
			QualifiedDoubleCollection numbers = new QualifiedDoubleCollection(new IQualifiedDouble[] { new QualifiedDouble(1), new QualifiedDouble(2) });
			// The probe is a FullScaleQualifiedDouble yet it matches a stored QualifiedDouble, so
			// IndexOf compares numeric values across the family rather than types or references.
			Assert.Equal(1, numbers.IndexOf(new FullScaleQualifiedDouble(2.0)));
		}

		[Fact]
		public void NumberCollectionRejectsNullsAndSearchesWithinRange()
		{
			Assert.Throws<ArgumentNullException>(() => new QualifiedDoubleCollection(null));
			Assert.Throws<ArgumentNullException>(() => new QualifiedDoubleCollection(new IQualifiedDouble[] { new QualifiedDouble(1), null }));

			QualifiedDoubleCollection numbers = new QualifiedDoubleCollection();
			numbers.Add(new QualifiedDouble(7));
			numbers.Add(new QualifiedDouble(7));
			// With two equal items, start index 1 skips the first match and returns 1; a count of
			// 0 searches nothing, so the next call gives -1 although item 0 matches.
			Assert.Equal(1, numbers.IndexOf(new QualifiedDouble(7), 1));
			Assert.Equal(-1, numbers.IndexOf(new QualifiedDouble(7), 0, 0));
		}

		// Job 12
		[Fact]
		public void VectorCollectionKeepsDimensionClonesAndFindsWithWildcards()
		{
			QualifiedDoubleVectorCollection vectors = new QualifiedDoubleVectorCollection(4);
			vectors.Add(Vector(1, 2, 3, 4));
			vectors.Add(new QualifiedDoubleCollection(Vector(5, 6, 7, 8)));
			Assert.Equal(4, vectors.Dimension);
			Assert.Throws<ArgumentException>(() => vectors.Add(Vector(1, 2, 3)));

			// Clone copies the elements themselves: the copy's elements are different instances,
			// yet they compare equal by value.
			QualifiedDoubleVectorCollection copy = (QualifiedDoubleVectorCollection)vectors.Clone();
			Assert.Equal(2, copy.Count);
			Assert.NotSame(vectors[1][0], copy[1][0]);
			Assert.Equal(vectors[1][0], copy[1][0]);

			// Null positions in a pattern act as wildcards, so only 6 and 8 at positions 1 and 3
			// must match; a pattern of only nulls still returns -1 rather than matching the first
			// vector.
			Assert.Equal(1, vectors.IndexOf(new IQualifiedDouble[] { null, new QualifiedDouble(6), null, new QualifiedDouble(8) }));
			Assert.Equal(-1, vectors.IndexOf(Vector(5, 6, 7, 9)));
			Assert.Equal(1, vectors.IndexOf(Vector(5, 6, 7, 8)));
			Assert.Equal(-1, vectors.IndexOf(new IQualifiedDouble[4]));
		}

		[Fact]
		public void VectorCollectionSearchesPositionByPositionWithinTheGivenRange()
		{
			// Both vectors fit the wildcard pattern, so the start index decides which one is
			// found; a pattern longer than the dimension gives -1 instead of throwing.
			QualifiedDoubleVectorCollection vectors = new QualifiedDoubleVectorCollection(new IQualifiedDouble[][] { Vector(6, 6, 7, 8), Vector(1, 6, 3, 8) });
			IQualifiedDouble[] pattern = { null, new QualifiedDouble(6), null, new QualifiedDouble(8) };
			Assert.Equal(0, vectors.IndexOf(pattern));
			Assert.Equal(1, vectors.IndexOf(pattern, 1));
			Assert.Equal(-1, vectors.IndexOf(pattern, 0, 0));
			Assert.Equal(-1, vectors.IndexOf(Vector(6, 6, 7, 8, 9)));
		}

		[Fact]
		public void VectorCollectionRejectsUnevenInput()
		{
			Assert.Throws<ArgumentException>(() => new QualifiedDoubleVectorCollection(0));
			Assert.Throws<ArgumentException>(() => new QualifiedDoubleVectorCollection(new IQualifiedDouble[][] { Vector(1, 2), Vector(3) }));
			Assert.Throws<ArgumentNullException>(() => new QualifiedDoubleVectorCollection(new IQualifiedDouble[][] { Vector(1, 2), new IQualifiedDouble[] { new QualifiedDouble(1), null } }));

			QualifiedDoubleVectorCollection vectors = new QualifiedDoubleVectorCollection(2);
			// AddRange checks every vector before adding any: this call's first vector is valid,
			// yet the collection is still empty after it fails.
			Assert.Throws<ArgumentException>(() => vectors.AddRange(new IQualifiedDouble[][] { Vector(1, 2), Vector(3) }));
			Assert.Throws<ArgumentException>(() => vectors.AddRange(new IQualifiedDoubleCollection[] { new QualifiedDoubleCollection(Vector(1)) }));
			Assert.Empty(vectors);
			vectors.AddRange(new IQualifiedDoubleCollection[] { new QualifiedDoubleCollection(Vector(1, 2)) });
			Assert.Single(vectors);
		}

		// Job 13
		[Fact]
		public void TableResizesWithFillAndRejectsJaggedRows()
		{
			QualifiedDoubleTable table = new QualifiedDoubleTable(new double[][] { new double[] { 1, 2, 3 }, new double[] { 4, 5, 6 } }, new QualifiedDouble(0));
			// Resize keeps the overlapping cells, cutting row 0 to {1, 2}, and fills the new third
			// row with the fill value 9.
			table.Resize(3, 2, 9);
			Assert.Equal(new double[] { 1, 2 }, table[0]);
			Assert.Equal(new double[] { 9, 9 }, table[2]);
			Assert.Throws<ArgumentException>(() => new QualifiedDoubleTable(new double[][] { new double[] { 1, 2 }, new double[] { 3 } }, new QualifiedDouble(0)));
		}

		[Fact]
		public void TableRemovesRangesAndChecksArguments()
		{
			QualifiedDoubleTable table = new QualifiedDoubleTable(new double[] { 1, 2, 3, 4 }, new QualifiedDouble(0));
			// Without a fill value new cells are 0; with one, only the cells added by that call
			// get it, so the sixth column holds 7 while the earlier padding stays 0.
			table.Resize(3, 5);
			Assert.Equal(new double[] { 1, 2, 3, 4, 0 }, table[0]);
			Assert.Equal(new double[5], table[2]);
			table.Resize(3, 6, 7);
			Assert.Equal(new double[] { 1, 2, 3, 4, 0, 7 }, table[0]);

			// Depthwise removal takes out columns, here columns 1 and 2 of {1,2,3,4,0,7};
			// lengthwise removal then takes out rows 0 and 1, leaving the former row 2, which is
			// {0,0,0,7} after the same column removal.
			table.RemoveRangeDepthwise(1, 2);
			Assert.Equal(new double[] { 1, 4, 0, 7 }, table[0]);
			table.RemoveRangeLengthwise(0, 2);
			Assert.Equal(1, table.Length);
			Assert.Equal(new double[] { 0, 0, 0, 7 }, table[0]);

			Assert.Throws<ArgumentOutOfRangeException>(() => table.Resize(-1, 2));
			Assert.Throws<ArgumentOutOfRangeException>(() => table.RemoveRangeLengthwise(0, -1));
			// On a one-row table start 1 is already out of range even with count 0, and columns 3
			// and 4 overrun a four-column table.
			Assert.Throws<ArgumentException>(() => table.RemoveRangeLengthwise(1, 0));
			Assert.Throws<ArgumentException>(() => table.RemoveRangeDepthwise(3, 2));
			Assert.Throws<ArgumentNullException>(() => new QualifiedDoubleTable(new double[] { 1 }, null));
		}

		// Job 20
		[Fact]
		public void BitPatternsCombineAndCheckTheirLength()
		{
			// 0x0102 AND 0x0F0F keeps 0x0102; the result prints as 16 binary digits, most
			// significant first, because both operands are shorts.
			IBitPattern and = new BitPattern((short)0x0102).And(new BitPattern((short)0x0F0F));
			Assert.Equal("0000000100000010", and.ToString());
			// An int literal gives a 32-bit pattern, so even the value 1 overflows ToByte, and a
			// collection of 8-bit patterns refuses a 16-bit one.
			Assert.Throws<OverflowException>(() => new BitPattern(1).ToByte());
			BitPatternCollection patterns = new BitPatternCollection(8);
			Assert.Throws<ArgumentException>(() => patterns.Add(new BitPattern((short)1)));
		}

		[Fact]
		public void BitPatternOperationsConversionsAndEquality()
		{
			// Not, Xor and Or return new patterns, 0xF0, 0x3C and 0x3F, while the receiver still
			// prints 00001111 afterwards; mixing widths throws.
			BitPattern low = new BitPattern((byte)0x0F);
			Assert.Equal("11110000", low.Not().ToString());
			Assert.Equal("00111100", low.Xor(new BitPattern((byte)0x33)).ToString());
			Assert.Equal("00111111", low.Or(new BitPattern((byte)0x30)).ToString());
			Assert.Equal("00001111", low.ToString());
			Assert.Throws<ArgumentException>(() => low.And(new BitPattern((short)1)));

			Assert.Equal(-1, new BitPattern(-1).ToInt());
			Assert.Equal((short)0x0102, new BitPattern((short)0x0102).ToShort());
			Assert.Throws<OverflowException>(() => new BitPattern(1).ToShort());
			// Equality needs equal width as well as equal bits, so byte 1 and short 1 are not
			// equal.
			Assert.False(new BitPattern((byte)1).Equals(new BitPattern((short)1)));
			Assert.True(new BitPattern((byte)1).Equals(new BitPattern(new BitPattern((byte)1))));
			Assert.True(new BitPattern((byte)2).CompareTo(new BitPattern((byte)1)) > 0);
			Assert.Throws<ArgumentException>(() => low.CompareTo(1));

			BitPattern all = new BitPattern(3, false);
			all.SetAll(true);
			Assert.Equal((byte)7, all.ToByte());

			BitPatternCollection patterns = new BitPatternCollection(8);
			patterns.Add(low);
			Assert.Equal(0, patterns.IndexOf(new BitPattern((byte)0x0F)));
			Assert.Throws<ArgumentException>(() => new BitPatternCollection(0));
		}

		// Job 23
		[Fact]
		public void UniqueListSkipsAndSetThrowsOnDuplicates()
		{
			// UniqueList skips repeats without an error and keeps first-seen order, while Set
			// throws ArgumentException on a repeat both in Add and in its constructor.
			UniqueList<string> list = new UniqueList<string>("Vd", "Id", "Vd");
			list.Add("Id");
			Assert.Equal(new[] { "Vd", "Id" }, list.GetItems());

			Set<string> set = new Set<string>("Vd");
			Assert.Throws<ArgumentException>(() => set.Add("Vd"));
			Assert.Throws<ArgumentException>(() => new Set<string>("Id", "Id"));
			Assert.Throws<ArgumentNullException>(() => new Set<string>(null));
		}

		[Fact]
		public void UniqueListKeepsUniquenessOnEveryWrite()
		{
			UniqueList<string> list = new UniqueList<string>("a", "b");
			list[0] = "b";
			list.Insert(0, "a");
			// Adding the list to itself, like the setter and Insert before it, leaves no second
			// copy of any item.
			list.Add(list);
			Assert.Equal(new[] { "a", "b" }, list.GetItems());
			list.Insert(0, "c");
			// Only d is appended, since a is already present; Contains with an array is true when
			// any one of its elements is present.
			list.Add(new[] { "d", "a" });
			Assert.Equal(new[] { "c", "a", "b", "d" }, list.GetItems());
			Assert.True(list.Contains(new[] { "x", "d" }));
			Assert.False(list.Contains((string[])null));
			list.SetItems(new[] { "e", "e" });
			Assert.Single(list);
		}

		private static IQualifiedDouble[] Vector(params double[] values)
		{
			IQualifiedDouble[] vector = new IQualifiedDouble[values.Length];
			for (int i = 0; i < values.Length; i++)
				vector[i] = new QualifiedDouble(values[i]);
			return vector;
		}
	}
}
