/*
 * Answers the model interface's host calls in this process with a fixed four-object model, and
 * records what the caller writes. Enumeration and ExportGetDotType use the same ids: 7 for the
 * beam, 8 for the bolt array, 9 for the weld and 10 for the cut plane. This lets objects found by
 * enumeration be typed and then selected. The Select methods fill only the fields a test reads and
 * leave every other field as the caller passed it. The modify, property, commit and create calls
 * append to the public lists or set the flag, which tests inspect afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDor.RemotingHelper;

namespace OpenBIM.Bridge.Tests
{
    /// <summary>
    /// The host's side of the model interface, answered in this process: a beam (7) with a weld
    /// (9) and a cut plane (10), and a bolt array (8) bolting the beam to itself.
    /// </summary>
    internal sealed class FakeHost : GenericDelegateFake<ReturnDefaultStrategy>
    {
        /// <summary>
        /// Keeps a copy of each struct the caller passed in, in call order.
        /// </summary>
        public readonly List<dotProjectInfo_t> ModifiedProjectInfos = new List<dotProjectInfo_t>();
        public readonly List<string> Commits = new List<string>();
        /// <summary>
        /// Each entry is the property name and its string value joined by "=". Only aStringValue is
        /// recorded, whatever kind of value the caller set.
        /// </summary>
        public readonly List<string> PropertiesSet = new List<string>();
        public bool PartCreated;
        /// <summary>
        /// Both the enumeration and ExportGetDotType read this field, so the two always agree on id
        /// 8. A test can change it to see how the caller handles an object of another type.
        /// </summary>
        public ModelObject.ModelObjectEnum BoltArrayType = ModelObject.ModelObjectEnum.BOLT_ARRAY;

        // The enumerator's (internal) child kinds, as the host reads them.
        private const int ConnectedBooleans = 1, ConnectedWelds = 3;

        /// <summary>
        /// Only the name and designer are filled in. The answers return 1 when they have done their
        /// job, and ExportGetDotType returns 0 for an id it does not know.
        /// </summary>
        public override int ExportGetProjectInfo(ref dotProjectInfo_t pInfo)
        {
            pInfo.aName = "Bridge";
            pInfo.aDesigner = "someone";
            return 1;
        }

        public override int ExportModifyProjectInfo(ref dotProjectInfo_t pInfo)
        {
            ModifiedProjectInfos.Add(pInfo);
            return 1;
        }

        public override int ExportSetProperty(ref dotSetProperty_t pProperty)
        {
            PropertiesSet.Add(pProperty.aName + "=" + pProperty.aStringValue);
            return 1;
        }

        public override int ExportCommitChanges(ref dotModelCommit_t pModelCommit)
        {
            Commits.Add(pModelCommit.aMessage);
            return 1;
        }

        public override int ExportCreatePart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
        {
            PartCreated = true;
            return 1;
        }

        /// <summary>
        /// The Filter check comes first, so the SubFilter is ignored for a typed listing. That
        /// listing returns the beam and the bolt array whatever type was asked for. Any other
        /// filter gives the weld for SubFilter 3, the cut plane for SubFilter 1, and an empty list
        /// otherwise.
        /// </summary>
        public override int ExportEnumerateObjects(ref dotEnumerator_t pEnumerator)
        {
            var found = new List<KeyValuePair<int, ModelObject.ModelObjectEnum>>();
            if (pEnumerator.Filter == ModelObjectEnumerator.EnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE)
            {
                found.Add(new KeyValuePair<int, ModelObject.ModelObjectEnum>(7, ModelObject.ModelObjectEnum.BEAM));
                found.Add(new KeyValuePair<int, ModelObject.ModelObjectEnum>(8, BoltArrayType));
            }
            else if (pEnumerator.SubFilter == ConnectedWelds)
                found.Add(new KeyValuePair<int, ModelObject.ModelObjectEnum>(9, ModelObject.ModelObjectEnum.WELD));
            else if (pEnumerator.SubFilter == ConnectedBooleans)
                found.Add(new KeyValuePair<int, ModelObject.ModelObjectEnum>(10, ModelObject.ModelObjectEnum.CUTPLANE));

            // Fresh 500-slot arrays are made on every call. Found items fill the slots from index
            // 0, and nObjects says how many of them hold data. MoreObjectsLeft is cleared, so the
            // whole result is a single batch.
            pEnumerator.aObjects = new dotIdentifier_t[500];
            pEnumerator.aObjectTypes = new ModelObject.ModelObjectEnum[500];
            for (int i = 0; i < found.Count; i++)
            {
                pEnumerator.aObjects[i].ID = found[i].Key;
                pEnumerator.aObjectTypes[i] = found[i].Value;
            }
            pEnumerator.nObjects = found.Count;
            pEnumerator.MoreObjectsLeft = 0;
            return 1;
        }

        public override int ExportGetDotType(ref dotModelObject_t pModelObject)
        {
            // An id outside 7 to 10 leaves the type untouched and returns 0.
            switch (pModelObject.Object.Identifier.ID)
            {
                case 7: pModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.BEAM; return 1;
                case 8: pModelObject.Type.PrimaryType = BoltArrayType; return 1;
                case 9: pModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.WELD; return 1;
                case 10: pModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.CUTPLANE; return 1;
            }
            return 0;
        }

        /// <summary>
        /// The caller's contour list is replaced by a two-point line. It runs from the origin to x
        /// 6000, so the beam is 6000 long along the X axis.
        /// </summary>
        public override int ExportSelectPart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
        {
            pPart.Profile.aProfileString = "HEA200";
            pPart.Material.aMaterialString = "S355JR";
            contour = new List<dotContourPoint_t>
            {
                new dotContourPoint_t { Point = new dotPoint_t(new Point(0, 0, 0)) },
                new dotContourPoint_t { Point = new dotPoint_t(new Point(6000, 0, 0)) }
            };
            return 1;
        }

        /// <summary>
        /// The bolt group is bolted to part 7, the beam, which is the bolt array's own main part.
        /// It has one bolt position at x 100, and the count, diameter and spacing lists are left as
        /// passed.
        /// </summary>
        public override int ExportSelectBoltGroup(ref double pNumberOfBolts, ref double pDiameter, ref dotBoltGroup_t pBoltGroup, ref List<double> pBoltDistX, ref List<double> pBoltDistY, ref ArrayList pBoltPositions)
        {
            pBoltGroup.BoltSize = 20;
            pBoltGroup.aBoltStandard = "8.8XOX";
            pBoltGroup.PartToBoltToId.ID = 7;
            pBoltPositions = new ArrayList { new Point(100, 0, 0) };
            return 1;
        }

        /// <summary>
        /// The weld's main object is the beam, id 7.
        /// </summary>
        public override int ExportSelectWeld(ref dotWeld_t pWeld)
        {
            pWeld.MainObject.Object.Identifier.ID = 7;
            pWeld.SizeAbove = 6;
            return 1;
        }

        /// <summary>
        /// The plane's origin at x 5000 lies inside the beam's 0 to 6000 length.
        /// </summary>
        public override int ExportSelectFittingOrCutPlane(ref dotFittingOrCutPlane_t pFittingOrCutPlane)
        {
            pFittingOrCutPlane.Plane.Origin = new dotPoint_t(new Point(5000, 0, 0));
            return 1;
        }

        /// <summary>Report properties: PHASE is 2, every other name is unknown.</summary>
        public override int ExportGetProperties(ref dotGetProperties_t pProperties)
        {
            // Each call makes three ten-slot arrays. Only slot 0 is marked successful, and only
            // when the first name is PHASE; any other name leaves the success flag at 0 while the
            // call itself still returns 1.
            pProperties.aSuccess = new int[10];
            pProperties.aIntValues = new int[10];
            pProperties.aDoubleValues = new double[10];
            if (pProperties.aName0 == "PHASE")
            {
                pProperties.aSuccess[0] = 1;
                pProperties.aIntValues[0] = 2;
            }
            return 1;
        }

        public override int ExportGetPartMark(ref dotPartMark_t pPartMark)
        {
            // The same mark is given for any part asked about.
            pPartMark.aPartMark = "B/1";
            return 1;
        }
    }
}
