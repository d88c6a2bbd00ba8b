/*
 * Checks Candidate ordering and equality: a sort places null first and then orders by name
 * ordinally and by help, both CompareTo overloads treat null as smaller and throw on other types,
 * and equal candidates share hash codes so duplicates collapse in a HashSet.
 */
using System;
using System.Collections.Generic;
using FSharp.InteractiveAutocomplete;
using Xunit;

public class CandidateTests {
  [Fact]
  public void SortsOrdinallyByNameThenHelp() {
    var list = new List<Candidate> { new Candidate("map", "b"), new Candidate("apply", "a"), null, new Candidate("map", "a"), new Candidate("Zip", "z") };
    list.Sort();
    // Ordinal order puts "Zip" before "apply" since 'Z' is 90 and 'a' is 97; the two "map" entries
    // are then split by Help.
    Assert.Equal(new[] { null, "Zip", "apply", "map", "map" }, list.ConvertAll(c => c?.Name));
    Assert.Equal("a", list[3].Help);
    Assert.True(new Candidate("map", "b").CompareTo(new Candidate("map", "a"), Comparer<object>.Default) > 0);
    Assert.True(new Candidate("Zip", "z").CompareTo(new Candidate("apply", "a"), Comparer<object>.Default) < 0);
    Assert.Equal(1, new Candidate("map", "a").CompareTo((object)null));
    Assert.Equal(1, new Candidate("map", "a").CompareTo(null, Comparer<object>.Default));
  }

  [Fact]
  public void CompareToAnotherTypeThrows() {
    Assert.Throws<InvalidCastException>(() => new Candidate("map", "a").CompareTo("map"));
    Assert.Throws<InvalidCastException>(() => new Candidate("map", "a").CompareTo("map", Comparer<object>.Default));
  }

  [Fact]
  public void EqualCandidatesCollapseInASet() {
    // Five entries give three: each duplicate pair, including the one with null Name and Help,
    // counts once.
    var set = new HashSet<Candidate> { new Candidate("map", "a"), new Candidate("map", "a"), new Candidate("map", "b"), new Candidate(null, null), new Candidate(null, null) };
    Assert.Equal(3, set.Count);
    Assert.Equal(new Candidate("map", "a").GetHashCode(), new Candidate("map", "a").GetHashCode(EqualityComparer<object>.Default));
    Assert.True(new Candidate("map", "a").Equals(new Candidate("map", "a"), EqualityComparer<object>.Default));
    Assert.False(new Candidate("map", "a").Equals(new Candidate("a", "map"), EqualityComparer<object>.Default));
    Assert.False(new Candidate("map", "a").Equals((object)null));
  }
}
