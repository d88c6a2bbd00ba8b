/*
 * Checks the Completion.Context union and the FsacSemanticTokenSites.Ranges record from C#: case
 * testers and tags, ordering by tag with null first, casts that fail on other types, hashing and
 * equality for use as keys, and ToString text. Range values are built from a fixed file name and
 * one line, so arrays differ only where a test varies a column.
 */
using System;
using System.Collections.Generic;
using FSharp.Compiler.Text;
using FsAutoComplete;
using Microsoft.FSharp.Core;
using Xunit;
using Context = FsAutoComplete.Completion.Context;
using Range = FSharp.Compiler.Text.Range;

public class CompletionContextTests {
  [Fact]
  public void EachCaseTellsWhichItIs() {
    Assert.True(Context.StringLiteral.IsStringLiteral);
    Assert.False(Context.StringLiteral.IsUnknown);
    Assert.True(Context.Unknown.IsUnknown);
    Assert.False(Context.Unknown.IsSynType);
    Assert.True(Context.SynType.IsSynType);
    Assert.False(Context.SynType.IsStringLiteral);
    // Tags run 0, 1, 2 in declaration order, and the ordering test below relies on comparison
    // following them.
    Assert.Equal(new[] { 0, 1, 2 }, new[] { Context.StringLiteral.Tag, Context.Unknown.Tag, Context.SynType.Tag });
  }

  [Fact]
  public void OrdersByTagWithNullFirstThroughEveryOverload() {
    // With tags StringLiteral 0, Unknown 1, SynType 2, the list sorts as null, 0, 1, 2 whatever
    // its starting order.
    var sorted = new List<Context> { Context.SynType, null, Context.StringLiteral, Context.Unknown };
    sorted.Sort();
    Assert.Equal(new[] { null, Context.StringLiteral, Context.Unknown, Context.SynType }, sorted);
    Assert.Equal(1, Context.SynType.CompareTo(Context.StringLiteral));
    Assert.Equal(-1, Context.StringLiteral.CompareTo((object)Context.SynType));
    Assert.Equal(1, Context.SynType.CompareTo((object)Context.StringLiteral, Comparer<object>.Default));
    Assert.Equal(0, Context.Unknown.CompareTo((object)Context.Unknown, Comparer<object>.Default));
    // Every overload, typed, object and comparer-taking, returns exactly 1 when the other side is
    // null.
    Assert.Equal(1, Context.StringLiteral.CompareTo((Context)null));
    Assert.Equal(1, Context.StringLiteral.CompareTo((object)null));
    Assert.Equal(1, Context.StringLiteral.CompareTo(null, Comparer<object>.Default));
  }

  [Fact]
  public void CompareToAnotherTypeThrows() {
    Assert.Throws<InvalidCastException>(() => Context.Unknown.CompareTo("Unknown"));
    Assert.Throws<InvalidCastException>(() => Context.Unknown.CompareTo("Unknown", Comparer<object>.Default));
  }

  [Fact]
  public void ServesAsDictionaryKey() {
    var weights = new Dictionary<Context, int> { [Context.StringLiteral] = 0, [Context.Unknown] = 1, [Context.SynType] = 2 };
    Assert.Equal(2, weights[Context.SynType]);
    Assert.Equal(Context.Unknown.GetHashCode(), Context.Unknown.GetHashCode(EqualityComparer<object>.Default));
    Assert.False(Context.Unknown.Equals(Context.SynType));
    Assert.False(Context.Unknown.Equals((object)null));
    Assert.False(Context.Unknown.Equals("Unknown", EqualityComparer<object>.Default));
  }

  [Fact]
  public void ToStringGivesTheCaseName() {
    Assert.Equal(new[] { "StringLiteral", "Unknown", "SynType" },
      new[] { Context.StringLiteral.ToString(), Context.Unknown.ToString(), Context.SynType.ToString() });
  }
}

public class RangesTests {
  static Range R(int line, int start, int end) =>
    RangeModule.mkRange("a.fs", PositionModule.mkPos(line, start), PositionModule.mkPos(line, end));

  /// <summary>
  /// Only the end column of the second definition range changes, so Sites(9) and Sites(10) differ
  /// in one array element.
  /// </summary>
  static FsacSemanticTokenSites.Ranges Sites(int definitionEnd) =>
    new FsacSemanticTokenSites.Ranges(new[] { R(3, 8, 11) }, new[] { R(3, 4, 7), R(7, 4, definitionEnd) }, new Range[0]);

  [Fact]
  public void ComparesArraysElementByElement() {
    // Each Sites call makes new arrays, so the two Sites(9) entries collapse only if equality and
    // hashing compare elements rather than array references.
    var set = new HashSet<FsacSemanticTokenSites.Ranges> { Sites(9), Sites(9), Sites(10) };
    Assert.Equal(2, set.Count);
    Assert.True(Sites(9).Equals(Sites(9), LanguagePrimitives.GenericEqualityComparer));
    Assert.False(Sites(9).Equals((object)Sites(10)));
    Assert.False(Sites(9).Equals((object)null));
    Assert.False(Sites(9).Equals("Sites", EqualityComparer<object>.Default));
  }

  [Fact]
  public void ToStringPrintsEveryField() {
    // Replace turns CRLF into LF so the expected multi-line record text matches whichever newline
    // the formatter emits.
    Assert.Equal("{ Parameters = [|(3,8--3,11)|]\n  Definitions = [|(3,4--3,7); (7,4--7,9)|]\n  Declarations = [||] }",
      Sites(9).ToString().Replace("\r\n", "\n"));
  }
}
