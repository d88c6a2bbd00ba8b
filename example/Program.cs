/*
 * Prints how three library types behave under sorting, set membership and ToString: Candidate
 * names after a sort, the count of a set given two equal candidates, Completion.Context cases
 * after a sort, and a semantic-token Ranges value.
 */
using System;
using System.Collections.Generic;
using FSharp.Compiler.Text;
using FSharp.InteractiveAutocomplete;
using FsAutoComplete;
using Range = FSharp.Compiler.Text.Range;

static class Program {
  /// <summary>
  /// Builds a range on a single line of "Example.fs" from column start to column end.
  /// </summary>
  static Range R(int line, int start, int end) =>
    RangeModule.mkRange("Example.fs", PositionModule.mkPos(line, start), PositionModule.mkPos(line, end));

  static void Main() {
    var candidates = new List<Candidate> { new Candidate("map", "List.map"), new Candidate("Zip", "Seq.zip"), new Candidate("apply", "apply f x") };
    candidates.Sort();
    Console.WriteLine("Candidates sorted: " + string.Join(", ", candidates.ConvertAll(c => c.Name)));
    var set = new HashSet<Candidate> { new Candidate("map", "List.map"), new Candidate("map", "List.map") };
    Console.WriteLine("Two equal candidates in a set: " + set.Count);

    var contexts = new List<Completion.Context> { Completion.Context.SynType, Completion.Context.StringLiteral, Completion.Context.Unknown };
    contexts.Sort();
    Console.WriteLine("Contexts in order: " + string.Join(" < ", contexts));

    FsacSemanticTokenSites.Ranges Sites() => new FsacSemanticTokenSites.Ranges(new[] { R(3, 8, 11) }, new[] { R(3, 4, 7), R(7, 4, 9) }, new Range[0]);
    Console.WriteLine(Sites());
    // Sites is called twice here, so the two values hold separate arrays.
    Console.WriteLine("Equal to one built from equal arrays: " + Sites().Equals(Sites()));
  }
}
