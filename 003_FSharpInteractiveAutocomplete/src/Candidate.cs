/*
 * Holds an immutable pair of a name and help text, with value equality, hashing and ordering over
 * both strings. Candidates can therefore be sorted, compared and used as keys. Ordering compares
 * names first and uses help only to break ties, both ordinally. Equality needs both strings to
 * match.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace FSharp.InteractiveAutocomplete
{
  /// <summary>
  /// The mapping attributes expose the two fields as an F# record, with Name at position 0 and Help
  /// at position 1.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.RecordType)]
  [Serializable]
  public sealed class Candidate : IEquatable<Candidate>, IStructuralEquatable, IComparable<Candidate>, IComparable, IStructuralComparable
  {
    [CompilerGenerated]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string name;

    [CompilerGenerated]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string help;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string Name
    {
      [DebuggerStepThrough]
      [CompilerGenerated]
      get
      {
        return name;
      }
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public string Help
    {
      [DebuggerStepThrough]
      [CompilerGenerated]
      get
      {
        return help;
      }
    }

    /// <summary>
    /// Either argument may be null; the comparison, equality and hash code all accept null strings.
    /// </summary>
    public Candidate(string name, string help)
    {
      this.name = name;
      this.help = help;
    }

    [CompilerGenerated]
    [DebuggerNonUserCode]
    public int CompareTo(Candidate obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          // The comparison is ordinal and ignores culture, so "Zeta" sorts before "alpha" because
          // 'Z' (90) is less than 'a' (97). The result is a difference, not just -1 or 1, so
          // callers should test only its sign.
          int num = string.CompareOrdinal(name, obj.name);
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          // Equal names let help decide, and a result of 0 means both strings match.
          return string.CompareOrdinal(help, obj.help);
        }
        // A null argument sorts below any instance.
        return 1;
      }
      if (obj != null)
      {
        return -1;
      }
      return 0;
    }

    public int CompareTo(object obj)
    {
      // A non-Candidate argument throws InvalidCastException, and null yields 1.
      return CompareTo((Candidate)obj);
    }

    [CompilerGenerated]
    [DebuggerNonUserCode]
    public int CompareTo(object obj, IComparer comp)
    {
      // Orders exactly like the typed CompareTo: name, then help.
      Candidate candidate = (Candidate)obj;
      if (this != null)
      {
        if (candidate != null)
        {
          int num = string.CompareOrdinal(name, candidate.name);
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          return string.CompareOrdinal(help, candidate.help);
        }
        return 1;
      }
      if (candidate != null)
      {
        return -1;
      }
      return 0;
    }

    [CompilerGenerated]
    [DebuggerNonUserCode]
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this == null)
      {
        return 0;
      }
      int num = 0;
      // Help is hashed first and then folded into the name's hash with a constant and shifted
      // copies, so swapping name and help usually changes the hash. A null field adds 0, and on
      // this first step the shifts of 0 add nothing.
      num = -1640531527 + ((help == null) ? 0 : help.GetHashCode()) + ((num << 6) + (num >> 2));
      return -1640531527 + ((name == null) ? 0 : name.GetHashCode()) + ((num << 6) + (num >> 2));
    }

    [CompilerGenerated]
    [DebuggerNonUserCode]
    public sealed override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    [CompilerGenerated]
    [DebuggerNonUserCode]
    public bool Equals(object obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        Candidate candidate = obj as Candidate;
        if (candidate != null)
        {
          // Ordinal, case-sensitive match; two null strings count as equal.
          if (string.Equals(name, candidate.name))
          {
            return string.Equals(help, candidate.help);
          }
          return false;
        }
        return false;
      }
      return obj == null;
    }

    [CompilerGenerated]
    [DebuggerNonUserCode]
    public bool Equals(Candidate obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          if (string.Equals(name, obj.name))
          {
            return string.Equals(help, obj.help);
          }
          return false;
        }
        return false;
      }
      return obj == null;
    }

    [CompilerGenerated]
    [DebuggerNonUserCode]
    public sealed override bool Equals(object obj)
    {
      // Null or a non-Candidate object gives false.
      Candidate candidate = obj as Candidate;
      if (candidate != null)
      {
        return Equals(candidate);
      }
      return false;
    }
  }
}
