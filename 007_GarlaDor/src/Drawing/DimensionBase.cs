using System;

namespace GarlaDor
{
        namespace Drawing
        {
            /// <summary>
            /// Dimension is a class that represents a Dimension from GarlaDor.
            /// When using the DrawingHandler to create Dimensions, they will be instances of this class.
            /// </summary>
            [Serializable]
            [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
            [System.Runtime.InteropServices.Guid("1C4EA5B9-2692-4244-9185-85263657E10F")]
            public abstract class DimensionBase : DrawingObject, IHideable
            {
                /// <summary>
                /// Returns the parent DimensionSet of this Dimension.
                /// </summary>
                /// <returns>Parent DimensionSet</returns>
                public abstract DimensionSetBase GetDimensionSet();

                /// <summary>
                /// Returns the parent DimensionSet of this Dimension.
                /// </summary>
                /// <param name="Select">Highlight the structure if true.</param>
                /// <returns>Parent DimensionSet</returns>
                public abstract DimensionSetBase GetDimensionSet(bool Select);

                /// <summary>
                /// Method to make DrawingHandler to communicate with GarlaDor
                /// </summary>
                /// <param name="QueryType"></param>
                /// <returns></returns>
                protected abstract bool QueryOperation(GarlaDor.DrawingInternal.QueryTypeEnum QueryType);

                /// <summary>
                /// Links a dimension to its parent set. It defaults to a new Identifier rather than
                /// null.
                /// </summary>
                internal Identifier DimensionSetIdentifier
                {
                    get { return dimensionSetIdentifier; }
                    set { dimensionSetIdentifier = value; }
                }

                /// <summary>
                /// Only code inside the assembly can replace the Hideable instance, but callers can
                /// still change the instance they get.
                /// </summary>
                public Hideable Hideable
                {
                    get { return _Hideable; }
                    internal set { _Hideable = value; }
                }

                Identifier dimensionSetIdentifier = new Identifier();
                Hideable _Hideable = new Hideable();
            }
        }
    }
