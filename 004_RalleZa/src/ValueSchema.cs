/*
 * Builds a lookup table from resolved string keys to ValueSchema entries. Each entry pairs an
 * array of booleans with an array of integer codes, and CodeCount caches the code array's length.
 * CreateTable is the only place instances are made, because the constructor is private. Every call
 * returns a new dictionary with new entries, so callers that change a table or its arrays do not
 * affect tables from other calls. The table is plain data: the code here only stores the values
 * and gives no meaning to the flags or codes.
 */
using System;
using System.Collections.Generic;

internal sealed class ValueSchema
{
  /// <summary>
  /// Public and mutable, so the array can be replaced or changed after construction. In the table
  /// its length is 1, 2 or 4. Entries with one code mostly carry two flags, entries with two codes
  /// mostly carry four, and a few entries break this pattern, so the length cannot be inferred from
  /// CodeCount.
  /// </summary>
  public bool[] Flags;
  /// <summary>
  /// Public and mutable like Flags. The table holds one or two codes per entry. A code can repeat
  /// inside one entry, as in {289, 289} and {266, 266}, and the same code can appear in several
  /// entries.
  /// </summary>
  public int[] Codes;
  /// <summary>
  /// This is set once from the array passed to the constructor. Replacing or resizing Codes
  /// afterwards does not update it, so the two can drift apart if a caller swaps the array. For
  /// {289, 289} it is 2, because duplicates are counted.
  /// </summary>
  public int CodeCount;

  /// <summary>
  /// The arrays are stored by reference, not copied. Any later change a caller makes through Flags
  /// or Codes is seen by everyone holding this entry.
  /// </summary>
  private ValueSchema(bool[] states, int[] acceptedRequest)
  {
    this.Flags = states;
    this.Codes = acceptedRequest;
    // The cast to Array only reads Length. A null array would throw here, but every entry in
    // CreateTable supplies a non-null array.
    this.CodeCount = ((Array) acceptedRequest).Length;
  }

