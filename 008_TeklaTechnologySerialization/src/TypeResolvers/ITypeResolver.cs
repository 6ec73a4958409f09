/*
 * Turns a type name or a TypeData description into a runtime Type.
 */
using System;

namespace Tekla.Technology.Serialization.TypeResolvers
{
  public interface ITypeResolver
  {
    Type GetType( string typeName );

    Type GetType( TypeData typeData );
  }
}
