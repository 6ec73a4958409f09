/*
 * Writer contract with one method per primitive width, plus decimal, single char, char sequence
 * and string writes, and Seek. It mirrors the read methods of IBinaryReader, except that it has
 * nothing matching PeekChar.
 */
using System.Collections.Generic;
using System.IO;

namespace Tekla.Technology.Serialization.IO
{
  public interface IBinaryWriter
  {
    long Seek( long offset, SeekOrigin origin );
    void WriteBoolean( bool value );
    void WriteByte( byte value );
    void WriteSByte( sbyte value );
    void WriteChar( char value );
    void WriteChars( IEnumerable<char> value );
    void WriteInt16( short value );
    void WriteInt32( int value );
    void WriteInt64( long value );
    void WriteUInt16( ushort value );
    void WriteUInt32( uint value );
    void WriteUInt64( ulong value );
    void WriteDecimal( decimal value );
    void WriteSingle( float value );
    void WriteDouble( double value );
    void WriteString( string value );
  }
}
