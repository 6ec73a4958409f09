using System;
using System.Linq;
using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.Tools;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// Link between two dimensions.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("B2EB8DAC-06B3-4CE7-B62A-AEE7A4B1584B")]
    public sealed class DimensionLink : DrawingObject
    {
        private Identifier _Dimension1;
        private Identifier _Dimension2;

        internal Identifier Dimension1
        {
            get { return _Dimension1; }
            set { _Dimension1 = value; }
        }
        internal Identifier Dimension2
        {
            get { return _Dimension2; }
            set { _Dimension2 = value; }
        }



        /// <summary>
        /// Two links are equal only when both ends match in the same order, so a link from A to B
        /// does not equal a link from B to A. Attributes and view are not compared.
        /// </summary>
        public override bool IsEqual(Object ObjectToCompare)
        {
            bool MyResult = true;

            DimensionLink OtherInstance = ObjectToCompare as DimensionLink;

            // The "&=" branch leaves MyResult at true. The result depends only on the null check
            // and the two identifier comparisons.
            if (OtherInstance != null && this.Dimension1.Equals(OtherInstance.Dimension1) &&
                this.Dimension2.Equals(OtherInstance.Dimension2))
                MyResult &= MyResult;
            else
                MyResult = false;


            return MyResult;
        }

        /// <summary>
        /// Initializes a new instance of the DimensionLink class.
        /// </summary>
        /// <param name="Dimension1">The dimension set from which the linking starts</param>
        /// <param name="Dimension2">The dimension set to which the link goes</param>
        public DimensionLink(StraightDimensionSet Dimension1, StraightDimensionSet Dimension2)
        {
            Initialize(Dimension1, Dimension2);
        }

        /// <summary>
        /// Used when the link is built from database data, so both identifiers start empty until a
        /// select fills them.
        /// </summary>
        internal DimensionLink()
        {
            Initialize();
        }

        private void Initialize()
        {
            this.Type = ObjectTypes.DIMENSION_LINK;
            this.Attributes = new NoAttributes();
            this.Dimension1 = new Identifier();
            this.Dimension2 = new Identifier();
        }
        /// <summary>
        /// The view check runs before any state is set, so a rejected pair leaves the new object
        /// with no type, attributes or view.
        /// </summary>
        private void Initialize(StraightDimensionSet Dim1, StraightDimensionSet Dim2)
        {
            if (!Dim1.ViewIdentifier.Equals(Dim2.ViewIdentifier))
                throw new InvalidAttributesForOperationException("Linked dimensions have to be in the same view");

            Initialize();
            // The link takes its view from the first set only. The check above ensures that the
            // second set shares it.
            this.SetView(Dim1.GetView());
            // Only the identifiers are stored, not the set objects. GetDimension1 and
            // GetDimension2 rebuild fresh instances from them.
            this.Dimension1 = Dim1.Identifier;
            this.Dimension2 = Dim2.Identifier;
        }



        /// <summary>
        /// Gets the dimension set from which the link starts.
        /// </summary>
        /// <returns>The dimension set from which the linking starts</returns>
        public StraightDimensionSet GetDimension1()
        {
            // Returns null when the stored identifier does not resolve to a straight dimension
            // set. Otherwise the set is selected so its fields are loaded before return.
            StraightDimensionSet MyDimension = GetCorrectInstance(Dimension1, this.DrawingIdentifier) as StraightDimensionSet;

            if (MyDimension != null) MyDimension.Select();
            return MyDimension;
        }

        /// <summary>
        /// Gets the dimension set to which the link goes.
        /// </summary>
        /// <returns>The dimension set to which the link goes</returns>
        public StraightDimensionSet GetDimension2()
        {
            StraightDimensionSet MyDimension = GetCorrectInstance(Dimension2, this.DrawingIdentifier) as StraightDimensionSet;

            if (MyDimension != null) MyDimension.Select();
            return MyDimension;
        }

        /// <summary>
        /// This is the one path used by insert, select and delete. The handler returns non-zero on
        /// success, and only then are the returned values copied back into this object.
        /// </summary>
        private bool DbOpearation(QueryTypeEnum OperationType)
        {
            bool MyResult = false;

            dotGrDimensionLink_t MyDimensionLink = new dotGrDimensionLink_t();

            MyDimensionLink.ToStruct(this);
            MyDimensionLink.Object.DatabaseObject.QueryType = OperationType;

            if (DelegateProxy.Delegate.ExportDimensionLinkHandler(ref MyDimensionLink) != 0)
            {
                // After an insert, the FromStruct call is where this link picks up what the
                // handler returns.
                MyDimensionLink.FromStruct(this);
                MyResult = true;
            }
            return MyResult;
        }



        /// <summary>
        /// Delete dimension link from drawing
        /// </summary>
        public override bool Delete()
        {
            return this.DbOpearation(QueryTypeEnum.QUERY_DELETE);
        }

        /// <summary>
        /// Modify is not implemented
        /// </summary>
        /// <returns></returns>
        public override bool Modify()
        {
            // Always reports failure. To change an existing link, delete it and insert a new one.
            return false;
        }

        /// <summary>
        /// Insert dimension link into drawing
        /// </summary>
        public override bool Insert()
        {
            return DbOpearation(QueryTypeEnum.QUERY_INSERT);
        }

        /// <summary>
        /// Select dimension link from drawing
        /// </summary>
        public override bool Select()
        {
            return DbOpearation(QueryTypeEnum.QUERY_SELECT);
        }
    }
}
