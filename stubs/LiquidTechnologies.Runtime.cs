// Stand-in for the parts of the commercial XML data binding runtime (LiquidTechnologies.Runtime)
// that the program calls. No registry serves that runtime; this folder replaces it.
using System;

namespace LiquidTechnologies.Runtime
{
    /// <summary>Binary element content, kept as the hex text the file holds.</summary>
    public class BinaryData
    {
        public string HexEncoded { get; set; }
    }

    /// <summary>Raised for a value or element kind the binding does not accept.</summary>
    public class LtInvalidValueException : Exception
    {
        public LtInvalidValueException(string AMessage) : base(AMessage)
        {
        }
    }
}

namespace LiquidTechnologies.Runtime.Net10
{
    public static class StringHashHelper
    {
        /// <summary>32-bit FNV-1a hash over the UTF-16 code units of the text; null hashes as empty.</summary>
        public static uint ComputeStringHash(string AText)
        {
            uint hash = 2166136261;
            if (AText != null)
            {
                foreach (char c in AText)
                {
                    hash = (c ^ hash) * 16777619;
                }
            }
            return hash;
        }
    }
}
