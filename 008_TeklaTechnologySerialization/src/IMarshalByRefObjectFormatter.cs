/*
 * Pluggable hook that recognizes marshal-by-reference objects or proxies and reads or writes them
 * against a given interface type.
 */
using System;
using Tekla.Technology.Serialization.IO;

namespace Tekla.Technology.Serialization
{
  public interface IMarshalByRefObjectFormatter
  {
    bool IsMarshalByRefObjectOrProxy( object instance );

    void Deserialize( IBinaryReader reader, Type interfaceType, out object instance );

    void Serialize( IBinaryWriter writer, Type interfaceType, object instance );
  }
}
