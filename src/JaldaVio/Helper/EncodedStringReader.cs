/// <summary>
/// Reads the string literals that the sources keep encoded: each character is XOR-ed with 0x3F.
/// </summary>
internal static class EncodedStringReader
{
  /// <summary>Decodes an encoded string literal.</summary>
  internal static string Read(string encoded)
  {
    var chars = encoded.ToCharArray();
    for (int i = 0; i < chars.Length; i++)
    {
      chars[i] = (char)(chars[i] ^ 0x3F);
    }
    return new string(chars);
  }

  /// <summary>Decodes an encoded string literal; the same as <see cref="Read"/>.</summary>
  internal static string bag(string encoded)
  {
    return Read(encoded);
  }
}
