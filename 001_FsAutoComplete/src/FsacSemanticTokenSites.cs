/*
 * Holds three arrays of source ranges, named parameters, definitions and declarations, as one
 * read-only record with F# structural equality, hashing and printing. Equality and hashing look at
 * the contents of the arrays rather than their references, so two records built from different
 * arrays holding equal ranges compare equal and hash alike.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using FSharp.Compiler.Text;
using Range = FSharp.Compiler.Text.Range;

namespace FsAutoComplete
{
    public static class FsacSemanticTokenSites
    {
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Ranges: IEquatable<Ranges>, IStructuralEquatable
        {
            internal Range[] parametersField;
            internal Range[] definitionsField;
            internal Range[] declarationsField;

            /// <summary>
            /// The constructor stores the given arrays as they are, so later changes to those
            /// arrays change this record's equality and hash.
            /// </summary>
            public Ranges(Range[] parameters, Range[] definitions, Range[] declarations) { parametersField = parameters; definitionsField = definitions; declarationsField = declarations; }

            /// <summary>
            /// The field index numbers fix the record's field order: parameters, then definitions,
            /// then declarations.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public Range[] Parameters { get { return this.parametersField; } }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public Range[] Definitions { get { return this.definitionsField; } }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public Range[] Declarations { get { return this.declarationsField; } }

            /// <summary>
            /// Formats with the %+A specifier, which prints each field name together with its
            /// contents.
            /// </summary>
            public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Ranges, string>>(new PrintfFormat<FSharpFunc<Ranges, string>, Unit, string, string, Ranges>("%+A")).Invoke(this); }

            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
               if (this == null) { return 0 ; } else {
                  // Hashes the fields in reverse of their declared order, declarations first; each
                  // step adds a constant, the field's hash and a shifted mix of the running total,
                  // so swapping two arrays between fields usually changes the result.
                  int num = 0;
                  num = (-1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Range[]>(comp, this.declarationsField) + ((num << 6) + (num >> 2)));
                  num = (-1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Range[]>(comp, this.definitionsField) + ((num << 6) + (num >> 2)));
                  num = (-1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Range[]>(comp, this.parametersField) + ((num << 6) + (num >> 2)));
                  return num;
               }
            }
            public override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

            /// <summary>
            /// Compares the fields in declared order with the supplied comparer, stopping at the
            /// first pair of arrays that differ.
            /// </summary>
            public bool Equals(Ranges obj, System.Collections.IEqualityComparer comp)
            {
               if (this == null) { return obj == null; } else if (obj == null) { return false ; } else { return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Range[]>(comp, this.parametersField, obj.parametersField) && (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Range[]>(comp, this.definitionsField, obj.definitionsField) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Range[]>(comp, this.declarationsField, obj.declarationsField)); }
            }

            /// <summary>
            /// Any object that is not a Ranges, including null, is unequal.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
               Ranges o = obj as Ranges;
               if (object.ReferenceEquals(o, null)) { return false ; } else { return this.Equals(o, comp); }
            }
            /// <summary>
            /// Uses the same field-by-field comparison as above, but with F#'s default equality
            /// instead of a supplied comparer.
            /// </summary>
            public bool Equals(Ranges obj) {
               if (this == null) { return obj == null; } else if (obj == null) { return false ; } else { return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Range[]>(this.parametersField, obj.parametersField) && (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Range[]>(this.definitionsField, obj.definitionsField) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Range[]>(this.declarationsField, obj.declarationsField)); }
            }
            public override bool Equals(object obj) {
               Ranges o = obj as Ranges;
               if (object.ReferenceEquals(o, null)) { return false ; } else { return this.Equals(o); }
            }
        }
    }
}
