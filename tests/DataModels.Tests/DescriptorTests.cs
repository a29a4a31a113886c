/*
 * Exercises descriptors and their sets with xUnit facts; throughout, a descriptor's name decides
 * equality, order and lookup, while descriptions, tags and units do not.
 */
using System;
using Agilent.B1500.DataModels;
using Xunit;

namespace DataModels.Tests
{
	public class DescriptorTests
	{
		// Job 21
		[Fact]
		public void DescriptorSetRefusesDuplicateNamesUnlessForced()
		{
			DescriptorSet set = new DescriptorSet();
			set.Add(new Descriptor("Vd", "first"));
			Assert.Throws<ArgumentException>(() => set.Add(new Descriptor("Vd", "second")));
			// ForceAdd stores a duplicate name that Add refuses, and Find returns the first
			// descriptor added under that name.
			set.ForceAdd(new Descriptor("Vd", "second"));
			Assert.Equal(2, set.Count);
			Assert.Equal("first", DescriptorFinder.Find("Vd", set).Description);
		}

		[Fact]
		public void DescriptorsCompareByNameAndFinderChecksItsSet()
		{
			Descriptor vd = new Descriptor("Vd", "drain", "tag1");
			Assert.Equal(vd, new Descriptor("Vd", "other", "tag2"));
			Assert.True(vd.CompareTo(new Descriptor("Vg")) < 0);
			// Any descriptor sorts after null, and comparing with a plain string throws.
			Assert.Equal(1, vd.CompareTo(null));
			Assert.Throws<ArgumentException>(() => vd.CompareTo("Vd"));

			DescriptorSet set = new DescriptorSet();
			set.Add(vd);
			set.Add(new Descriptor("Id"));
			Assert.Equal("Vd, Id", set.ToString());
			Assert.Equal(1, DescriptorFinder.IndexOf("Id", set));
			// Lookup by name is case-sensitive, so "id" finds nothing.
			Assert.Null(DescriptorFinder.Find("id", set));
			Assert.Throws<ArgumentNullException>(() => DescriptorFinder.Find("Vd", null));
			Assert.Throws<ArgumentNullException>(() => set.Add(null));
			Assert.Throws<ArgumentNullException>(() => set.ForceAdd(null));
		}

		// Job 22
		[Fact]
		public void DatumDescriptorSetDropsRefusesAndSorts()
		{
			// The constructor drops the repeated Vg, yet Add throws on an existing name even with
			// another unit; Sort then orders by name.
			DatumDescriptorSet set = new DatumDescriptorSet(new DatumDescriptor("Vg"), new DatumDescriptor("Id"), new DatumDescriptor("Vg"));
			Assert.Equal(2, set.Count);
			Assert.Throws<ArgumentException>(() => set.Add(new DatumDescriptor("Id", PhysicalUnit.Current)));
			set.Sort();
			Assert.Equal("Id", set[0].Name);
			Assert.Equal("Vg", set[1].Name);
		}

		[Fact]
		public void DatumDescriptorsCompareByTrimmedNameAndTheSetChecksNulls()
		{
			DatumDescriptor id = new DatumDescriptor(" Id ", PhysicalUnit.Current);
			Assert.Equal("Id", id.Name);
			Assert.Equal(id, new DatumDescriptor("Id", PhysicalUnit.Voltage));
			Assert.False(id.Equals("Id"));
			Assert.Throws<ArgumentException>(() => id.CompareTo("Id"));

			// A null element throws ArgumentException but a null array ArgumentNullException;
			// Remove with another set removes the descriptors whose names match.
			Assert.Throws<ArgumentException>(() => new DatumDescriptorSet(id, null));
			Assert.Throws<ArgumentNullException>(() => new DatumDescriptorSet((DatumDescriptor[])null));
			DatumDescriptorSet set = new DatumDescriptorSet(id, new DatumDescriptor("Vd"));
			Assert.Throws<ArgumentNullException>(() => set.Add(null));
			set.Remove(new DatumDescriptorSet(new DatumDescriptor("Id")));
			Assert.Equal(new[] { "Vd" }, Array.ConvertAll(set.ToArray(), d => d.Name));
		}
	}
}
