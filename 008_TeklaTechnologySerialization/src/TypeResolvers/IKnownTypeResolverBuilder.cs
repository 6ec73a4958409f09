/*
 * Fluent builder that collects whole assemblies, optionally filtered by a type predicate, as well
 * as single types, then creates a KnownTypeResolver; each With overload returns a builder so calls
 * can be chained.
 */
using System;
using System.Reflection;

namespace Tekla.Technology.Serialization.TypeResolvers
{
  public interface IKnownTypeResolverBuilder
  {
    KnownTypeResolver Create();

    IKnownTypeResolverBuilder With( params Assembly[] assemblies );

    IKnownTypeResolverBuilder With( Assembly[] assemblies, Func<Type, bool>? filter = null );

    IKnownTypeResolverBuilder With( Assembly assembly, Func<Type, bool>? filter = null );

    IKnownTypeResolverBuilder With( params Type[] types );

    IKnownTypeResolverBuilder With( Type type );
  }
}
