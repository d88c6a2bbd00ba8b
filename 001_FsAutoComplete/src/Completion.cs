/*
 * Defines a completion context value with three cases (string literal, unknown, type annotation),
 * each kept as one shared instance identified by an integer tag. Callers choose a case through the
 * static properties and test it through the Is properties or Tag. Equality, ordering and hashing
 * look only at that tag, so two Context values with the same tag are equal and sort by tag number.
 * Text output goes through FSharp.Core's %A formatting.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace FsAutoComplete {
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class Completion {
    /// <summary>
    /// Tries to find information to prioritize certain completion list items over others.
    /// StringLiteral: the cursor is within a string, so declarations and literals make no sense there.
    /// Unknown: no special context.
    /// SynType: the cursor is after the colon of a parameter type or constructor definition.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [RequireQualifiedAccess]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class Context : IEquatable<Completion.Context>, IStructuralEquatable, System.IComparable<Completion.Context>, System.IComparable, IStructuralComparable {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int _tag;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly Completion.Context _unique_StringLiteral = new Completion.Context(0);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly Completion.Context _unique_Unknown = new Completion.Context(1);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly Completion.Context _unique_SynType = new Completion.Context(2);

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Completion.Context))]
      [DebuggerNonUserCode]
      internal Context(int _tag) {
        this._tag = _tag;
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static Context StringLiteral {
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        get {
          return _unique_StringLiteral;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsStringLiteral {
        [DebuggerNonUserCode]
        get {
          // The Is properties check the tag, not the reference, so they also hold for any
          // separately built instance with that tag.
          return this.Tag == 0;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static Context Unknown {
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        get {
          return _unique_Unknown;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsUnknown {
        [DebuggerNonUserCode]
        get {
          return this.Tag == 1;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static Context SynType {
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        get {
          return _unique_SynType;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsSynType {
        [DebuggerNonUserCode]
        get {
          return this.Tag == 2;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int Tag {
        [DebuggerNonUserCode]
        get {
          return this._tag;
        }
      }

      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay() {
        // Builds the debugger display string with FSharp.Core structured formatting. The format
        // object is created anew on every call.
        PrintfFormat<FSharpFunc<Completion.Context, string>, Unit, string, string> format = new PrintfFormat<FSharpFunc<Completion.Context, string>, Unit, string, string, Completion.Context>("%+0.8A");
        return ExtraTopLevelOperators.PrintFormatToString(format).Invoke(this);
      }

      public override string ToString() {
        // Uses the same %A formatting as the debugger display, without its extra format flags.
        PrintfFormat<FSharpFunc<Completion.Context, string>, Unit, string, string> format = new PrintfFormat<FSharpFunc<Completion.Context, string>, Unit, string, string, Completion.Context>("%+A");
        return ExtraTopLevelOperators.PrintFormatToString(format).Invoke(this);
      }

      public int CompareTo(Completion.Context obj) {
        // A null argument sorts before this instance. Otherwise the tag difference is clamped to
        // -1, 0 or 1. For example, SynType (2) against StringLiteral (0) gives 2, which is
        // returned as 1.
        int result = this == null ? obj == null ? 0 : -1 : obj == null ? 1 : this._tag - obj._tag;
        return result == 0 ? 0 : 0 < result ? 1 : -1;
      }

      public int CompareTo(object obj) {
        // A non-Context argument makes the cast throw InvalidCastException. A null argument passes
        // the cast and compares as 1.
        return this.CompareTo((Completion.Context) obj);
      }

      public int CompareTo(object obj, IComparer comp) {
        Completion.Context other = (Completion.Context) obj;
        // The comparer argument is not used, so this gives the same order as the typed CompareTo.
        int result = this == null ? other == null ? 0 : -1 : other == null ? 1 : this._tag - other._tag;
        return result == 0 ? 0 : 0 < result ? 1 : -1;
      }

      public int GetHashCode(IEqualityComparer comp) {
        // The hash is the tag itself, so the three cases hash to 0, 1 and 2. The comparer is
        // ignored.
        return this == null ? 0 : this._tag;
      }

      public sealed override int GetHashCode() {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      public bool Equals(object obj, IEqualityComparer comp) {
        Completion.Context other = obj as Completion.Context;
        // The as cast turns null or any other type into null, so the result is false rather than
        // an exception.
        return other != null && this.Equals(other, comp);
      }

      public bool Equals(Completion.Context obj, IEqualityComparer comp) {
        return this == null ? obj == null : obj != null && this._tag == obj._tag;
      }

      public bool Equals(Completion.Context obj) {
        // Equal exactly when both tags match, which keeps Equals consistent with the tag-based
        // hash code.
        return this == null ? obj == null : obj != null && this._tag == obj._tag;
      }

      public sealed override bool Equals(object obj) {
        Completion.Context other = obj as Completion.Context;
        return other != null && this.Equals(other);
      }
    }
  }
}
