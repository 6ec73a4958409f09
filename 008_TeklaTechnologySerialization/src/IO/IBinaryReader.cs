/*
 * Reader contract with one method per primitive width, plus decimal, char, char array and string
 * reads, and Seek and PeekChar.
 */
using System.IO;

namespace Tekla.Technology.Serialization.IO
{
  public interface IBinaryReader
  {
    long Seek( long offset, SeekOrigin origin );
    int PeekChar();
    bool ReadBoolean();
    byte ReadByte();
    sbyte ReadSByte();
    char ReadChar();
    char[] ReadChars( int length );
    short ReadInt16();
    int ReadInt32();
    long ReadInt64();
    ushort ReadUInt16();
    uint ReadUInt32();
    ulong ReadUInt64();
    decimal ReadDecimal();
    float ReadSingle();
    double ReadDouble();
    string ReadString();
  }
}
