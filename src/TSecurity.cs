/*
 * TSecurity groups four TSecurityInto records, and each record pairs an ESESSION_SUB_ELEM_TYPE
 * kind with a name.
 */
using System.Runtime.CompilerServices;

namespace NormeRen
{
  public class TSecurityInto
  {
    public ESESSION_SUB_ELEM_TYPE FType;
    public string FName;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TSecurityInto()
    {
    }
  }

  public class TSecurity
  {
    public TSecurityInto FSecurityMethod;
    public TSecurityInto FFWSigNature;
    public TSecurityInto FCheckSum;
    public TSecurityInto FValidityFor;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TSecurity()
    {
      // All four entries are created here, so code filling a TSecurity can set FType and FName on
      // each one without a null check.
      FSecurityMethod = new TSecurityInto();
      FFWSigNature = new TSecurityInto();
      FCheckSum = new TSecurityInto();
      FValidityFor = new TSecurityInto();
    }
  }
}
