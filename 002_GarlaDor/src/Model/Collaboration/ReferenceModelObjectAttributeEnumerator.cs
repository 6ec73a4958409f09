namespace GarlaDor.Model.Collaboration
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    using GarlaDor.Internal;
    using GarlaDor.ModelInternal;

    /// <summary>
    /// Enumerator for the reference model object attributes associated to a reference model object.
    /// </summary>
    /// <example>
    /// This example shows how to print the attributes of a Reference Model Object.
    /// <code>
    /// using System;
    /// using System.Collections.Generic;
    /// using GarlaDor.Model;
    /// using GarlaDor.Model.Collaboration;
    /// using GarlaDor.Model.UI;
    ///
    /// void PrintReferenceModelObjectAttributes()
    /// {
    ///     // Retrieve the reference model objects from the selection
    ///     Picker refPicker = new Picker();
    ///     IEnumerator<ReferenceModelObject> refRefRmoIterator =
    ///         EnumerableUtils.AsEnumerable(refPicker.PickReferenceModelObjects()).GetEnumerator();
    ///     while (refRefRmoIterator.MoveNext())
    ///     {
    ///         ReferenceModelObject refRmo = refRefRmoIterator.Current;
    ///         Console.WriteLine(refRmo.Id.ToString() + ": ");/// 
    ///         IEnumerator refAttIterator = refRmo.GetEnumerator();
    ///         while (refAttIterator.MoveNext())
    ///         {
    ///             ReferenceModelObjectAttribute refAtt = (ReferenceModelObjectAttribute)refAttIterator.Current;
    ///             Console.WriteLine("\t" + refAtt.Type);
    ///             if (refAtt is IFC2X3_ParametricObject_TShapeProfile)
    ///             {
    ///                 IFC2X3_ParametricObject_TShapeProfile TS = (IFC2X3_ParametricObject_TShapeProfile)refAtt;
    ///                 Console.WriteLine("\t\tXDim\t= " + TS.XDim);
    ///                 Console.WriteLine("\t\tYDim\t= " + TS.YDim);
    ///                 Console.WriteLine("\t\tribThickness\t= " + TS.ribThickness);
    ///                 Console.WriteLine("\t\topenEnd\t= " + TS.openEnd);
    ///                 Console.WriteLine("\t\tflangeEdgeRadius\t= " + TS.flangeEdgeRadius);
    ///                 Console.WriteLine("\t\tflangeSlope\t= " + TS.flangeSlope);
    ///             }
    ///             else if (refAtt is ParametricObject_CustomProfile)
    ///             {
    ///                 ParametricObject_CustomProfile CP = (ParametricObject_CustomProfile)refAtt;
    ///                 Console.WriteLine("\t\tcustomGeometry\t= FOR GO API CALLS");
    ///             }
    ///             else if (refAtt is ParametricObject_ObjectBoundingBox)
    ///             {
    ///                 ParametricObject_ObjectBoundingBox OBB = (ParametricObject_ObjectBoundingBox)refAtt;
    ///                 Console.WriteLine("\t\tOBBXDim\t= " + OBB.XDim);
    ///                 Console.WriteLine("\t\tOBBYDim\t= " + OBB.YDim);
    ///                 Console.WriteLine("\t\tOBBZDim\t= " + OBB.ZDim);
    ///                 Console.WriteLine("\t\tOBB_CoordinateSystem\t= \t" + OBB.OBB_CoordinateSystem);
    ///                 Console.WriteLine("\t\tlocalCustomGeometry\t= FOR GO API CALLS");
    ///             }
    ///         }
    ///     }
    /// }
    /// </code>
    /// </example>
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("77A62E4E-7B61-480A-B8CF-724BC1094FAE")]
    [Serializable]
    public sealed class ReferenceModelObjectAttributeEnumerator : IEnumerator
    {
        /// <summary>
        /// Id of the reference model that owns the object. It is set once in the constructor and
        /// sent with every native query.
        /// </summary>
        private readonly Int32 _ReferenceModelId;

        /// <summary>
        /// Null before the first MoveNext and after any MoveNext that returns false, because
        /// MoveNext clears it first.
        /// </summary>
        private ReferenceModelObjectAttribute _CurrentAttribute;

        private Identifier Id = new Identifier();

        /// <summary>
        /// -1 means "before the first element". MoveNext pre-increments, so the first query asks
        /// for index 0.
        /// </summary>
        private Int32 _AttributeIndex = -1;

        /// <summary>
        /// Creates enumerator for the attributes of a reference model object.
        /// </summary>
        /// <param name="RMO">Reference model object.</param>
        /// <exception cref="ArgumentException">In case of invalid reference model object.</exception>
        public ReferenceModelObjectAttributeEnumerator(ReferenceModelObject RMO)
        {
            this._ReferenceModelId = 0;
            // A null object, an invalid object id, a missing reference model or an invalid model
            // id all end in ArgumentException. The enumerator is never left half-built.
            if ((RMO != null) && (RMO.Identifier.IsValid()) && (RMO.GetReferenceModel() != null) && (RMO.GetReferenceModel().Identifier.IsValid()))
            {
                this._ReferenceModelId = RMO.GetReferenceModel().Identifier.ID;
                this.Id = RMO.Identifier;
            }
            else
            {
                throw new ArgumentException("Reference model object is invalid");
            }
        }

        #region IEnumerator Members

        /// <summary>
        /// Gets the current element in the collection.
        /// </summary>
        /// <value>The current element in the collection.</value>
        public object Current => this._CurrentAttribute;
        #endregion

        #region IEnumerator Members

        /// <summary>
        /// Advances the enumerator to the next element of the collection.
        /// </summary>
        /// <returns>True if the enumerator was successfully advanced to the next element, False if the enumerator has passed the end of the collection.</returns>
        public bool MoveNext()
        {
            // A fresh request struct is built on every call, so no native state is kept between
            // calls apart from the index.
            dotReferenceModelObjectAttributeEnumerator_t enumerator = new dotReferenceModelObjectAttributeEnumerator_t();
            bool status = false;
            // Cleared first so that a call that finds nothing leaves Current null rather than the
            // previous attribute.
            _CurrentAttribute = null;
            enumerator.ReferenceModelId = this._ReferenceModelId;
            dotIdentifier_t ReferenceModelObjectIdentifier = new dotIdentifier_t();
            ReferenceModelObjectIdentifier.ToStruct(Id);
            enumerator.ReferenceModelObjectIdentifier = ReferenceModelObjectIdentifier;
            // Pre-increment: calls 1, 2 and 3 ask for indices 0, 1 and 2.
            enumerator.AttributeIndex = ++this._AttributeIndex;

            dotReferenceModelObjectAttribute_t attribute = new dotReferenceModelObjectAttribute_t();
            attribute.ReferenceModelId = this._ReferenceModelId;
            attribute.ReferenceModelObjectIdentifier = ReferenceModelObjectIdentifier;

            ICDelegate Dll = global::GarlaDor.ModelInternal.DelegateProxy.Delegate;

            // Keeps asking while no supported attribute has been found and the native side still
            // reports one at the current index. A result of zero or less ends the enumeration.
            while (!status && (Dll.ExportCreateReferenceModelObjectAttributeEnumerator(ref enumerator) > 0))
            {
                // Keeps the detail request on the same index as the enumerator request, including
                // after unknown types have been skipped.
                attribute.AttributeIndex = this._AttributeIndex;

                ReferenceModelObjectAttribute Atr = null;
                // Maps the native type code to the managed class that can hold its fields.
                switch ((ReferenceModelObjectAttribute.AttributeTypeEnum)enumerator.AttributeType)
                {
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_CSHAPEPROFILE:
                        {
                            Atr = new IFC2X3_ParametricObject_CShapeProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_CIRCLEHOLLOWPROFILE:
                        {
                            Atr = new IFC2X3_ParametricObject_CircleHollowProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_CIRCLEPROFILE:
                        {
                            Atr = new IFC2X3_ParametricObject_CircleProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_ELLIPSEPROFILE:
                        {
                            Atr = new IFC2X3_ParametricObject_EllipseProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_ISHAPEPROFILE:
                        {
                            Atr = new IFC2X3_ParametricObject_IShapeProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_LSHAPEPROFILE:
                        {
                            Atr = new IFC2X3_ParametricObject_LShapeProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_RECTANGLEHOLLOWPROFILE:
                        {
                            Atr = new IFC2X3_ParametricObject_RectangleHollowProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_RECTANGLEPROFILE:
                        {
                            Atr = new IFC2X3_ParametricObject_RectangleProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_TSHAPEPROFILE:
                        {
                            Atr = new IFC2X3_ParametricObject_TShapeProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_USHAPEPROFILE:
                        {
                            Atr = new IFC2X3_ParametricObject_UShapeProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_ZSHAPEPROFILE:
                        {
                            Atr = new IFC2X3_ParametricObject_ZShapeProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_PARAMETRICOBJECT_CUSTOMPROFILE:
                        {
                            Atr = new ParametricObject_CustomProfile();
                            break;
                        }
                    case ReferenceModelObjectAttribute.AttributeTypeEnum.ATTRIBUTETYPE_PARAMETRICOBJECT_OBB:
                        {
                            Atr = new ParametricObject_ObjectBoundingBox();
                            break;
                        }
                    // Unknown type codes are skipped. The index moves on and the loop asks again,
                    // so indices 0 and 1 being unknown and 2 being known yields index 2 first.
                    default:
                        enumerator.AttributeIndex = ++this._AttributeIndex;
                        break;
                }

                // Only a known type ends the loop.
                if (Atr != null)
                {
                    // If the detail fetch fails, the attribute is still returned, with its default
                    // field values.
                    if (Dll.ExportCreateReferenceModelObjectAttribute(ref attribute) > 0)
                    {
                        Atr.FromStruct(ref attribute);
                    }

                    _CurrentAttribute = Atr;
                    status = true;
                }
            }

            // False only when the native side reports no attribute at or after the current index.
            return status;
        }

        /// <summary>
        /// Sets the enumerator to its initial position, which is before the first element in the collection.
        /// </summary>
        public void Reset()
        {
            // Only rewinds the index. Current keeps its last value until the next MoveNext.
            this._AttributeIndex = -1;
        }
        #endregion
    }
}
