/*
 * Copies a drawing object into a fresh instance of its runtime type by reflection.
 * CloneDrawingObject builds that instance through a parameterless constructor, public or not, then
 * CloneIT walks the public properties and then the public fields of the source type, writing
 * values into the new object and recursing into reference members that are set on both sides.
 */
namespace GarlaDor.Drawing.Tools
{
  using System;
  using System.Reflection;

  /// <summary>
  /// Clones objects (Deep copy).
  /// </summary>
  class Cloner
  {
    internal static bool CloneDrawingObject(
      DrawingObject From,
      ref DrawingObject To)
    {
      object objA = new Object();
      object objB = new Object();
      Object[] args = new Object[0];

      objA = From;
      ConstructorInfo[] myArray =
        From.GetType().GetConstructors(
        BindingFlags.Public
        | BindingFlags.NonPublic
        | BindingFlags.Instance);
      foreach (ConstructorInfo c in myArray)
      {
        // Only a parameterless constructor is used; if the type has none, To keeps whatever value
        // the caller passed in.
        if (c.GetParameters().Length == 0)
        {
          To = (DrawingObject)c.Invoke(args);
        }
      }
      objB = To;

      // The walk uses the source's runtime type, so members declared on the subclass are copied
      // along with those of DrawingObject.
      Cloner.CloneIT(objA.GetType(), objA, ref objB);

      To = (DrawingObject)objB;

      return true;
    }

    private static void CloneIT(
      System.Type type,
      object objA,
      ref object objB)
    {
      try
      {
        foreach (PropertyInfo PropInfo in type.GetProperties())
        {
          object objAProp;
          object objBProp;

          objAProp = PropInfo.GetValue(objA, null);
          objBProp = PropInfo.GetValue(objB, null);

          // Value types, strings and null members are copied directly; other reference members
          // are recursed into, so the copy lands inside the object To already holds rather than
          // replacing it.
          if (PropInfo.PropertyType.IsValueType || objAProp == null || objBProp == null
            || PropInfo.PropertyType == typeof(string))
          {
            // A read-only property keeps the value the new object's constructor gave it.
            if (PropInfo.CanWrite)
            {
              PropInfo.SetValue(objB, objAProp, null);
            }
          }
          else
          {
            Cloner.CloneIT(PropInfo.PropertyType, objAProp, ref objBProp);
          }
        }

        foreach (FieldInfo FieldInfo in type.GetFields())
        {
          object objAField;
          object objBField;

          objAField = FieldInfo.GetValue(objA);
          objBField = FieldInfo.GetValue(objB);

          if (FieldInfo.FieldType.IsValueType || objAField == null || objBField == null
            || FieldInfo.FieldType == typeof(string))
          {
            FieldInfo.SetValue(objB, objAField);
          }
          else
          {
            Cloner.CloneIT(FieldInfo.FieldType, objAField, ref objBField);
          }
        }
      }
      catch (Exception)
      {
      }
    }
  }
}
