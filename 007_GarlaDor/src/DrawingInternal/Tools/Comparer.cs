/*
 * Equality helpers for drawing data. The list comparers check Count first, then step two
 * enumerators side by side and stop at the first unequal pair; CompareListElements also descends
 * into nested containers. The AreEqual overloads compare doubles within a tolerance.
 * CompareDrawingObject and CompareObjects share CompareIT, which walks public instance properties
 * and fields by reflection, recurses into reference members and records the type names of
 * differing values in a string list.
 */
using System;
using GarlaDor.Drawing;
using System.Collections;
using GarlaDor.Geometry3d;
using GarlaDor.DrawingInternal.Tools;
using System.Reflection;
namespace GarlaDor.DrawingInternal.Tools
{
    class Comparer
    {
        /// <summary>
        /// True only for lists of equal length whose points match pairwise in order through
        /// Point.AreEqual, and two empty lists are equal. Example: [A, B] against [A, C] passes the
        /// count check and matches A with A, then fails on B against C and returns false without
        /// reading further.
        /// </summary>
        internal static bool ComparePointLists(PointList ReferenceList, PointList CompareList)
        {
            bool equal = true;

            // check the amount of Lists
            equal &= ReferenceList.Count == CompareList.Count;
            if (equal)
            {
                IEnumerator ilRefList = ReferenceList.GetEnumerator();
                IEnumerator ilCompList = CompareList.GetEnumerator();
                bool doEvaluate = true;

                // The mismatched MoveNext branch covers lists that report equal counts but
                // enumerate different numbers of items.
                while (doEvaluate && equal)
                {
                    bool refMoveNext = ilRefList.MoveNext();
                    bool compMoveNext = ilCompList.MoveNext();

                    // Check if MoveNext values are equal
                    if (refMoveNext && !compMoveNext || !refMoveNext && compMoveNext) equal = false;
                    // Check if we are already at the end, this means that both lists are equal
                    else if (!refMoveNext && !compMoveNext) doEvaluate = false;
                    // Now compare the values that are inside ..
                    else equal &= Point.AreEqual((Point)ilRefList.Current, (Point)ilCompList.Current);
                }
            }
            return equal;
        }

        /// <summary>
        /// Same pairwise walk as ComparePointLists, with each item unboxed to int and compared
        /// exactly.
        /// </summary>
        internal static bool CompareIntLists(IntList referenceList, IntList compareList)
        {
            bool equal = true;

            // check the amount of Lists
            equal &= referenceList.Count == compareList.Count;
            if (equal)
            {
                IEnumerator ilRefList = referenceList.GetEnumerator();
                IEnumerator ilCompList = compareList.GetEnumerator();
                bool doEvaluate = true;

                while (doEvaluate && equal)
                {
                    bool refMoveNext = ilRefList.MoveNext();
                    bool compMoveNext = ilCompList.MoveNext();

                    // Check if MoveNext values are equal
                    if (refMoveNext && !compMoveNext || !refMoveNext && compMoveNext) equal = false;
                    // Check if we are already at the end, this means that both lists are equal
                    else if (!refMoveNext && !compMoveNext) doEvaluate = false;
                    // Now compare the values that are inside ..
                    else equal &= (int)ilRefList.Current == (int)ilCompList.Current;
                }
            }
            return equal;
        }

        /// <summary>
        /// Same walk for strings; == compares text by value, so two null entries are equal while a
        /// null entry against empty text is not.
        /// </summary>
        internal static bool CompareStringLists(StringList referenceList, StringList compareList)
        {
            bool equal = true;

            // check the amount of Lists
            equal &= referenceList.Count == compareList.Count;
            if (equal)
            {
                IEnumerator ilRefList = referenceList.GetEnumerator();
                IEnumerator ilCompList = compareList.GetEnumerator();
                bool doEvaluate = true;

                while (doEvaluate && equal)
                {
                    bool refMoveNext = ilRefList.MoveNext();
                    bool compMoveNext = ilCompList.MoveNext();

                    // Check if MoveNext values are equal
                    if (refMoveNext && !compMoveNext || !refMoveNext && compMoveNext) equal = false;
                    // Check if we are already at the end, this means that both lists are equal
                    else if (!refMoveNext && !compMoveNext) doEvaluate = false;
                    // Now compare the values that are inside ..
                    else equal &= (string)ilRefList.Current == (string)ilCompList.Current;
                }
            }
            return equal;
        }

        /// <summary>
        /// Same walk over container elements; each reference entry must be an ElementBase or a
        /// nested ContainerElement for the casts to succeed. A leaf is judged by the reference
        /// entry's own IsEqual, so the reference side's element type decides how the pair is
        /// compared.
        /// </summary>
        internal static bool CompareListElements(ContainerElement ReferenceContainer, ContainerElement CompareContainer)
        {
            bool equal = true;

            // check the amount of Lists
            equal &= ReferenceContainer.Count == CompareContainer.Count;
            if (equal)
            {
                IEnumerator ilRefList = ReferenceContainer.GetEnumerator();
                IEnumerator ilCompList = CompareContainer.GetEnumerator();
                bool doEvaluate = true;

                while (doEvaluate && equal)
                {
                    bool refMoveNext = ilRefList.MoveNext();
                    bool compMoveNext = ilCompList.MoveNext();

                    // Check if MoveNext values are equal
                    if (refMoveNext && !compMoveNext || !refMoveNext && compMoveNext) equal = false;
                    // Check if we are already at the end, this means that both lists are equal
                    else if (!refMoveNext && !compMoveNext) doEvaluate = false;
                    // Now compare the values that are inside ..
                    else
                    {
                        // A container in the reference list equals only a container in the
                        // compared list.
                        if (ilRefList.Current is ContainerElement) equal &= ilCompList.Current is ContainerElement && CompareListElements((ContainerElement)ilRefList.Current, (ContainerElement)ilCompList.Current);
                        else equal &= ((ElementBase)ilRefList.Current).IsEqual(ilCompList.Current);
                    }

                }
            }
            return equal;
        }

