/*
 * TSession holds a session's ID and names, a list of TSecurity entries, data block references kept
 * as plain strings, and TSDG entries; the constructor makes all three lists empty, not null.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using odxLib;
using odxLib.Enumerations;

using LiquidTechnologies.Runtime;

namespace NormeRen
{
  public class TSession
  {
    public string FID;
    public string FShortName;
    public string FLongName;
    public List<TSecurity> FSecurities;
    public List<string> FDataBlockRefs;
    public List<TSDG> FSDGs;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TSession()
    {
      FSecurities = new List<TSecurity>();
      FDataBlockRefs = new List<string>();
      FSDGs = new List<TSDG>();
    }
  }

}