  /// <summary>
  /// Each key is resolved through StringResolver when the table is built, so the keys depend on
  /// that resolver at run time. The initializer uses index assignment rather than Add. If two ids
  /// resolve to the same string, the later entry silently replaces the earlier one instead of
  /// throwing.
  /// </summary>
  public static Dictionary<string, ValueSchema> CreateTable()
  {
    // The entries fall into a few shapes. Most have flags {false, true} and a single code. One
    // pair differs only in a single flag, false or true, with the same code 28. Several have flags
    // {false, false, true, true} with two codes, many starting with 42, 56 or 29. Two pairs repeat
    // the same two codes, once with all-false flags of length 2 and once with {true, true}: 347
    // and 19, then 29 and 42. new bool[n] with no initializer yields n false values.
    return new Dictionary<string, ValueSchema>()
    {
      [StringResolver.GetString(-3867243)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 1 }),
      [StringResolver.GetString(-3867261)] = new ValueSchema(new bool[1], new int[1]
      {
        28
      }),
      [StringResolver.GetString(-3867150)] = new ValueSchema(new bool[1]{ true }, new int[1]
      {
        28
      }),
      [StringResolver.GetString(-3867165)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]
      {
        347
      }),
      [StringResolver.GetString(-3867175)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]
      {
        336
      }),
      [StringResolver.GetString(-3867178)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]
      {
        333
      }),
      [StringResolver.GetString(-3867198)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]
      {
        331
      }),
      [StringResolver.GetString(-3867585)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]
      {
        56
      }),
      [StringResolver.GetString(-3867595)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]
      {
        42
      }),
      [StringResolver.GetString(-3867615)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]
      {
        57
      }),
      [StringResolver.GetString(-3867619)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]
      {
        15
      }),
      [StringResolver.GetString(-3867637)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[2]{ 289, 289 }),
      [StringResolver.GetString(-3867648)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[2]{ 266, 266 }),
      [StringResolver.GetString(-3816468)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 2 }),
      [StringResolver.GetString(-3816854)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 3 }),
      [StringResolver.GetString(-3867524)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 4 }),
      [StringResolver.GetString(-3867532)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 5 }),
      [StringResolver.GetString(-3867540)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 6 }),
      [StringResolver.GetString(-3867548)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 7 }),
      [StringResolver.GetString(-3867556)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 8 }),
      [StringResolver.GetString(-3867564)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 9 }),
      [StringResolver.GetString(-3867572)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 10 }),
      [StringResolver.GetString(-3814307)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 11 }),
      [StringResolver.GetString(-3837518)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 12 }),
      [StringResolver.GetString(-3867580)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 30 }),
      [StringResolver.GetString(-3867460)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 48 }),
      [StringResolver.GetString(-3867468)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 46 }),
      [StringResolver.GetString(-3867476)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 32 }),
      [StringResolver.GetString(-3867484)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 18 }),
      [StringResolver.GetString(-3867492)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 33 }),
      [StringResolver.GetString(-3867500)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 34 }),
      [StringResolver.GetString(-3867508)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 35 }),
      [StringResolver.GetString(-3867516)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 23 }),
      [StringResolver.GetString(-3867396)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 36 }),
      [StringResolver.GetString(-3867404)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 37 }),
      [StringResolver.GetString(-3867412)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 38 }),
      [StringResolver.GetString(-3867420)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 50 }),
      [StringResolver.GetString(-3867428)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 49 }),
      [StringResolver.GetString(-3867436)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 24 }),
      [StringResolver.GetString(-3867444)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 25 }),
      [StringResolver.GetString(-3867452)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 16 }),
      [StringResolver.GetString(-3866820)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 19 }),
      [StringResolver.GetString(-3856911)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 31 }),
      [StringResolver.GetString(-3866828)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 20 }),
      [StringResolver.GetString(-3866836)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 22 }),
      [StringResolver.GetString(-3866844)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 47 }),
      [StringResolver.GetString(-3866852)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 17 }),
      [StringResolver.GetString(-3866860)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 45 }),
      [StringResolver.GetString(-3866868)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 21 }),
      [StringResolver.GetString(-3866876)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 44 }),
      [StringResolver.GetString(-3808816)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 57 }),
      [StringResolver.GetString(-3802671)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 51 }),
      [StringResolver.GetString(-3804412)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 52 }),
      [StringResolver.GetString(-3804262)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 53 }),
      [StringResolver.GetString(-3841675)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 26 }),
      [StringResolver.GetString(-3803034)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 27 }),
      [StringResolver.GetString(-3858165)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 43 }),
      [StringResolver.GetString(-3837615)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 39 }),
      [StringResolver.GetString(-3807248)] = new ValueSchema(new bool[2]
      {
        false,
        true
      }, new int[1]{ 40 }),
      [StringResolver.GetString(-3832832)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 42, 40 }),
      [StringResolver.GetString(-3822677)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 42, 39 }),
      [StringResolver.GetString(-3837607)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 42, 43 }),
      [StringResolver.GetString(-3866756)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 42, 8 }),
      [StringResolver.GetString(-3872846)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 42, 6 }),
      [StringResolver.GetString(-3866764)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 42, 10 }),
      [StringResolver.GetString(-3834001)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 42, 11 }),
      [StringResolver.GetString(-3866772)] = new ValueSchema(new bool[2], new int[2]
      {
        347, 19
      }),
      [StringResolver.GetString(-3866797)] = new ValueSchema(new bool[2]{ true, true }, new int[2]
      {
        347,
        19
      }),
      [StringResolver.GetString(-3866804)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 347, 32 }),
      [StringResolver.GetString(-3866696)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 56, 42 }),
      [StringResolver.GetString(-3866712)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 56, 57 }),
      [StringResolver.GetString(-3866728)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 29, 42 }),
      [StringResolver.GetString(-3866737)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 56, 62 }),
      [StringResolver.GetString(-3866630)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 29, 47 }),
      [StringResolver.GetString(-3866635)] = new ValueSchema(new bool[4]
      {
        false,
        false,
        true,
        true
      }, new int[2]{ 56, 33 }),
      [StringResolver.GetString(-3866655)] = new ValueSchema(new bool[2], new int[2]
      {
        29, 42
      }),
      [StringResolver.GetString(-3866677)] = new ValueSchema(new bool[2]{ true, true }, new int[2]
      {
        29,
        42
      })
    };
  }
}