        /// <summary>
        /// True when the gap is strictly below Point.EPSILON_SQUARED; argument order does not
        /// matter because of Math.Abs, and a NaN on either side gives false.
        /// </summary>
        internal static bool AreEqual(double a, double b)
        {
            if (Math.Abs(b - a) < Point.EPSILON_SQUARED)
                return true;
            else return false;
        }

        /// <summary>
        /// Same test with a tolerance chosen by the caller. Example: with Epsilon 0.01, 1.0 and
        /// 1.005 differ by 0.005 and are equal, while 1.0 and 1.02 differ by 0.02 and are not.
        /// </summary>
        internal static bool AreEqual(double a, double b, double Epsilon)
        {
            if (Math.Abs(b - a) < Epsilon)
                return true;
            else return false;
        }

        /// <summary>
        /// Walks the members of the runtime type of from, so to must have the same members; if to
        /// has an unrelated type, the reads throw, and CompareIT records this as an exception
        /// message and a false result.
        /// </summary>
        internal static bool CompareDrawingObject(DrawingObject from, DrawingObject to, ref StringList listOfChangedFields)
        {
            return CompareIT(from.GetType(), from, to, ref listOfChangedFields);
        }

        /// <summary>
        /// Discards the list of differences and returns only the verdict.
        /// </summary>
        internal static bool CompareObjects(Type type, object objA, object objB)
        {
            StringList temp = new StringList();
            return CompareIT(type, objA, objB, ref temp);
        }

        /// <summary>
        /// Keeps going after a mismatch, so all differences found before any exception end up in
        /// the list.
        /// </summary>
        static bool CompareIT(Type type, object objA, object objB, ref StringList listOfChangedFields)
        {
            bool compared = true;
            try
            {
                foreach (PropertyInfo prop in type.GetProperties())
                {
                    // Properties with a static getter or a static setter belong to the type, not
                    // to the instance, and are left out.
                    if (prop.GetGetMethod() != null && prop.GetGetMethod().IsStatic)
                        continue;
                    if (prop.GetSetMethod() != null && prop.GetSetMethod().IsStatic)
                        continue;

                    object objValueA = prop.GetValue(objA, null);
                    object objValueB = prop.GetValue(objB, null);

                    // Value types and strings are compared with object.Equals on the boxed values,
                    // which compares by value; a pair of nulls counts as equal.
                    if (prop.PropertyType.IsValueType || prop.PropertyType.FullName == "System.String")
                    {
                        if (!object.Equals(objValueA, objValueB))
                        {
                            // The entry is the runtime type name of the differing value, not the
                            // member name: two objects that differ only in a double property add
                            // the single entry "Double". Taking whichever side is not null avoids
                            // dereferencing null.
                            listOfChangedFields.Add((objValueA ?? objValueB).GetType().Name.ToString());
                            compared = false;
                        }
                    }
                    else
                    {
                        // References to the same instance, including two nulls, are skipped, and a
                        // null on one side only is a difference; otherwise the pair is compared
                        // recursively with the declared member type. A failed nested comparison
                        // adds its own entries first and then the nested value's type name.
                        if (objValueA != objValueB && (objValueA == null || objValueB == null || !CompareIT(prop.PropertyType, objValueA, objValueB, ref listOfChangedFields)))
                        {
                            listOfChangedFields.Add((objValueA ?? objValueB).GetType().Name.ToString());
                            compared = false;
                        }
                    }
                }

                foreach (FieldInfo field in type.GetFields())
                {
                    if (field.IsStatic)
                        continue;

                    object objValueA = field.GetValue(objA);
                    object objValueB = field.GetValue(objB);

                    if (field.FieldType.IsValueType || field.FieldType.FullName == "System.String")
                    {
                        if (!object.Equals(objValueA, objValueB))
                        {
                            listOfChangedFields.Add((objValueA ?? objValueB).GetType().Name.ToString());
                            compared = false;
                        }
                    }
                    else
                    {
                        if (objValueA != objValueB && (objValueA == null || objValueB == null || !CompareIT(field.FieldType, objValueA, objValueB, ref listOfChangedFields)))
                        {
                            listOfChangedFields.Add((objValueA ?? objValueB).GetType().Name.ToString());
                            compared = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends this level's walk and leaves later members uncompared; an
                // exception raised in a nested call is caught there, so the outer level records
                // the nested type name and continues.
                listOfChangedFields.Add("Exception occurred: " + ex.Message.ToString());
                compared = false;
            }
            return compared;
        }
    }
}
