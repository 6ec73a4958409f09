/*
 * Defines the by-value structs that carry queries and results across the process boundary, and the
 * entry points that set that boundary up. Remoter registers the named IPC channel and publishes
 * CDelegate for client activation, and DotNetProxy.Run is the outside entry that triggers this.
 * Most array fields have a fixed marshaled length of 99 (150 for the flat point list), while the
 * constructors size the arrays from their Size argument. Serializable lets remoting copy the
 * structs by value.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Geometry3d;

namespace GarlaDor.Internal
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    [Guid("ED631115-905B-44A5-81A8-65EC957BE3C3")]
    public struct dotContour_t
    {
        /// <summary>
        /// The constructor sets this to Size, unlike dotPolygon_t, which starts its count at zero.
        /// </summary>
        public int nContourPoints;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aZ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public int[] aChamferType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aChamferX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aChamferY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aChamferDZ1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aChamferDZ2;

        /// <summary>
        /// Allocates all eight parallel arrays with Size entries; index i in each array belongs to
        /// contour point i.
        /// </summary>
        public dotContour_t(int Size)
        {
            this.nContourPoints = Size; 
            this.aX = new double[Size];
            this.aY = new double[Size];
            this.aZ = new double[Size];
            this.aChamferType = new int[Size];
            this.aChamferX = new double[Size];
            this.aChamferY = new double[Size];
            this.aChamferDZ1 = new double[Size];
            this.aChamferDZ2 = new double[Size];
        }
    };

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    [Guid("793687E9-F31E-4F21-8CEE-C65FBB652BEA")]
    public struct dotSolid_t
    {
        public int SolidId;
        public int FaceIndex;
        public int LoopIndex;
        public int VertexIndex;
        public int VertexStartNumber;
        public dotPoint_t VertexPoint;
        public dotPolygon_t Polygon;
        public int QueryType;
        public int CreationType;
        public int ReturnValue;

        /// <summary>
        /// The guard demands at least 99 slots, the fixed marshaled length of the polygon arrays.
        /// All scalar fields start at zero and VertexPoint starts at its default.
        /// </summary>
        public dotSolid_t(int Size)
        {
            if (Size < 99) throw new IndexOutOfRangeException("Array must be at least 99 elemens long");

            SolidId = 0;
            FaceIndex = 0;
            LoopIndex = 0;
            VertexIndex = 0;
            VertexStartNumber = 0;
            VertexPoint = new dotPoint_t();
            Polygon = new dotPolygon_t(Size);
            QueryType = 0;
            ReturnValue = 0;
            CreationType = 0;
        }
    };

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    [Guid("7282A781-F9D3-4EB2-8129-8F3C1316F6F1")]
    public struct dotIntersectionSolid_t
    {
        public int SolidId;
        public int LoopIndex;
        public int VertexIndex;
        public dotPoint_t IntersectionPoint1;
        public dotPoint_t IntersectionPoint2;
        public dotPoint_t IntersectionPoint3;
        public dotPolygon_t Polygon;
        public int QueryType;
        public int CreationType;
        public int ReturnValue;

        public dotIntersectionSolid_t(int Size)
        {
            // The same 99-slot guard as in dotSolid_t runs before the polygon is allocated.
            if (Size < 99) throw new IndexOutOfRangeException("Array must be at least 99 elemens long");

            Polygon = new dotPolygon_t(Size);
            SolidId = 0;
            LoopIndex = 0;
            VertexIndex = 0;
            IntersectionPoint1 = new dotPoint_t();
            IntersectionPoint2 = new dotPoint_t();
            IntersectionPoint3 = new dotPoint_t();
            QueryType = 0;
            ReturnValue = 0;
            CreationType = 0;
        }
    };

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    [Guid("EC4A9DAD-CB6C-4C11-B93D-66543493C575")]
    public struct dotnetPointList_t
    {
        public int IndexCurrentItem;
        public int NumberItems;
        public int NumberItemsInSet;
        /// <summary>
        /// 150 is three doubles for each of the 50 points that ListExporter.InvokePointListSize
        /// sends per call.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public double[] aPointList;
        public dotClientId_t ClientId;

        /// <summary>
        /// Size counts points, so the flat array holds 3 * Size doubles. ClientId records the
        /// process and managed thread that build the struct.
        /// </summary>
        public dotnetPointList_t(int Size)
        {
            IndexCurrentItem = 0;
            NumberItems = 0;
            NumberItemsInSet = 0;
            aPointList = new double[3 * Size];
            ClientId = dotClientId_t.GetClientId();
        }

        /// <summary>
        /// Copies the chunk starting at IndexCurrentItem, at most InvokePointListSize points, as
        /// consecutive X, Y, Z triples, and records its length in NumberItemsInSet. With 120 points
        /// and IndexCurrentItem 100, NumberItemsInSet is min(50, 20) = 20, filling slots 0 to 59.
        /// Slots past that keep whatever earlier chunks left there.
        /// </summary>
        public void ToStruct(PointList PointList)
        {
            NumberItemsInSet = System.Math.Min(ListExporter.InvokePointListSize, PointList.Count - IndexCurrentItem);
            for (int i = 0; i < NumberItemsInSet; ++i)
            {
                aPointList[3 * i + 0] = PointList[IndexCurrentItem + i].X;
                aPointList[3 * i + 1] = PointList[IndexCurrentItem + i].Y;
                aPointList[3 * i + 2] = PointList[IndexCurrentItem + i].Z;
            }
        }

        /// <summary>
        /// Appends NumberItemsInSet points to the end of the list without clearing it, so repeated
        /// calls add up the chunks in the order they arrive.
        /// </summary>
        public void FromStruct(PointList PointList)
        {
            for (int i = 0; i < NumberItemsInSet; i++)
            {
                PointList.Add(new Point(aPointList[3 * i + 0],
                                        aPointList[3 * i + 1],
                                        aPointList[3 * i + 2]));
            }
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    [Guid("368EC6C8-C08D-49D9-A701-914C43B17C80")]
    public struct dotPolygon_t
    {
        public int nPoints;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst =  99)]
        public double[] aX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst =  99)]
        public double[] aY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst =  99)]
        public double[] aZ;

        /// <summary>
        /// nPoints starts at zero, so GetPoints returns an empty list until the count is set.
        /// </summary>
        public dotPolygon_t(int Size)
        {
            this.nPoints = 0;
            this.aX = new double[Size];
            this.aY = new double[Size];
            this.aZ = new double[Size];
        }

        /// <summary>
        /// Builds one Point for each index below nPoints from the three coordinate arrays. An
        /// nPoints larger than the array length raises IndexOutOfRangeException.
        /// </summary>
        public ArrayList GetPoints()
        {
            ArrayList Array = new ArrayList();
            for (int Position = 0; Position < nPoints; Position++)
            {
                GarlaDor.Geometry3d.Point Point = new GarlaDor.Geometry3d.Point(aX[Position], aY[Position], aZ[Position]);
                Array.Add(Point);
            }
            return Array;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    [Guid("0FFDD089-94ED-4883-963A-1E897C615FD5")]
    public struct dotClientId_t
    {
        public int ProcessId;
        public int ThreadId;
        /// <summary>
        /// Captures the current process id and the managed id of the calling thread, so the value
        /// depends on which thread creates the struct.
        /// </summary>
        internal static dotClientId_t GetClientId()
        {
            return new dotClientId_t() { ProcessId = System.Diagnostics.Process.GetCurrentProcess().Id, ThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId };
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("DC454234-B208-4864-8D14-9507BA8A9685")]
    public sealed class Remoter
    {
        internal static readonly string ChannelName = typeof(GarlaDor.Model.Model).Assembly.GetName().Name + ":"
                                + typeof(GarlaDor.Model.Model).Assembly.GetName().Version;

        private static bool IsInitialized = false;

        public Remoter()
        {
        }

        /// <summary>
        /// Registers both types as client-activated, so a client can create instances of them that
        /// live inside this process.
        /// </summary>
        private static void PublishTypes()
        {
            System.Runtime.Remoting.RemotingConfiguration.RegisterActivatedServiceType(typeof(CDelegate));
            System.Runtime.Remoting.RemotingConfiguration.RegisterActivatedServiceType(typeof(EventHandler));
        }

        /// <summary>
        /// Initializes .NET interface
        /// </summary>
        /// <returns>Returns if the interface was initialized succesfully</returns>
        public static bool InitializeSandBox()
        {
            // Returns true only on the call that performs the setup. Later calls, and a call whose
            // setup throws, return false.
            bool Result = false;
            try
            {
                if (!IsInitialized)
                {
                    AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;

                    // The flag is set before the channel is registered. If registration or
                    // publishing throws, later calls do not retry and keep returning false.
                    IsInitialized = true;

                    Channels.RegisterChannel(ChannelName);

                    PublishTypes();
                    Result = true;
                }
            }
            catch (Exception)
            {
                // A top-most form owns the warning box, which keeps the box above other windows.
                System.Windows.Forms.Form form1 = new System.Windows.Forms.Form();
                form1.TopMost = true;
                System.Windows.Forms.MessageBox.Show(form1, "GarlaDor could not initialize .NET interface, another GarlaDor is probably running.\n", "Warning");
            }
            return Result;
        }

        /// <summary>
        /// Names starting with the scripting prefix resolve to the assembly holding Invoker. Names
        /// starting with "GarlaDor.Model" or "Model" resolve to the assembly holding Beam. Any
        /// other name gets null, so the normal load failure stands. The "Model" prefix also matches
        /// any other name that begins with those letters.
        /// </summary>
        private static System.Reflection.Assembly CurrentDomainAssemblyResolve(object Sender, ResolveEventArgs Args)
        {
            System.Reflection.Assembly Assembly = null;
            if (Args.Name.StartsWith("Tekla.Technology.Scripting"))
            {
                Assembly = typeof(Tekla.Technology.Scripting.Invoker).Assembly;
            }

            else if (Args.Name.StartsWith("GarlaDor.Model"))
            {
                Assembly = typeof(GarlaDor.Model.Beam).Assembly;
            }
            else if (Args.Name.StartsWith("Model"))
            {
                Assembly = typeof(GarlaDor.Model.Beam).Assembly;
            }

            return Assembly;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    [Guid("D9633DA0-053C-4918-90EF-11EE962525E8")]
    public struct dotUIPicker_t
    {
        public int PickType;
        public int PickEnum;
        public int nPoints;
        /// <summary>
        /// Marshaled as an inline buffer of 128 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string Prompt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public double[] aZ;
        public int PickCommandStart;
        public int MoreObjectsLeft;
        public int nObjects;
        public int nObjectToStart;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public int[] aObjects;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public int[] aObjectTypes;
        public SyncHandler SyncCallback;

        /// <summary>
        /// PickCommandStart starts at 1 and SyncCallback at an empty handler, so a struct built
        /// here never has a null callback. A default-constructed struct has neither value.
        /// </summary>
        public dotUIPicker_t(int Size)
        {
            PickType = 0;
            PickEnum = 0;
            nPoints = 0;
            Prompt = "";
            aX = new double[Size];
            aY = new double[Size];
            aZ = new double[Size];
            PickCommandStart = 1;
            MoreObjectsLeft = 0;
            nObjects = 0;
            nObjectToStart = 0;
            aObjects = new int[Size];
            aObjectTypes = new int[Size];
            SyncCallback = DummyHandler;
        }

        private static void DummyHandler()
        {
        }
    };

    [Guid("AB6F3030-9B92-4DB6-86F7-2716E318E1AA")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class DotNetProxy
    {
        public DotNetProxy()
        {
        }

        /// <summary>
        /// Always returns 1, whether or not InitializeSandBox succeeds. A failure shows only
        /// through the warning dialog.
        /// </summary>
        [Technology.Akit.MethodAttribute("GarlaDor.Internal.DotNetProxy.Run")]
        public static int Run(string param)
        {
            int ReturnValue = 1;
            GarlaDor.Model.Log.LogLine("");
            GarlaDor.Model.Log.LogLine("GarlaDor.DotNetProxy.Run called!");
            Remoter.InitializeSandBox();
            GarlaDor.Model.Log.LogLine("Tekla.BC.Plugin.DotNetProto.Run exitting!");
            GarlaDor.Model.Log.LogOff();
            return ReturnValue;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    [Guid("1D5A6161-982F-421D-8DA1-F93CF6646F21")]
    public struct dotTransformationPlane_t
    {
        public dotMatrix_t MatrixToLocal;
        public dotMatrix_t MatrixToGlobal;
        public int QueryType;
        public int ReturnValue;

        /// <summary>
        /// Size is only passed on to both dotMatrix_t constructors; the query and return fields
        /// start at zero.
        /// </summary>
        public dotTransformationPlane_t(int Size)
        {
            MatrixToLocal = new dotMatrix_t(Size);
            MatrixToGlobal = new dotMatrix_t(Size);
            QueryType = 0;
            ReturnValue = 0;
        }
    };

}
