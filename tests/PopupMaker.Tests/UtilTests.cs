/*
 * Checks the Util helpers on small inputs and their edge cases: empty parts, missing or empty
 * markers in the string helpers, a write that cannot happen, and joining an empty list.
 */
using System;
using System.Collections;
using System.IO;
using Xunit;

namespace PopupMaker.Tests
{
	public class UtilTests
	{
		readonly Util u = new Util();

		[Fact]
		public void SplitByStringKeepsEmptyPartsAndTheWholeTextWithoutMatch()
		{
			Assert.Equal(new[] { "a", "b", "", "c" }, u.SplitByString("a,b,,c", ","));
			// A separator at the end leaves an empty last part, and text without the separator
			// comes back whole.
			Assert.Equal(new[] { "a", "" }, u.SplitByString("a#==#", "#==#"));
			Assert.Equal(new[] { "abc" }, u.SplitByString("abc", ","));
		}

		[Fact]
		public void DeleteBetweenRemovesTheFirstMarkedSpanAndDeleteAllBetweenEvery()
		{
			Assert.Equal("xz<!--w-->", u.DeleteBetween("x<!--y-->z<!--w-->", "<!--", "-->"));
			Assert.Equal("xz", u.DeleteAllBetween("x<!--y-->z<!--w-->", "<!--", "-->"));
			// An unclosed or unopened span leaves the text as it was, while input of only a space
			// and newline comes back empty.
			Assert.Equal("x<!--y", u.DeleteBetween("x<!--y", "<!--", "-->"));
			Assert.Equal("xy-->", u.DeleteBetween("xy-->", "<!--", "-->"));
			Assert.Equal("", u.DeleteBetween(" \n", "<!--", "-->"));
		}

		[Fact]
		public void GetBetweenReadsBetweenMarkersToTheEndOrNothing()
		{
			Assert.Equal("b", u.GetBetween("a[b]c", "[", "]"));
			// An empty end marker reads to the end, and an empty start marker reads from the
			// beginning.
			Assert.Equal("b]c", u.GetBetween("a[b]c", "[", ""));
			Assert.Equal("a[b", u.GetBetween("a[b]c", "", "]"));
			Assert.Equal("", u.GetBetween("a[b]c", "{", "]"));
			// A start marker at the very end leaves nothing before an end marker.
			Assert.Equal("", u.GetBetween("a[", "[", "]"));
			Assert.Equal("", u.GetUnCaseBetween("a<B>", "<b>", "</b>"));
		}

		[Fact]
		public void SaveToFileShowsWhyItCouldNotWrite()
		{
			// The folder in this path does not exist, so the write fails and one message box
			// reports it.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "a.html");
			Assert.Single(Modal.Boxes(() => u.SaveToFile(path, "x")));
		}

		[Fact]
		public void ImplodeJoinsWithTheClueAndGivesEmptyForNoItems()
		{
			Assert.Equal("'a','b'", u.implode(",", new ArrayList { "'a'", "'b'" }));
			Assert.Equal("", u.implode(",", new ArrayList()));
		}
	}
}
