// Stand-in for the cipher behind StringTable.Lookup, whose resource is not here. It only lets
// StringTable compile: the strings stay hidden, so it always refuses.
using System;

internal static class XorStreamCipher
{
    public static byte[] Transform(byte[] key, byte[] data)
    {
        throw new NotSupportedException("The string table's cipher is not part of this build.");
    }
}
