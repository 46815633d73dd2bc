/*
 * Holds one EENCRYPT_COMPRESS_METHOD_TYPE kind with its text; both fields start at their defaults.
 */
using System.Runtime.CompilerServices;

namespace NormeRen
{
  public class TEncrypeCompressMethod
  {
    public EENCRYPT_COMPRESS_METHOD_TYPE FType;
    public string FText;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TEncrypeCompressMethod()
    {
    }
  }
}
