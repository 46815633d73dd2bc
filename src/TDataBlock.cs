/*
 * Plain data records: TDataBlock carries an identifier, a type, names and a flash data reference,
 * along with lists of TSegment, TOwnIndent and TSDG entries. TSegment and TOwnIndent hold only
 * fields that start at their defaults.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NormeRen
{
  public class TSegment
  {
    public string FID;
    public string FShortName;
    public string FLongName;
    public ulong FSouceStartAddress;
    public int FUncompressedSize;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TSegment()
    {
    }
  }

  public class TOwnIndent
  {
    public string FID;
    public string FShortName;
    public string FLongName;
    public EIDENT_VALUE_TYPE FIdentValue_Type;
    public string FIdentValue_Name;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TOwnIndent()
    {
    }
  }

  public class TDataBlock
  {
    public string FID;
    public string FType;
    public string FShortName;
    public string FLongName;
    public string FFlashDataRef;
    public List<TSegment> FSegments;
    public List<TOwnIndent> FOwnIdents;
    public List<TSDG> FSDGs;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TDataBlock()
    {
      // All three lists start empty rather than null, so code filling a block can call Add on them
      // straight away.
      FSegments = new List<TSegment>();
      FOwnIdents = new List<TOwnIndent>();
      FSDGs = new List<TSDG>();
    }
  }
}
