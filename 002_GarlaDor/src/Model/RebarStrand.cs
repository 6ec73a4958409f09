/*
 * Models a rebar strand as a Reinforcement subtype with a size, a pull per strand, cross-section
 * patterns (polygons of points), unbonding ranges and, for a single pattern, start and end points.
 * Insert and Modify first run a parameter check that throws on missing data, then check the module
 * licence, flatten the object into a dotRebarStrand_t with ToStruct and pass it to the create or
 * modify export; on success only the reinforcement part of the reply is copied back. Select sends
 * just the identifier and client id, then rebuilds pull, patterns and unbondings with FromStruct.
 * Pattern points travel in fixed flat coordinate arrays when they fit, otherwise as a separate
 * point list through ListExporter, and ToStruct and FromStruct choose the same route by the same
 * limits.
 */
namespace GarlaDor.Model
{
    using System;
    using System.Collections;

    using GarlaDor;
    using GarlaDor.Datatype;
    using GarlaDor.Geometry3d;
    using GarlaDor.ModelInternal;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Represents a RebarStrand. Contains the most common properties needed for defining a RebarStrand.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("DA384459-46C3-4390-BCEF-04BFF4C75424")][Serializable]
    public sealed class RebarStrand : Reinforcement
    {
        /// <summary>
        /// The maximum number of unbondings that can be inserted when saving
        /// </summary>
        internal const int MAX_REBAR_STRAND_UNBONDINGS = 99;

        /// <summary>
        /// The maximum number of patterns that can be inserted when saving
        /// </summary>
        internal const int MAX_REBAR_STRAND_POLYGONS = 20;

        #region Private Attributes
        /// <summary>
        /// Force per strand; sent and read back unchanged, with no range check.
        /// </summary>
        private double _PullPerStrand;
        /// <summary>
        /// Holds Polygon objects; ToStruct and FromStruct cast each element to Polygon, so any
        /// other element type fails there with an InvalidCastException.
        /// </summary>
        private ArrayList _Patterns;
        /// <summary>
        /// Holds StrandUnbondingData objects; at most MAX_REBAR_STRAND_UNBONDINGS of them can be
        /// sent.
        /// </summary>
        private ArrayList _Unbondings;
        /// <summary>
        /// Only sent and checked when there is exactly one pattern.
        /// </summary>
        private Point _StartPoint;
        private Point _EndPoint;
        #endregion

        #region Size
        /// <summary>
        /// Gets or sets the Size value. (String)
        /// </summary>
        public string Size
        {
            get
            {
                return this._Size;
            }

            set
            {
                this._Size = value;
            }
        }
        #endregion

        #region PullPerStrand
        /// <summary>
        /// Gets or sets the PullPerStrand value. (Double)
        /// </summary>
        public double PullPerStrand
        {
            get
            {
                return this._PullPerStrand;
            }

            set
            {
                this._PullPerStrand = value;
            }
        }
        #endregion

        #region Patterns
        /// <summary>
        /// Gets or sets the Patterns value. (ArrayList)
        /// </summary>
        public ArrayList Patterns
        {
            get
            {
                return this._Patterns;
            }

            set
            {
                this._Patterns = value;
            }
        }
        #endregion

        #region Unbondings
        /// <summary>
        /// Gets or sets the Unbondings value. (ArrayList)
        /// </summary>
        public ArrayList Unbondings
        {
            get
            {
                return this._Unbondings;
            }

            set
            {
                this._Unbondings = value;
            }
        }
        #endregion

        #region StartPoint
        /// <summary>
        /// Gets or sets the StartPoint value. (Point)
        /// Start point for tendon.
        /// </summary>
        public Point StartPoint
        {
            get
            {
                return this._StartPoint;
            }

            set
            {
                this._StartPoint = value;
            }
        }
        #endregion

        #region EndPoint
        /// <summary>
        /// Gets or sets the EndPoint value. (Point)
        /// End point for tendon.
        /// </summary>
        public Point EndPoint
        {
            get
            {
                return this._EndPoint;
            }

            set
            {
                this._EndPoint = value;
            }
        }
        #endregion

        /// <summary>
        /// Rebar strand does not support O.P offsets
        /// </summary>
        public new ArrayList OnPlaneOffsets
        {
            // A new empty list is returned on every read, so anything added to it is lost and
            // never reaches the exported structure.
            get { return new ArrayList();  }
        }

        /// <summary>
        /// The default constructor creates the rebar strand with default values.
        /// </summary>
        public RebarStrand()
        {
            // The lists and points are created here so that ToStruct can read Patterns.Count and
            // Unbondings.Count on a fresh object without null checks.
            this.PullPerStrand = 0;
            this.Patterns = new ArrayList();
            this.Unbondings = new ArrayList();
            this.StartPoint = new Point();
            this.EndPoint = new Point();
        }

        /// <summary>
        /// Gathers every missing item into one message before failing, so for example a strand with
        /// no father and size "0" throws "Required information missing - Father - Size". It never
        /// returns false; the return value only gates the caller.
        /// </summary>
        private bool RebarStrandParametersCheck()
        {
            string missing = string.Empty;
            if (this.Father == null)
            {
                missing += " - Father";
            }

            if (this.Patterns == null || this.Patterns.Count == 0)
            {
                missing += " - Patterns";
            }
            else
            {
                // Start and end points are needed only for a single pattern, matching ToStruct,
                // which sends them only in that case.
                if (this.Patterns.Count == 1 && this.StartPoint == null)
                {
                    missing += " - StartPoint";
                }

                if (this.Patterns.Count == 1 && this.EndPoint == null)
                {
                    missing += " - EndPoint";
                }
            }

            if (this.Unbondings == null)
            {
                missing += " - Unbondings";
            }

            // A size or grade of "0" counts as missing, the same as null or empty.
            if (string.IsNullOrEmpty(this.Size) || this.Size.Equals("0"))
            {
                missing += " - Size";
            }

            if (string.IsNullOrEmpty(this.Grade) || this.Grade.Equals("0"))
            {
                missing += " - Grade";
            }

            if (!string.IsNullOrEmpty(missing))
            {
                throw new System.ArgumentException("Required information missing" + missing);
            }
            else
            {
                return true;
            }
        }
        #region Overridden Public methods

        /// <summary>
        /// Inserts this instance.
        /// </summary>
        /// <returns>The status of the insert. true if the insert succeeded, otherwise false.</returns>
        public override bool Insert()
        {
            bool ret = false;

            // The check throws on missing data rather than returning false, so Insert either
            // throws or returns the result of the export.
            if (this.RebarStrandParametersCheck())
            {
                ret = this.CreateInstance();
            }

            return ret;
        }

        /// <summary>
        /// Selects the specified RebarStrand from the GarlaDor database.
        /// </summary>
        /// <returns>The status of the select. true if the select succeeded, otherwise false.</returns>
        public override bool Select()
        {
            bool ret = false;

            if (this.Identifier.IsValid())
            {
                ret = this.SelectInstance();
            }

            return ret;
        }

        /// <summary>
        /// Modifies this instance in the GarlaDor database.
        /// </summary>
        /// <returns>The status of the modify. true if the modify succeeded, otherwise false.</returns>
        public override bool Modify()
        {
            bool ret = false;
            // Unlike Select, which returns false for an invalid identifier, Modify throws.
            if (!this.Identifier.IsValid())
            {
                throw new System.ArgumentException("Required information missingIdentifier");
            }

            if (this.RebarStrandParametersCheck())
            {
                ret = this.ModifyInstance();
            }

            return ret;
        }

        /// <summary>
        /// Deletes this instance from the GarlaDor database.
        /// </summary>
        /// <returns>The status of the delete. true if the delete succeeded, otherwise false.</returns>
        public override bool Delete()
        {
            bool ret = false;

            // Delete also needs a father; without one it returns false without calling the export.
            if (this.Father != null && this.Identifier.IsValid())
            {
                ret = this.DeleteInstance();
            }

            return ret;
        }

        #endregion

        #region Private methods
        private bool CreateInstance()
        {
            bool ret = false;
            // check that the module is licensed
            ModuleManager.CheckModules(ModelObjectEnum.REBARSTRAND);

            dotRebarStrand_t rebarStrand = new dotRebarStrand_t();
            this.ToStruct(ref rebarStrand);

            if (DelegateProxy.Delegate.ExportCreateRebarStrand(ref rebarStrand) > 0)
            {
                // Only the Reinforcement part of the reply is read back here; pull, patterns and
                // unbondings keep the values that were sent.
                this.FromStruct(ref rebarStrand.Reinforcement);
                ret = true;
            }

            return ret;
        }

        private bool ModifyInstance()
        {
            bool ret = false;
            // check that the module is licensed
            ModuleManager.CheckModules(ModelObjectEnum.REBARSTRAND);

            dotRebarStrand_t rebarStrand = new dotRebarStrand_t();
            this.ToStruct(ref rebarStrand);

            if (DelegateProxy.Delegate.ExportModifyRebarStrand(ref rebarStrand) > 0)
            {
                this.FromStruct(ref rebarStrand.Reinforcement);
                ret = true;
            }

            return ret;
        }

        private bool SelectInstance()
        {
            bool ret = false;

            dotRebarStrand_t rebarStrand = new dotRebarStrand_t();
            // Only the identifier and client id are filled in; every other field is left at its
            // default and is filled by the select export.
            rebarStrand.Reinforcement.ModelObject.Object.Identifier.ID = this.Identifier.ID;
            rebarStrand.Reinforcement.ClientId = dotClientId_t.GetClientId();
            if (DelegateProxy.Delegate.ExportSelectRebarStrand(ref rebarStrand) > 0)
            {
                ret = true;
                // The full overload is used here, so patterns, unbondings and pull are replaced by
                // the stored values.
                this.FromStruct(ref rebarStrand);
            }

            return ret;
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Converts the R3D object to Object structure. for internal use only.
        /// </summary>
        /// <param name="P">The Object structure to which is converted.</param>
        internal void ToStruct(ref dotRebarStrand_t P)
        {
            // The primary type is set before the base conversion runs on the same Reinforcement
            // substructure.
            P.Reinforcement.ModelObject.Type.PrimaryType = GarlaDor.Model.ModelObject.ModelObjectEnum.REBARSTRAND;
            this.ToStruct(ref P.Reinforcement);
            P.PullPerStrand = this.PullPerStrand;
            P.nPatterns = this.Patterns.Count;
            // The point count of the first pattern is used as the stride for every pattern; the
            // layout assumes all patterns have the same number of points.
            P.nPointsInPattern = Patterns.Count > 0 ? ((Polygon)Patterns[0]).Points.Count : 0;

            // Each array holds 20 * 99 = 1980 coordinates, the largest number of pattern points
            // the inline route can carry.
            P.aX = new double[RebarStrand.MAX_REBAR_STRAND_POLYGONS * RebarStrand.MAX_REBAR_STRAND_UNBONDINGS];
            P.aY = new double[RebarStrand.MAX_REBAR_STRAND_POLYGONS * RebarStrand.MAX_REBAR_STRAND_UNBONDINGS];
            P.aZ = new double[RebarStrand.MAX_REBAR_STRAND_POLYGONS * RebarStrand.MAX_REBAR_STRAND_UNBONDINGS];

            // Patterns[0] is read here, so this relies on the parameter check having ensured at
            // least one pattern. With more than 20 patterns or more than 99 points per pattern,
            // the points go through ListExporter instead and the coordinate arrays stay zero.
            if (Patterns.Count > MAX_REBAR_STRAND_POLYGONS || ((Polygon)Patterns[0]).Points.Count > MAX_REBAR_STRAND_UNBONDINGS)
            {
                PointList ptList = new PointList();
                foreach (Polygon p in Patterns)
                {
                    foreach (Point pt in p.Points)
                    {
                        ptList.Add(pt);
                    }
                }

                // The count check catches uneven patterns: two patterns with 4 and 3 points give 7
                // points, not 2 * 4 = 8, and the export is refused.
                if ((ptList.Count != Patterns.Count * ((Polygon)Patterns[0]).Points.Count) || !ListExporter.ExportPointList(ptList))
                {
                    throw new InvalidOperationException("Rebar Strand patterns cannot be inserted");
                }


            }
            else
            {
                for (int p = 0; p < this.Patterns.Count; p++)
                {
                    ArrayList pts = ((Polygon)this.Patterns[p]).Points;
                    for (int i = 0; i < pts.Count; i++)
                    {
                        Point pt = (Point)pts[i];
                        // Points are stored pattern by pattern: with 5 points per pattern, point 3
                        // of pattern 2 goes to slot 3 + 2 * 5 = 13.
                        P.aX[i + p * P.nPointsInPattern] = pt.X;
                        P.aY[i + p * P.nPointsInPattern] = pt.Y;
                        P.aZ[i + p * P.nPointsInPattern] = pt.Z;
                    }
                }
            }

            // This runs after the pattern points have already been exported, and throws when there
            // are more than 99 unbondings.
            if (Unbondings.Count > MAX_REBAR_STRAND_UNBONDINGS)
            {
                throw new OverflowException();
            }

            P.nUnbondings = Unbondings.Count;

            // unbondings
            P.aStrandIndex = new int[MAX_REBAR_STRAND_UNBONDINGS];
            P.aFromStart = new double[MAX_REBAR_STRAND_UNBONDINGS];
            P.aMiddleToStart = new double[MAX_REBAR_STRAND_UNBONDINGS];
            P.aMiddleToEnd = new double[MAX_REBAR_STRAND_UNBONDINGS];
            P.aFromEnd = new double[MAX_REBAR_STRAND_UNBONDINGS];

            // The five unbonding arrays are parallel, and slot u of each holds one
            // StrandUnbondingData.
            for (int u = 0; u < Unbondings.Count; u++)
            {
                P.aStrandIndex[u] = ((StrandUnbondingData)Unbondings[u]).StrandIndex;
                P.aFromStart[u] = ((StrandUnbondingData)Unbondings[u]).FromStart;
                P.aMiddleToStart[u] = ((StrandUnbondingData)Unbondings[u]).MiddleToStart;
                P.aMiddleToEnd[u] = ((StrandUnbondingData)Unbondings[u]).MiddleToEnd;
                P.aFromEnd[u] = ((StrandUnbondingData)Unbondings[u]).FromEnd;
            }
            if (this.Patterns.Count == 1)
            {
                P.StartPoint.ToStruct(this.StartPoint);
                P.EndPoint.ToStruct(this.EndPoint);
            }
        }

        /// <summary>
        /// Converts the Object structure to R3D object
        /// </summary>
        /// <param name="P">The structure to convert from</param>
        internal void FromStruct(ref dotRebarStrand_t P)
        {
            // The base reinforcement fields are read first. Patterns is then cleared in place, so
            // a list reference held by a caller is emptied and refilled as well.
            this.FromStruct(ref P.Reinforcement);
            this.PullPerStrand = P.PullPerStrand;
            Patterns.Clear();
            int nPointsInPattern = P.nPointsInPattern;

            // The same limits as in ToStruct choose between reading the flat arrays and importing
            // the separate point list.
            if (P.nPatterns <= MAX_REBAR_STRAND_POLYGONS &&
                 P.nPointsInPattern <= MAX_REBAR_STRAND_UNBONDINGS)
            {
                for (int p = 0; p < P.nPatterns; p++)
                {
                    Polygon polygon = new Polygon();
                    ArrayList pts = new ArrayList();
                    for (int i = 0; i < nPointsInPattern; i++)
                    {
                        Point pt = new Point();
                        // The index uses the stride sent back by the export, so for example 4
                        // points per pattern puts pattern 1, point 2 at slot 2 + 1 * 4 = 6.
                        pt.X = P.aX[i + p * nPointsInPattern];
                        pt.Y = P.aY[i + p * nPointsInPattern];
                        pt.Z = P.aZ[i + p * nPointsInPattern];
                        pts.Add(pt);
                    }
                    polygon.Points = pts;
                    Patterns.Add(polygon);
                }
            }
            else
            {
                PointList ptList = new PointList();
                // The imported list must hold exactly nPatterns * nPointsInPattern points;
                // otherwise the patterns cannot be rebuilt and the method throws.
                if (!ListExporter.ImportPointList(ptList) || ptList.Count != P.nPatterns * P.nPointsInPattern)
                {
                    throw new InvalidOperationException("Rebar Strand patterns cannot be selected");
                }

                for (int p = 0; p < P.nPatterns; p++)
                {
                    Polygon polygon = new Polygon();
                    ArrayList pts = new ArrayList();
                    for (int i = 0; i < P.nPointsInPattern; i++)
                    {
                        Point pt = ptList[i + p * P.nPointsInPattern];
                        pts.Add(pt);
                    }
                    polygon.Points = pts;
                    Patterns.Add(polygon);
                }
            }

            // unbondings
            Unbondings.Clear();
            // Unbondings are rebuilt from the first nUnbondings slots of the parallel arrays, in
            // stored order.
            for (int i = 0; i < P.nUnbondings; i++)
            {
                StrandUnbondingData unbonding = new StrandUnbondingData();
                unbonding.StrandIndex = P.aStrandIndex[i];
                unbonding.FromStart = P.aFromStart[i];
                unbonding.MiddleToStart = P.aMiddleToStart[i];
                unbonding.MiddleToEnd = P.aMiddleToEnd[i];
                unbonding.FromEnd = P.aFromEnd[i];
                Unbondings.Add(unbonding);
            }

            // Start and end points are handled only for a single-pattern strand, as in ToStruct.
            if (P.nPatterns == 1)
            {
                P.StartPoint.FromStruct(this.StartPoint);
                P.EndPoint.FromStruct(this.EndPoint);
            }
        }

        #endregion
    }
}
