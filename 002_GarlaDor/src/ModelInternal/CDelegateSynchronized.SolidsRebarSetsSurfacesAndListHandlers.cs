/*
 * Bridges managed callers to native model entry points. Most methods pass their arguments straight
 * to a matching `dotExport*` or `dotImport*` call. The rest do one of three things: turn
 * pointer-and-count results into managed lists and then free the native buffers with
 * `Marshal.FreeCoTaskMem`, copy managed lists into `CoTaskMem` wrappers for calls that take
 * arrays, or, for one command, marshal the call through the base class and then block on a
 * synchronization callback. The solid exports share one private helper that splits a flat vertex
 * array into shells of loops using an offset table. The rebar-set methods pass up to five parallel
 * arrays whose lengths are read from counts kept in the rebar-set struct, not from the managed
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using GarlaDor.Internal;
using DotNetKit;
using System.Linq;
using GarlaDor.Model;
using GarlaDor.Model.UI;

namespace GarlaDor.ModelInternal
{
    internal sealed partial class CDelegateSynchronized : SynchronizeInvoke, ICDelegate
    {
        /// <summary>
        /// Fetches one solid from native code and returns its data in two forms. The per-entry
        /// lists are filled from three parallel native arrays. The nested shell/loop structure is
        /// built from the vertex array and its offset table. `dotSolid.ShellCount` is written
        /// directly by the native call. The method returns 1 whatever the native call produced.
        /// </summary>
        public unsafe int ExportGetSolidSerialized(
            ref dotSolid_t dotSolid,
            ref List<List<List<dotPoint_t>>> serializedFaceList,
            ref List<dotPoint_t> serializedVectorList,
            ref List<int> serializedShellIndexList,
            ref List<int> serializedFaceOriginIdList
            )
        {
            // These pointers are allocated by the native call and released at the end with
            // `FreeCoTaskMem`, so they must come from the COM task allocator.
            dotPoint_t* sVertices, sLoopAndFaceVertices;
            int* sCountLoopAndFaceVertices, sNumberVertices, sNumberLoopAndFaceVertexIndices;
            int numberSolidVertices, numberLoopAndFaceVertexIndices, numberBaseVertices;

            // The solid's id, creation type, forming states and query type select what the native
            // side returns. Each `out` pointer comes paired with its element count.
            dotExportGetSolid2(dotSolid.SolidId, dotSolid.CreationType, dotSolid.FormingStates, dotSolid.QueryType,
                out sVertices, out numberSolidVertices, out sLoopAndFaceVertices, out numberLoopAndFaceVertexIndices,
                out sCountLoopAndFaceVertices, out numberBaseVertices,
                out dotSolid.ShellCount, out sNumberVertices, out sNumberLoopAndFaceVertexIndices);

            // Setting `Capacity` below a list's current `Count` throws, so `serializedVectorList`
            // is expected to arrive empty or with fewer entries than this count.
            serializedVectorList.Capacity = numberLoopAndFaceVertexIndices;
            // The loop bound is the capacity just set, which equals
            // `numberLoopAndFaceVertexIndices`. The three native arrays are indexed in parallel
            // and must each hold at least that many entries.
            for (int i = 0; i < serializedVectorList.Capacity; i++)
            {
                // This list is indexed in step with `serializedVectorList`, so entry i of each
                // describes the same point.
                serializedVectorList.Add(sLoopAndFaceVertices[i]);
                serializedShellIndexList.Add(sNumberVertices[i]);
                serializedFaceOriginIdList.Add(sNumberLoopAndFaceVertexIndices[i]);
            }

            // `numberBaseVertices` is passed as the length of the offset table
            // `sCountLoopAndFaceVertices`. `numberSolidVertices` bounds the last loop.
            ExportGetSolidFaceSerialization(
                ref serializedFaceList,
                sVertices,
                numberSolidVertices,
                sCountLoopAndFaceVertices,
                numberBaseVertices);

            // The native buffers are freed only after both the copy loop and the face
            // serialization have read them. Moving these lines earlier would leave dangling
            // pointers.
            Marshal.FreeCoTaskMem((IntPtr)sVertices);
            Marshal.FreeCoTaskMem((IntPtr)sLoopAndFaceVertices);
            Marshal.FreeCoTaskMem((IntPtr)sCountLoopAndFaceVertices);
            Marshal.FreeCoTaskMem((IntPtr)sNumberVertices);
            Marshal.FreeCoTaskMem((IntPtr)sNumberLoopAndFaceVertexIndices);

            // Always returns 1, so callers get no failure signal from this method.
            return 1;
        }

        /// <summary>
        /// Asks the native side to export the solid and merge it into the polymesh passed by
        /// reference. Always returns 1.
        /// </summary>
        public int ExportGetSolidMerged(
            ref dotSolid_t dotSolid,
            ref dotPolymesh_t pPolymeshes)
        {
            dotExportGetSolid2AndMerge(dotSolid.SolidId, dotSolid.CreationType, dotSolid.FormingStates, dotSolid.QueryType, ref pPolymeshes);
            return 1;
        }

        /// <summary>
        /// Same pattern as `ExportGetSolidSerialized`, but for two solids combined by one native
        /// cut call. It also returns the cutting edges: two points, one type and one shell index
        /// per edge.
        /// </summary>
        public unsafe int ExportGetCutSolidSerialized(
            ref dotSolid_t dotSolid1,
            ref dotSolid_t dotSolid2,
            ref List<List<List<dotPoint_t>>> serializedFaceList,
            ref List<dotPoint_t> serializedVectorList,
            ref List<int> serializedFaceOriginPartIdList,
            ref List<int> serializedShellIndexList,
            ref List<dotPoint_t> serializedEdgeVertexList,
            ref List<int> serializedEdgeTypeList,
            ref List<int> serializedEdgeShellIndexList)
        {
            dotPoint_t* sVertices, sLoopAndFaceVertices, sEdgeVertices;
            int* sCountLoopAndFaceVertices, sFaceOriginPartIds, sFaceOriginShellIndices, sEdgeType, sEdgeShellIndex;
            int numberSolidVertices, numberLoopAndFaceVertexIndices, numberBaseVertices, shellCount, numberCuttingEdges;

            // The argument order here is id, forming states, creation type for each solid. This
            // differs from the id, creation type, forming states order used by
            // `dotExportGetSolid2`.
            dotExportGetSolidCut(dotSolid1.SolidId, dotSolid1.FormingStates, dotSolid1.CreationType, dotSolid2.SolidId, dotSolid2.FormingStates, dotSolid2.CreationType,
                out sVertices, out numberSolidVertices, out sLoopAndFaceVertices, out numberLoopAndFaceVertexIndices,
                out sCountLoopAndFaceVertices, out numberBaseVertices, out sFaceOriginPartIds, out sFaceOriginShellIndices,
                out shellCount, out sEdgeVertices, out sEdgeType, out sEdgeShellIndex, out numberCuttingEdges);

            // Only two of the three per-entry lists get a preset capacity. The part-id list grows
            // on its own as entries are added.
            serializedVectorList.Capacity = numberLoopAndFaceVertexIndices;
            serializedShellIndexList.Capacity = numberLoopAndFaceVertexIndices;

            for (int i = 0; i < numberLoopAndFaceVertexIndices; i++)
            {
                serializedVectorList.Add(sLoopAndFaceVertices[i]);
                serializedFaceOriginPartIdList.Add(sFaceOriginPartIds[i]);
                serializedShellIndexList.Add(sFaceOriginShellIndices[i]);
            }

            // Each cutting edge contributes a start and end point, so the vertex list needs twice
            // the edge count. For example, 3 edges give 6 points.
            serializedEdgeVertexList.Capacity = numberCuttingEdges * 2;
            serializedEdgeTypeList.Capacity = numberCuttingEdges;
            serializedEdgeShellIndexList.Capacity = numberCuttingEdges;

            // Edge i's two points sit at `sEdgeVertices[2i]` and `[2i+1]`. For edge 2 that means
            // entries 4 and 5, while its type and shell index are at `sEdgeType[2]` and
            // `sEdgeShellIndex[2]`.
            for (int i = 0; i < numberCuttingEdges; i++)
            {
                serializedEdgeVertexList.Add(sEdgeVertices[i * 2]);
                serializedEdgeVertexList.Add(sEdgeVertices[i * 2 + 1]);

                serializedEdgeTypeList.Add(sEdgeType[i]);
                serializedEdgeShellIndexList.Add(sEdgeShellIndex[i]);
            }

            // The face structure is built from the same kind of vertex array and offset table as
            // in the single-solid export.
            ExportGetSolidFaceSerialization(
                ref serializedFaceList,
                sVertices,
                numberSolidVertices,
                sCountLoopAndFaceVertices,
                numberBaseVertices);

            // All eight native buffers are released after every read has finished.
            Marshal.FreeCoTaskMem((IntPtr)sVertices);
            Marshal.FreeCoTaskMem((IntPtr)sLoopAndFaceVertices);
            Marshal.FreeCoTaskMem((IntPtr)sCountLoopAndFaceVertices);
            Marshal.FreeCoTaskMem((IntPtr)sFaceOriginPartIds);
            Marshal.FreeCoTaskMem((IntPtr)sFaceOriginShellIndices);
            Marshal.FreeCoTaskMem((IntPtr)sEdgeVertices);
            Marshal.FreeCoTaskMem((IntPtr)sEdgeType);
            Marshal.FreeCoTaskMem((IntPtr)sEdgeShellIndex);
            return 1;
        }

        /// <summary>
        /// Splits a flat vertex array into shells, each a list of loops, each loop a list of
        /// points. Entry i of the offset table is where loop i starts in `vertices`, and the next
        /// entry (or `numberOfVertices` for the last one) is where it ends. Two equal consecutive
        /// offsets form an empty loop, which marks the end of a shell. Example: offsets [0,3,6,6,9]
        /// with 12 vertices give loops 0–2 and 3–5 as shell one, then loops 6–8 and 9–11 as shell
        /// two.
        /// </summary>
        private unsafe void ExportGetSolidFaceSerialization(
            ref List<List<List<dotPoint_t>>> serializedFaceList,
            dotPoint_t* vertices,
            int numberOfVertices,
            int* loopAndFaceVertexIndices,
            int numberOfLoopAndFaceVertexIndices)
        {
            // Collects the loops of the shell being built. The collected loops are appended to
            // `serializedFaceList` when a shell marker or the final entry is reached.
            List<List<dotPoint_t>> faceInShell = new List<List<dotPoint_t>>();

            for (int i = 0; i < numberOfLoopAndFaceVertexIndices; i++)
            {
                // True for the final offset entry, whose loop runs to the end of the vertex array
                // instead of to a following offset.
                bool isLastVertex = (numberOfLoopAndFaceVertexIndices <= i + 1);
                int index = loopAndFaceVertexIndices[i];
                // Using `numberOfVertices` as the end of the last loop means the table needs no
                // closing entry.
                int nextIndex = isLastVertex ? numberOfVertices : loopAndFaceVertexIndices[i + 1];

                // An empty range here is read as a shell separator, not as a loop with no points.
                if (index == nextIndex)// We reach the end of a shell
                {
                    // The `Count` check keeps a leading separator, or two separators in a row,
                    // from adding an empty shell. A new list is started either way, so the shell
                    // just added is never changed afterwards.
                    if (faceInShell.Count > 0) serializedFaceList.Add(faceInShell);
                    faceInShell = new List<List<dotPoint_t>>();
                }
                else
                {
                    // The loop copies the half-open range [index, nextIndex). With offsets 3 and 6
                    // it takes vertices 3, 4 and 5.
                    List<dotPoint_t> vertexInLoop = new List<dotPoint_t>(nextIndex - index + 1);

                    for (int j = index; j < nextIndex; j++)
                    {
                        vertexInLoop.Add(vertices[j]);
                    }

                    faceInShell.Add(vertexInLoop);
                    // The final shell has no trailing separator, so it is flushed here. If the
                    // final entry is itself a separator, the branch above flushes the shell
                    // instead.
                    if (isLastVertex) serializedFaceList.Add(faceInShell);
                }
            }
        }

        /// <summary>
        /// Looks up a material's elasticity and Poisson values by name through the native call. The
        /// return value reports whether the lookup succeeded.
        /// </summary>
        public static bool GetMaterialProperties(string pMaterialName, ref double pElasticity, ref double pPoisson)
        {
            return dotExportGetMaterialProperties(pMaterialName, ref pElasticity, ref pPoisson);
        }

        /// <summary>
        /// Fills the X, Y and Z axis points of the part's coordinate system and returns the native
        /// success flag.
        /// </summary>
        internal static bool GetPartCoordinateSystem(int Id, ref dotPoint_t pX, ref dotPoint_t pY, ref dotPoint_t pZ)
        {
            return dotExportGetPartCoordinateSystem(Id, ref pX, ref pY, ref pZ);
        }

        /// <summary>
        /// Fills the minimum and maximum corner points of the part's extents and returns the native
        /// success flag.
        /// </summary>
        internal static bool GetPartExtrema(
            int PartId,
            ref dotPoint_t pMin,
            ref dotPoint_t pMax)
        {
            return dotExportGetPartExtrema(PartId, ref pMin, ref pMax);
        }

        /// <summary>
        /// Fills a profile data struct for the given id and returns the native success flag.
        /// </summary>
        internal static bool GetProfileData(int Id, ref dotProfileData_t pProfileData)
        {
            return dotExportGetProfileData(Id, ref pProfileData);
        }

        /// <summary>
        /// Starts a command and blocks twice: first until the marshaled native call returns, then
        /// until the synchronization callback passed to that call has been signaled.
        /// </summary>
        public int ExportDasStartCommand(string CommandName, string Parameter)
        {
            // Because this method blocks, it refuses to run on the synchronization thread and
            // throws `ApplicationException` there instead.
            if (DotNetKit.Synchronize.RunningInSynchronizationThread())
            {
                throw new ApplicationException(
                    "StartCommand cannot be called from UI thread");
            }
            else
            {
                // The reset comes before the callback is obtained and the call is queued, so the
                // later wait belongs to this command.
                GarlaDor.Internal.Synchronize.Reset();
                // `BeginInvoke` immediately followed by `EndInvoke` runs
                // `dotExportDasStartCommand` through the base class's invoke mechanism and waits
                // for it to finish. The boxed result is cast back to the native int return code.
                int retVal = (int)base.EndInvoke(
                    base.BeginInvoke(
                        new ExportSyncedHandlerDelegate<string, string, SyncHandler>(
                            dotExportDasStartCommand),
                        new object[] { CommandName, Parameter, GarlaDor.Internal.Synchronize.GetSyncCallback() }));
                // This returns only after the callback has fired. The native return code is handed
                // back after that.
                GarlaDor.Internal.Synchronize.WaitForSynchronization();
                return retVal;
            }
        }

        /// <summary>
        /// Unlike `ExportDasStartCommand`, this calls the native function directly on the current
        /// thread, with no marshaling and no wait.
        /// </summary>
        public int ExportDasStartAction(string ActionName, string Parameter)
        {
            return dotExportDasStartAction(ActionName, Parameter);
        }

        /// <summary>
        /// The methods below forward their struct or arguments by reference to the native function
        /// of the same name and return its int result unchanged.
        /// </summary>
        public int ExportSaveOperation(
            ref dotSaveOperation_t pOperation)
        {
            return dotExportSaveOperation(ref pOperation);
        }

        public int ExportUndoOperation(
            ref dotUndoOperation_t pOperation)
        {
            return dotExportUndoOperation(ref pOperation);
        }

        public int ExportGetDataBaseVersionInfoFromModel(
            ref dotModelInfo_t pInfo)
        {
            return dotExportGetDataBaseVersionInfoFromModel(ref pInfo);
        }

        public int ExportBhMoveObjects(
            ref dotClientId_t clientId,
            ref dotPoint_t moveVector)
        {
            return dotExportBhMoveObjects(ref clientId, ref moveVector);
        }

        /// <summary>
        /// Returns 1 and sets `fingerprint` on success. Returns 0 and sets it to an empty string
        /// otherwise.
        /// </summary>
        public int ExportFingerprint(ref dotPolymesh_t pInput, ref string fingerprint)
        {
            // The native call writes into this buffer. Its starting capacity is 256 characters.
            StringBuilder buffer = new StringBuilder(256);
            bool res = dotExportFingerprint(ref pInput, buffer);
            if (res)
            {
                fingerprint = buffer.ToString();
                return 1;
            }

            // The `ref` string is still overwritten on failure, so callers never keep an old value
            // after a failed call.
            fingerprint = String.Empty;
            return 0;
        }

        public bool ExportCompareFingerprints(
            string fingerprint1, string fingerprint2)
        {
            return dotExportCompareFingerprints(fingerprint1, fingerprint2);
        }

        public int ExportGetDatabaseVersion(ref int Version)
        {
            return dotExportGetDatabaseVersion(ref Version);
        }

        public int ExportCreateNewModel(
            ref dotModelInfo_t pInfo)
        {
            return dotExportCreateNewModel(ref pInfo);
        }

        public int ExportSharingOperation(
            ref dotSharingOperation_t pOperation)
        {
            return dotExportSharingOperation( ref pOperation );
        }

        public int ExportModel2Operation(
            ref dotModel2Operation_t pOperation)
        {
            return dotExportModel2Operation(ref pOperation);
        }

        public int ExportExternalDrawOperation(
            ref dotExternalDrawOperation_t pOperation)
        {
            return dotExportExternalDrawOperation(ref pOperation);
        }

        public int ExportTranslateLabel(
            ref dotTranslateLabel_t pTranslateLabel)
        {
            return dotExportTranslateLabel(ref pTranslateLabel);
        }

        /// <summary>
        /// Creates a rebar set. The five managed lists are copied into `CoTaskMem` wrappers for the
        /// native call. The nested `using` blocks dispose all five wrappers in reverse order, even
        /// if the call throws.
        /// </summary>
        public unsafe int ExportCreateRebarSet(
            ref dotRebarSet_t dotRebarSet,
            ref List<dotLegFace_t> dotLegFaceList,
            ref List<dotGuideline_t> dotGuidelineList,
            ref List<dotContourPoint_t> dotContourPointList,
            ref List<dotSpacingZone_t> dotSpacingZoneList,
            ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            // Stays 0 if a wrapper constructor throws before the native call runs.
            int retVal = 0;
            // Each wrapper takes its list by reference. The raw pointers obtained below are only
            // valid inside these `using` blocks.
            using (CoTaskMem<dotLegFace_t> sLegFaceList = new CoTaskMem<dotLegFace_t>(ref dotLegFaceList))
            {
                using (CoTaskMem<dotGuideline_t> sGuidelineList = new CoTaskMem<dotGuideline_t>(ref dotGuidelineList))
                {
                    using (CoTaskMem<dotContourPoint_t> sContourPointList = new CoTaskMem<dotContourPoint_t>(ref dotContourPointList))
                    {
                        using (CoTaskMem<dotSpacingZone_t> sSpacingZoneList = new CoTaskMem<dotSpacingZone_t>(ref dotSpacingZoneList))
                        {
                            using (CoTaskMem<dotSpacingElement_t> sSpacingElementList = new CoTaskMem<dotSpacingElement_t>(ref dotSpacingElementList))
                            {
                                // These pointers are handed to native code. They are also read
                                // back after the call, so they must stay alive until the copy-back
                                // finishes.
                                var legFaceList = (dotLegFace_t*)sLegFaceList.GetPointer();
                                var guidelineList = (dotGuideline_t*)sGuidelineList.GetPointer();
                                var contourPointList = (dotContourPoint_t*)sContourPointList.GetPointer();
                                var spacingZoneList = (dotSpacingZone_t*)sSpacingZoneList.GetPointer();
                                var spacingElements = (dotSpacingElement_t*)sSpacingElementList.GetPointer();

                                // `dotRebarSet` is passed by reference, so any counts the native
                                // code changes are visible in the copy-back below.
                                retVal = dotExportCreateRebarSet(ref dotRebarSet, legFaceList, guidelineList, contourPointList, spacingZoneList, spacingElements);

                                // if success then we should update the lists since the interop library may have modified thier contents
                                if (retVal != 0)
                                {

                                    dotLegFaceList.Clear();
                                    // The number of entries copied back comes from
                                    // `dotRebarSet.NumberLegFaces`, not from the list's old
                                    // `Count`. Only leg faces and guidelines are refreshed. The
                                    // contour, spacing-zone and spacing-element lists keep their
                                    // managed contents.
                                    for (int ii = 0; ii < dotRebarSet.NumberLegFaces; ++ii)
                                    {
                                        dotLegFaceList.Add(legFaceList[ii]);
                                    }

                                    dotGuidelineList.Clear();
                                    for (int ii = 0; ii < dotRebarSet.NumberGuidelines; ++ii)
                                    {
                                        dotGuidelineList.Add(guidelineList[ii]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same marshaling and copy-back sequence as `ExportCreateRebarSet`, but calls the native
        /// modify function.
        /// </summary>
        public unsafe int ExportModifyRebarSet(
            ref dotRebarSet_t dotRebarSet,
            ref List<dotLegFace_t> dotLegFaceList,
            ref List<dotGuideline_t> dotGuidelineList,
            ref List<dotContourPoint_t> dotContourPointList,
            ref List<dotSpacingZone_t> dotSpacingZoneList,
            ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            int retVal = 0;
            // The five wrappers stay alive until the leg-face and guideline copy-back below has
            // finished.
            using (CoTaskMem<dotLegFace_t> sLegFaceList = new CoTaskMem<dotLegFace_t>(ref dotLegFaceList))
            {
                using (CoTaskMem<dotGuideline_t> sGuidelineList = new CoTaskMem<dotGuideline_t>(ref dotGuidelineList))
                {
                    using (CoTaskMem<dotContourPoint_t> sContourPointList = new CoTaskMem<dotContourPoint_t>(ref dotContourPointList))
                    {
                        using (CoTaskMem<dotSpacingZone_t> sSpacingZoneList = new CoTaskMem<dotSpacingZone_t>(ref dotSpacingZoneList))
                        {
                            using (CoTaskMem<dotSpacingElement_t> sSpacingElementList = new CoTaskMem<dotSpacingElement_t>(ref dotSpacingElementList))
                            {
                                var legFaceList = (dotLegFace_t*)sLegFaceList.GetPointer();
                                var guidelineList = (dotGuideline_t*)sGuidelineList.GetPointer();
                                var contourPointList = (dotContourPoint_t*)sContourPointList.GetPointer();
                                var spacingZoneList = (dotSpacingZone_t*)sSpacingZoneList.GetPointer();
                                var spacingElements = (dotSpacingElement_t*)sSpacingElementList.GetPointer();

                                // Only a nonzero result triggers the copy-back. On failure the
                                // managed lists keep their input contents.
                                retVal = dotExportModifyRebarSet(ref dotRebarSet, legFaceList, guidelineList, contourPointList, spacingZoneList, spacingElements);

                                // if success then we should update the lists since the interop library may have modified thier contents
                                if (retVal != 0)
                                {

                                    dotLegFaceList.Clear();
                                    for (int ii = 0; ii < dotRebarSet.NumberLegFaces; ++ii)
                                    {
                                        dotLegFaceList.Add(legFaceList[ii]);
                                    }

                                    dotGuidelineList.Clear();
                                    for (int ii = 0; ii < dotRebarSet.NumberGuidelines; ++ii)
                                    {
                                        dotGuidelineList.Add(guidelineList[ii]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Reads a rebar set. The native call allocates five arrays, and their lengths come from
        /// counts in `dotRebarSet` after the call. The lists are appended to, with no clearing
        /// first.
        /// </summary>
        public unsafe int ExportSelectRebarSet(
            ref dotRebarSet_t dotRebarSet,
            ref List<dotLegFace_t> dotLegFaceList,
            ref List<dotGuideline_t> dotGuidelineList,
            ref List<dotContourPoint_t> dotContourPointList,
            ref List<dotSpacingZone_t> dotSpacingZoneList,
            ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            dotLegFace_t* dotLegFaceListPtr;
            dotGuideline_t* dotGuidelineListPtr;
            dotContourPoint_t* dotContourPointListPtr;
            dotSpacingZone_t* dotSpacingZoneListPtr;
            dotSpacingElement_t* dotSpacingElementListPtr;

            // The `out` pointers are copied and freed only when `retVal` is nonzero.
            int retVal = dotExportSelectRebarSet(ref dotRebarSet, out dotLegFaceListPtr, out dotGuidelineListPtr, out dotContourPointListPtr, out dotSpacingZoneListPtr, out dotSpacingElementListPtr);

            if (retVal != 0)
            {
                int i = 0;
                // The spacing-element array has no count of its own in the struct. Its length is
                // the sum of every guideline's `Spacing.NumberElements`.
                int totalNumberO1Elements = 0;

                // Setting `Capacity` below the current `Count` throws, so these lists are expected
                // to arrive empty.
                dotLegFaceList.Capacity = dotRebarSet.NumberLegFaces;
                for (i = 0; i < dotRebarSet.NumberLegFaces; i++)
                    dotLegFaceList.Add(dotLegFaceListPtr[i]);

                dotGuidelineList.Capacity = dotRebarSet.NumberGuidelines;
                for (i = 0; i < dotRebarSet.NumberGuidelines; i++)
                {
                    dotGuidelineList.Add(dotGuidelineListPtr[i]);
                    // Example: two guidelines with 3 and 4 spacing elements give a total of 7, so
                    // 7 spacing elements are copied below.
                    totalNumberO1Elements += dotGuidelineListPtr[i].Spacing.NumberElements;
                }

                dotContourPointList.Capacity = dotRebarSet.NumberContourPoints;
                for (i = 0; i < dotRebarSet.NumberContourPoints; i++)
                    dotContourPointList.Add(dotContourPointListPtr[i]);

                dotSpacingZoneList.Capacity = dotRebarSet.NumberSpacingZones;
                for (i = 0; i < dotRebarSet.NumberSpacingZones; i++)
                    dotSpacingZoneList.Add(dotSpacingZoneListPtr[i]);

                // No capacity is preset here, so the list grows as the summed count of elements is
                // added.
                for (i = 0; i < totalNumberO1Elements; i++)
                    dotSpacingElementList.Add(dotSpacingElementListPtr[i]);

                // Every array is freed after its copy has been made.
                Marshal.FreeCoTaskMem((IntPtr)dotLegFaceListPtr);
                Marshal.FreeCoTaskMem((IntPtr)dotGuidelineListPtr);
                Marshal.FreeCoTaskMem((IntPtr)dotContourPointListPtr);
                Marshal.FreeCoTaskMem((IntPtr)dotSpacingZoneListPtr);
                Marshal.FreeCoTaskMem((IntPtr)dotSpacingElementListPtr);
            }

            return retVal;
        }

        /// <summary>
        /// Creates a rebar set addition. Leg faces and contour points are marshaled into wrappers
        /// that stay alive for the native call and the copy-back.
        /// </summary>
        public unsafe int ExportCreateRebarSetAddition(
            ref dotRebarSetAddition_t dotRebarSetAddition,
            ref List<dotLegFace_t> dotLegFaceList,
            ref List<dotContourPoint_t> dotContourPointList)
        {
            int retVal = 0;
            // Disposal is nested, so the contour-point wrapper is released before the leg-face
            // wrapper.
            using (CoTaskMem<dotLegFace_t> sLegFaceList = new CoTaskMem<dotLegFace_t>(ref dotLegFaceList))
            {
                using (CoTaskMem<dotContourPoint_t> sContourPointList = new CoTaskMem<dotContourPoint_t>(ref dotContourPointList))
                {
                    var legFaceList = (dotLegFace_t*)sLegFaceList.GetPointer();
                    var contourPointList = (dotContourPoint_t*)sContourPointList.GetPointer();

                    // After success, only the leg-face list is rebuilt, using
                    // `dotRebarSetAddition.NumberLegFaces`. The contour-point list is left
                    // unchanged.
                    retVal = dotExportCreateRebarSetAddition(ref dotRebarSetAddition, legFaceList, contourPointList);

                    // if success then we should update the lists since the interop library may have modified thier contents
                    if (retVal != 0)
                    {
                        dotLegFaceList.Clear();
                        // The list is cleared first, so it ends up holding exactly the count
                        // reported by the struct.
                        for (int ii = 0; ii < dotRebarSetAddition.NumberLegFaces; ++ii)
                        {
                            dotLegFaceList.Add(legFaceList[ii]);
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same sequence as `ExportCreateRebarSetAddition`, but calls the native modify function.
        /// </summary>
        public unsafe int ExportModifyRebarSetAddition(
            ref dotRebarSetAddition_t dotRebarSetAddition,
            ref List<dotLegFace_t> dotLegFaceList,
            ref List<dotContourPoint_t> dotContourPointList)
        {
            int retVal = 0;
            using (CoTaskMem<dotLegFace_t> sLegFaceList = new CoTaskMem<dotLegFace_t>(ref dotLegFaceList))
            {
                using (CoTaskMem<dotContourPoint_t> sContourPointList = new CoTaskMem<dotContourPoint_t>(ref dotContourPointList))
                {
                    var legFaceList = (dotLegFace_t*)sLegFaceList.GetPointer();
                    var contourPointList = (dotContourPoint_t*)sContourPointList.GetPointer();

                    retVal = dotExportModifyRebarSetAddition(ref dotRebarSetAddition, legFaceList, contourPointList);

                    // if success then we should update the lists since the interop library may have modified thier contents
                    if (retVal != 0)
                    {
                        dotLegFaceList.Clear();
                        for (int ii = 0; ii < dotRebarSetAddition.NumberLegFaces; ++ii)
                        {
                            dotLegFaceList.Add(legFaceList[ii]);
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Reads a rebar set addition. Two native arrays, sized by counts in the struct, are copied
        /// into the lists and then freed.
        /// </summary>
        public unsafe int ExportSelectRebarSetAddition(
            ref dotRebarSetAddition_t dotRebarSetAddition,
            ref List<dotLegFace_t> dotLegFaceList,
            ref List<dotContourPoint_t> dotContourPointList)
        {
            dotLegFace_t* dotLegFaceListPtr;
            dotContourPoint_t* dotContourPointListPtr;

            // On a zero result nothing is copied and no buffer is freed.
            int retVal = dotExportSelectRebarSetAddition(ref dotRebarSetAddition, out dotLegFaceListPtr, out dotContourPointListPtr);

            if (retVal != 0)
            {
                int i = 0;

                // Setting `Capacity` to the reported count requires the list to start with no more
                // entries than that.
                dotLegFaceList.Capacity = dotRebarSetAddition.NumberLegFaces;
                for (i = 0; i < dotRebarSetAddition.NumberLegFaces; i++)
                    dotLegFaceList.Add(dotLegFaceListPtr[i]);

                dotContourPointList.Capacity = dotRebarSetAddition.NumberContourPoints;
                for (i = 0; i < dotRebarSetAddition.NumberContourPoints; i++)
                    dotContourPointList.Add(dotContourPointListPtr[i]);

                // Freed only after both copies are complete.
                Marshal.FreeCoTaskMem((IntPtr)dotLegFaceListPtr);
                Marshal.FreeCoTaskMem((IntPtr)dotContourPointListPtr);
            }

            return retVal;
        }

        /// <summary>
        /// The next two methods pass their mod-stamp structs to the native side and return its
        /// result.
        /// </summary>
        public int ExportGetSetModstamp(
            ref dotModStamp_t ModStampData)
        {
          return dotExportGetSetModstamp(ref ModStampData);
        }

        public int ExportModStampCompare(
            ref dotModStampCompare_t ModStampCompare)
        {
          return dotExportModStampCompare(ref ModStampCompare);
        }

        /// <summary>
        /// Copies the spacing elements into a wrapper for the native create call. Nothing is read
        /// back into the list afterwards.
        /// </summary>
        public unsafe int ExportCreateRebarPropertyStrip(
            ref dotRebarPropertyStrip_t pStrip, 
            ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            int retVal = 0;
            // The wrapper is disposed when this block ends, after the native call has returned.
            using (CoTaskMem<dotSpacingElement_t> sSpacingElementList = new CoTaskMem<dotSpacingElement_t>(ref dotSpacingElementList))
            {
                var spacingElements = (dotSpacingElement_t*)sSpacingElementList.GetPointer();

                // `pStrip` is passed by reference, so the native call can update it.
                retVal = dotExportCreateRebarPropertyStrip(ref pStrip, spacingElements);
            }
            return retVal;
        }

        /// <summary>
        /// Same as `ExportCreateRebarPropertyStrip`, but calls the native modify function.
        /// </summary>
        public unsafe int ExportModifyRebarPropertyStrip(
            ref dotRebarPropertyStrip_t pStrip,
            ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            int retVal = 0;
            using (CoTaskMem<dotSpacingElement_t> sSpacingElementList = new CoTaskMem<dotSpacingElement_t>(ref dotSpacingElementList))
            {
                var spacingElements = (dotSpacingElement_t*)sSpacingElementList.GetPointer();

                retVal = dotExportModifyRebarPropertyStrip(ref pStrip, spacingElements);
            }
            return retVal;
        }

        /// <summary>
        /// Reads a property strip. The native array is read starting at the strip's
        /// `Spacing.FirstElement` offset.
        /// </summary>
        public unsafe int ExportSelectRebarPropertyStrip(
            ref dotRebarPropertyStrip_t pStrip,
            ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            dotSpacingElement_t* dotSpacingElementListPtr;
            int retVal = dotExportSelectRebarPropertyStrip(ref pStrip, out dotSpacingElementListPtr);
            if (retVal != 0)
            {
                // The list is sized to the strip's element count, so it is expected to arrive with
                // no more entries than that.
                dotSpacingElementList.Capacity = pStrip.Spacing.NumberElements;
                
                // Example: with `FirstElement` 2 and `NumberElements` 3, entries 2, 3 and 4 of the
                // native array are copied.
                for (int i = 0; i < pStrip.Spacing.NumberElements; i++)
                    dotSpacingElementList.Add(dotSpacingElementListPtr[i + pStrip.Spacing.FirstElement]);

                // Released only on success, after the copy has finished.
                Marshal.FreeCoTaskMem((IntPtr)dotSpacingElementListPtr);
            }
            return retVal;

        }

        /// <summary>
        /// The end-detail strip and splitter methods below pass their struct by reference to the
        /// matching native create, modify or select call.
        /// </summary>
        public int ExportCreateRebarEndDetailStrip(
            ref dotRebarEndDetailStrip_t pStrip)
        {
            return dotExportCreateRebarEndDetailStrip(ref pStrip);
        }

        public int ExportModifyRebarEndDetailStrip(
            ref dotRebarEndDetailStrip_t pStrip)
        {
            return dotExportModifyRebarEndDetailStrip(ref pStrip);
        }

        public int ExportSelectRebarEndDetailStrip(
            ref dotRebarEndDetailStrip_t pStrip)
        {
            return dotExportSelectRebarEndDetailStrip(ref pStrip);
        }

        public int ExportCreateRebarSplitter(
            ref dotRebarSplitter_t pStrip)
        {
            return dotExportCreateRebarSplitter(ref pStrip);
        }

        public int ExportModifyRebarSplitter(
            ref dotRebarSplitter_t pStrip)
        {
            return dotExportModifyRebarSplitter(ref pStrip);
        }

        public int ExportSelectRebarSplitter(
            ref dotRebarSplitter_t pStrip)
        {
            return dotExportSelectRebarSplitter(ref pStrip);
        }

        /// <summary>
        /// Returns the native result for the given single rebar id.
        /// </summary>
        public int ExportSingleRebarGetRebarSet(
            int singleRebarId)
        {
            return dotExportSingleRebarGetRebarSet(singleRebarId);
        }

        /// <summary>
        /// Passes the GUID string to the native call, which can fill `clientId`.
        /// </summary>
        public int ExportGetShapeMetadata(
            string guid,
            ref dotClientId_t clientId )
        {
            return dotExportGetShapeMetadata(guid, ref clientId );
        }

        /// <summary>
        /// The surface and leg-surface methods below pass the struct by reference to the native
        /// create, select or modify call and return its result.
        /// </summary>
        public int ExportCreateSurfaceObject(ref dotSurfaceObject_t pSurfaceObject)
        {
            return dotExportCreateSurfaceObject(ref pSurfaceObject);
        }

        public int ExportSelectSurfaceObject(ref dotSurfaceObject_t pSurfaceObject)
        {
            return dotExportSelectSurfaceObject(ref pSurfaceObject);
        }

        public int ExportModifySurfaceObject(ref dotSurfaceObject_t pSurfaceObject)
        {
            return dotExportModifySurfaceObject(ref pSurfaceObject);
        }

        public int ExportCreateLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject)
        {
            return dotExportCreateLegSurfaceObject(ref pSurfaceObject);
        }

        public int ExportSelectLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject)
        {
            return dotExportSelectLegSurfaceObject(ref pSurfaceObject);
        }

        public int ExportModifyLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject)
        {
            return dotExportModifyLegSurfaceObject(ref pSurfaceObject);
        }

        /// <summary>
        /// Surface creation from a face takes a hit point and face normal by reference together
        /// with an object id. The variants below add name and class attributes, or a rebar set id.
        /// </summary>
        public int ExportCreateSurfaceByFace(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id)
        {
            return dotExportCreateSurfaceByFace(ref hitPoint, ref faceNormal, id);
        }

        public int ExportCreateSurfaceByFaceAndAttrib(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id, string name, string surfaceClass)
        {
            return dotExportCreateSurfaceByFaceAndAttrib(ref hitPoint, ref faceNormal, id, name, surfaceClass);
        }

        public int ExportCreateLegSurfaceByFace(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id, int rebarSetId)
        {
            return dotExportCreateLegSurfaceByFace(ref hitPoint, ref faceNormal, id, rebarSetId);
        }

        /// <summary>
        /// Returns the surface ids associated with an object. The native call returns the count and
        /// allocates the array, which is copied and then freed.
        /// </summary>
        public unsafe List<int> ExportGetAssociateSurfaces(int objectId)
        {
            int* surfaceArray;
            // The returned count sizes the list and bounds the copy loop.
            int size = dotExportGetAssociateSurfaces(objectId, out surfaceArray);
            List<int> surfaceList = new List<int>(size);
            for (int ii = 0; ii < size; ++ii)
            {
                surfaceList.Add(surfaceArray[ii]);
            }
            // Freed after the copy, so the returned list does not depend on native memory.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem((IntPtr)surfaceArray);

            return surfaceList;
        }

        /// <summary>
        /// The methods below return the native int result for their lookup. Those with `ref` int
        /// parameters receive their values through them.
        /// </summary>
        public int ExportGetParentObject(int surfaceId)
        {
            return dotExportGetParentObject(surfaceId);
        }

        public int ExportGetAssemblyId(int identifier, ref int rootAssemblyIdentifier)
        {
            return dotExportGetAssemblyId(identifier, ref rootAssemblyIdentifier);
        }

        public int ExportGetObjectAssemblyPrimary(int objectId, ref int objectAssemblyPrimaryId)
        {
            return dotExportGetObjectAssemblyPrimary(objectId, ref objectAssemblyPrimaryId);
        }

        public int ExportGetSurfaceGeometryType(int surfaceId)
        {
            return dotExportGetSurfaceGeometryType(surfaceId);
        }

        /// <summary>
        /// Select, create and delete for conversion links each pass the link struct by reference.
        /// </summary>
        public int ExportSelectConversionLink(ref dotConversionLink_t pConversionLink)
        {
            return dotExportSelectConversionLink(ref pConversionLink);
        }

        public int ExportCreateConversionLink(ref dotConversionLink_t pConversionLink)
        {
            return dotExportCreateConversionLink(ref pConversionLink);
        }

        public int ExportDeleteConversionLink(ref dotConversionLink_t pConversionLink)
        {
            return dotExportDeleteConversionLink(ref pConversionLink);
        }

        /// <summary>
        /// Passes the external GUID struct by reference and returns the native result.
        /// </summary>
        public int ExportGetFirstReferenceModelObjectByExternalGuid(ref dotIdentifier_t externalGuid)
        {
            return dotExportGetFirstReferenceModelObjectByExternalGuid(ref externalGuid);
        }

        /// <summary>
        /// Passes the object id to the native call and returns its result.
        /// </summary>
        public int ExportMarkObjectModifiedForOrganizer(
            int objectId)
        {
            return dotExportMarkObjectModifiedForOrganizer(objectId);
        }

        /// <summary>
        /// Stores the controller in `Operation.RemotePrintingController`, which
        /// `ExportGetPrintingController` reads back. Both methods always return 1.
        /// </summary>
        public int ExportSetPrintingController(
            IPrintingController PrintingController)
        {
            Operation.RemotePrintingController = PrintingController;
            return 1;
        }

        /// <summary>
        /// Hands back whatever was last stored in `Operation.RemotePrintingController`.
        /// </summary>
        public int ExportGetPrintingController(ref IPrintingController PrintingController)
        {
            PrintingController = Operation.RemotePrintingController;
            return 1;
        }

        /// <summary>
        /// The handlers below come in export/import pairs for int, double, string, path, point and
        /// edge lists. Each one passes its list struct by reference to the matching native
        /// function.
        /// </summary>
        public int ExportIntListHandler(ref dotnetIntList_t pIntList)
        {
            return dotExportIntListHandler(ref pIntList);
        }

        public int ImportIntListHandler(ref dotnetIntList_t pIntList)
        {
            return dotImportIntListHandler(ref pIntList);
        }

        public int ExportDoubleListHandler(ref dotnetDoubleList_t pDoubleList)
        {
            return dotExportDoubleListHandler(ref pDoubleList);
        }

        public int ImportDoubleListHandler(ref dotnetDoubleList_t pDoubleList)
        {
            return dotImportDoubleListHandler(ref pDoubleList);
        }

        public int ExportStringListHandler(ref dotnetStringList_t pStringList)
        {
            return dotExportStringListHandler(ref pStringList);
        }

        public int ImportStringListHandler(ref dotnetStringList_t pStringList)
        {
            return dotImportStringListHandler(ref pStringList);
        }

        public int ExportPathListHandler(ref dotnetPathList_t pPathList)
        {
            return dotExportPathListHandler(ref pPathList);
        }

        public int ImportPathListHandler(ref dotnetPathList_t pPathList)
        {
            return dotImportPathListHandler(ref pPathList);
        }

        public int ExportPointListHandler(ref dotnetPointList_t pPointList)
        {
            return dotExportPointListHandler(ref pPointList);
        }

        public int ImportPointListHandler(ref dotnetPointList_t pPointList)
        {
            return dotImportPointListHandler(ref pPointList);
        }

        public int ExportEdgeListHandler(ref dotnetEdgeList_t pEdgeList)
        {
            return dotExportEdgeListHandler(ref pEdgeList);
        }

        public int ImportEdgeListHandler(ref dotnetEdgeList_t pEdgeList)
        {
            return dotImportEdgeListHandler(ref pEdgeList);
        }

        /// <summary>
        /// Returns the index of `color` in `colors`, adding it to the list if no equal entry
        /// exists. A null color returns 0 and leaves the list unchanged.
        /// </summary>
        private int GetRenderingColorIndex(GarlaDor.Model.UI.Color color, ref List<Render.Color> colors)
        {
            // 0 is also the index returned for a null color.
            int colorIndex = 0;
            if (color != null)
            {
                // Each channel is multiplied by 255.99 and truncated toward zero. For example, 1.0
                // becomes 255 and 0.5 becomes 127 (from 127.995). Transparency is scaled the same
                // way as the fourth component.
                var newColor = new Render.Color((int)(color.Red * 255.99), (int)(color.Green * 255.99), (int)(color.Blue * 255.99), (int)(color.Transparency * 255.99));
                // `IndexOf` finds an existing entry equal to the new color, so equal colors share
                // one index.
                colorIndex = colors.IndexOf(newColor);
                // When no match is found, the color is appended and its new last position is
                // returned.
                if (colorIndex == -1)
                {
                    colors.Add(newColor);
                    colorIndex = colors.Count - 1;
                }
            }
            return colorIndex;
        }
    }
}
