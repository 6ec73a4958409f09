namespace GarlaDor.Drawing.Tools
{
  using System;
  using System.Reflection;

  using GarlaDor.Geometry3d;
  using GarlaDor.Drawing.Internal;

  /// <summary>
  /// Tools for comparing objects.
  /// </summary>
  class Comparer
  {
    /// <summary>
    /// Compares contents of two point lists.
    /// </summary>
    /// <param name="ReferenceList">First list in comparision.</param>
    /// <param name="CompareList">Second list in comparision.</param>
    /// <returns>True if equal, false otherwise.</returns>
    internal static bool ComparePointLists(
      PointList ReferenceList,
      PointList CompareList)
    {
      bool Result = true;

      // Lists of different counts are unequal before any element is read; two empty lists are
      // equal.
      Result &= (ReferenceList.Count == CompareList.Count);

      if (Result)
      {
        System.Collections.IEnumerator ie1 = ReferenceList.GetEnumerator();
        System.Collections.IEnumerator ie2 = CompareList.GetEnumerator();
        bool active = true;

        // The loop stops at the first mismatch or once both enumerators are exhausted.
        while (active && (Result != false))
        {
          bool Obj1 = ie1.MoveNext();
          bool Obj2 = ie2.MoveNext();

          if ((Obj1 && !Obj2) || (!Obj1 && Obj2))
          {
            Result = false;
          }
          else if (!Obj1 && !Obj2)
          {
            active = false;
          }
          else
          {
            // Elements are compared with the Point equality operator.
            Result &= (((Point)ie1.Current) == ((Point)ie2.Current));
          }
        }
      }

      return Result;
    }

    /// <summary>
    /// Compares contents of two int lists.
    /// </summary>
    /// <param name="referenceList">First list in comparision.</param>
    /// <param name="compareList">Second list in comparision.</param>
    /// <returns>True if equal, false otherwise.</returns>
    internal static bool CompareIntLists(
      IntList referenceList,
      IntList compareList)
    {
      bool Result = true;

      Result &= (referenceList.Count == compareList.Count);

      if (Result)
      {
        System.Collections.IEnumerator ie1 = referenceList.GetEnumerator();
        System.Collections.IEnumerator ie2 = compareList.GetEnumerator();
        bool active = true;

        while (active && (Result != false))
        {
          bool Obj1 = ie1.MoveNext();
          bool Obj2 = ie2.MoveNext();

          if ((Obj1 && !Obj2) || (!Obj1 && Obj2))
          {
            Result = false;
          }
          else if (!Obj1 && !Obj2)
          {
            active = false;
          }
          else
          {
            // The elements are unboxed to int, so the comparison is by value.
            Result &= (((int)ie1.Current) == ((int)ie2.Current));
          }
        }
      }

      return Result;
    }

    /// <summary>
    /// Compares contents of two string lists.
    /// </summary>
    /// <param name="referenceList">First list in comparision.</param>
    /// <param name="compareList">Second list in comparision.</param>
    /// <returns>True if equal, false otherwise.</returns>
    internal static bool CompareStringLists(
      StringList referenceList,
      StringList compareList)
    {
      bool Result = true;

      Result &= (referenceList.Count == compareList.Count);

      if (Result)
      {
        System.Collections.IEnumerator ie1 = referenceList.GetEnumerator();
        System.Collections.IEnumerator ie2 = compareList.GetEnumerator();
        bool active = true;

        while (active && (Result != false))
        {
          bool Obj1 = ie1.MoveNext();
          bool Obj2 = ie2.MoveNext();

          if ((Obj1 && !Obj2) || (!Obj1 && Obj2))
          {
            Result = false;
          }
          else if (!Obj1 && !Obj2)
          {
            active = false;
          }
          else
          {
            // The string equality operator compares by content, and two nulls count as equal.
            Result &= (((string)ie1.Current) == ((string)ie2.Current));
          }
        }
      }

      return Result;
    }

    internal static bool CompareListElements(
      ContainerElement ReferenceContainer,
      ContainerElement CompareContainer)
    {
      bool Result = true;

      Result &= (ReferenceContainer.Count == CompareContainer.Count);

      if (Result)
      {
        System.Collections.IEnumerator ie1 = ReferenceContainer.GetEnumerator();
        System.Collections.IEnumerator ie2 = CompareContainer.GetEnumerator();
        bool active = true;

        while (active && (Result != false))
        {
          bool Obj1 = ie1.MoveNext();
          bool Obj2 = ie2.MoveNext();

          if ((Obj1 && !Obj2) || (!Obj1 && Obj2))
          {
            Result = false;
          }
          else if (!Obj1 && !Obj2)
          {
            active = false;
          }
          else if (ie1.Current is ContainerElement)
          {
            Result &= (ie2.Current is ContainerElement) && CompareListElements(
              (ContainerElement)ie1.Current,
              (ContainerElement)ie2.Current);
          }
          else
          {
            Result &= ((ElementBase)ie1.Current).IsEqual(ie2.Current);
          }
        }
      }

      return Result;
    }

    /// <summary>
    /// Compares equality of double values giving a marginal, by using machine epsilon. 
    /// </summary>
    /// <param name="a">First part of comparision</param>
    /// <param name="b">Second part of comparision</param>
    /// <returns>True if equal, false otherwise.</returns>
    internal static bool AreEqual(double a, double b)
    {
      double difference = b - a;
      // The tolerance is Point.EPSILON_SQUARED rather than a general machine epsilon. The test is
      // strict, so a difference exactly at the tolerance is unequal.
      if (System.Math.Abs(difference) < Point.EPSILON_SQUARED)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Compares equality of double values.
    /// </summary>
    /// <param name="a">First part of comparision</param>
    /// <param name="b">Second part of comparision</param>
    /// <param name="Epsilon">Parameter with-which the values are compared.</param>
    /// <returns>True if equal, false otherwise.</returns>
    internal static bool AreEqual(double a, double b, double Epsilon)
    {
      double difference = b - a;
      // For example, 1.0 and 1.05 with Epsilon 0.1 are equal, but with Epsilon 0.05 they are not.
      if (System.Math.Abs(difference) < Epsilon)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Compares contents of two objects.
    /// 
    /// If compared objects are complex, eg. ModelObject, their fields and properties
    /// are also compared. If method discovers a difference in comparision, it writes
    /// type information and name of the property inside the list of changed fields.
    /// </summary>
    /// <param name="from">First part of comparision.</param>
    /// <param name="to">Second part of comparision.</param>
    /// <param name="listOfChangedFields">List of strings. Includes the content of differences.</param>
    internal static bool CompareDrawingObject(DrawingObject from, DrawingObject to, ref StringList listOfChangedFields)
    {
      return CompareIT(from.GetType(), from, to, ref listOfChangedFields);
    }

    /// <summary>
    /// Compares contents of two objects.
    /// 
    /// If compared objects are complex, eg. ModelObject, their fields and properties
    /// are also compared.
    /// 
    /// Used internally.
    /// </summary>
    /// <param name="type">Information about the type being compared.</param>
    /// <param name="objA">First part of comparision.</param>
    /// <param name="objB">Second part of comparision.</param>
    /// <returns>True if equal, false otherwise.</returns>
    internal static bool CompareObjects(
      System.Type type,
      object objA,
      object objB)
    {
      // The list of changed fields is discarded; only the boolean result is used.
      StringList nonsense = new StringList();
      return CompareIT(type, objA, objB, ref nonsense);
    }

    /// <summary>
    /// Walks the public properties, then the public fields, of the given type. Value types and
    /// strings are compared with Equals, and other reference members are compared recursively. Each
    /// difference adds the runtime type name of A's value (B's where A's is null), not the member
    /// name.
    /// </summary>
    private static bool CompareIT(
      System.Type type,
      object objA,
      object objB,
      ref StringList listOfChangedFields)
    {
      bool Result = true;

      try
      {
        foreach (PropertyInfo PropInfo in type.GetProperties())
        {
          object objAProp;
          object objBProp;

          objAProp = PropInfo.GetValue(objA, null);
          objBProp = PropInfo.GetValue(objB, null);

          // String is checked by name so that it is compared by value instead of being recursed
          // into.
          if (PropInfo.PropertyType.IsValueType || (PropInfo.PropertyType.FullName == "System.String"))
          {
            // Two null values count as equal.
            if (object.Equals(objAProp, objBProp) == false)
            {
              listOfChangedFields.Add((objAProp ?? objBProp).GetType().Name);
              Result = false;
            }
          }
          else
          {
            if ((objAProp != null || objBProp != null) &&
              CompareIT(PropInfo.PropertyType, objAProp, objBProp, ref listOfChangedFields) == false)
            {
              // A nested difference also adds the enclosing member's type name, so one change can
              // add several entries.
              listOfChangedFields.Add((objAProp ?? objBProp).GetType().Name);
              Result = false;
            }
          }
        }

        foreach (FieldInfo FieldInfo in type.GetFields())
        {
          object objAField;
          object objBField;

          objAField = FieldInfo.GetValue(objA);
          objBField = FieldInfo.GetValue(objB);

          if (FieldInfo.FieldType.IsValueType || (FieldInfo.FieldType.FullName == "System.String"))
          {
            if (object.Equals(objAField, objBField) == false)
            {
              listOfChangedFields.Add((objAField ?? objBField).GetType().Name);
              Result = false;
            }
          }
          else
          {
            if (objAField != objBField && (objAField == null || objBField == null
              || CompareIT(FieldInfo.FieldType, objAField, objBField, ref listOfChangedFields) == false))
            {
              listOfChangedFields.Add((objAField ?? objBField).GetType().Name);
              Result = false;
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any exception, such as from a null member or an indexed property, counts as unequal and
        // stops the comparison.
        listOfChangedFields.Add("Exception occurred: " + ex.Message.ToString());
        Result = false;
      }

      return Result;
    }
  }
}
