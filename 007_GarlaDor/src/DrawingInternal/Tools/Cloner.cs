/*
 * Copies a drawing object by reflection. CloneDrawingObject builds a fresh instance of the
 * source's runtime type. CloneIT then walks that type's public properties and fields, copies
 * simple values, and descends into nested objects so they are filled in place rather than
 * replaced.
 */
using System;
using System.Reflection;
using GarlaDor.Drawing;
namespace GarlaDor.DrawingInternal.Tools
{
    class Cloner
    {
        internal static bool CloneDrawingObject(DrawingObject from, ref DrawingObject to)
        {
            Object fromClone = new Object();
            Object toClone = new Object();

            Object[] paramValues = new Object[] { };

            fromClone = from;

            // Every parameterless constructor, public or not, is invoked, and the last one found
            // wins; if the type has none, to keeps whatever object the caller passed in.
            foreach (ConstructorInfo con in from.GetType().GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                if (con.GetParameters().Length == 0) to = (DrawingObject)con.Invoke(paramValues);

            toClone = to;

            // Copying is driven by the source's runtime type, so to must expose the same members
            // for the reads and writes to succeed.
            CloneIT(fromClone.GetType(), fromClone, ref toClone);
            to = (DrawingObject)toClone;
            // The result is true whether or not anything was copied, since CloneIT discards its
            // errors.
            return true;
        }

        /// <summary>
        /// Value-type members, strings and null members are copied directly, properties without a
        /// setter are skipped; other reference-type members are walked recursively with their
        /// declared type.
        /// </summary>
        static void CloneIT(Type type, object objA, ref Object objB)
        {
            // Any exception ends the walk at this level and is discarded, which leaves the target
            // partly copied; later members are not touched.
            try
            {
                foreach (PropertyInfo prop in type.GetProperties())
                {
                    Object objValueA = prop.GetValue(objA, null);
                    Object objValueB = prop.GetValue(objB, null);
                    if (prop.PropertyType.IsValueType)
                    {
                        // Guid-typed properties are never copied, so the target keeps its own Guid
                        // value.
                        if (prop.PropertyType.Name == "Guid") continue;
                        else if (prop.CanWrite) prop.SetValue(objB, objValueA, null);
                    }
                    else if (objValueA == null || objValueB == null || prop.PropertyType == typeof(string))
                    {
                        // When the target's member is null but the source's is not, the source
                        // reference itself is assigned, so both objects then share that nested
                        // instance; fields follow the same rule.
                        if (prop.CanWrite) prop.SetValue(objB, objValueA, null);
                    }
                    else CloneIT(prop.PropertyType, objValueA, ref objValueB);
                }

                // GetFields without flags returns only public fields, so non-public state is not
                // copied.
                foreach (FieldInfo field in type.GetFields())
                {
                    Object objValueA = field.GetValue(objA);
                    Object objValueB = field.GetValue(objB);
                    if (field.FieldType.IsValueType || objValueA == null || objValueB == null || field.FieldType == typeof(string)) field.SetValue(objB, objValueA);
                    else CloneIT(field.FieldType, objValueA, ref objValueB);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
