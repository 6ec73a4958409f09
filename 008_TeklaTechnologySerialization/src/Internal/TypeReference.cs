using System;

namespace Tekla.Technology.Serialization.Internal
{
    /// <summary>
    /// Writes a type as its positive id in the type map, or as 0 followed by its assembly-qualified
    /// name the first time it is seen; the same layout SerializableFormatter uses for member types.
    /// </summary>
    internal static class TypeReference
    {
        public static void Write(SerializationContext context, Type type)
        {
            if (context.TypeMap.TryGetId(type, out short typeRefId))
            {
                context.Writer.WriteInt16(typeRefId);
                return;
            }

            context.TypeMap.CreateId(type);
            context.Writer.WriteInt16(0);
            context.Writer.WriteString(type.AssemblyQualifiedName!);
        }

        public static Type Read(DeserializationContext context)
        {
            short typeRefId = context.Reader.ReadInt16();
            if (typeRefId > 0)
            {
                return context.TypeMap.GetObject(typeRefId);
            }

            // Resolved and registered in the same order as the writer's CreateId.
            Type type = context.ResolveType(context.Reader.ReadString());
            context.TypeMap.CreateId(type);
            return type;
        }
    }
}
