/*
 * Moves lists of points, ints, doubles and strings, and trees of mark elements, across the handler
 * object returned by DelegateProxy.Delegate. List exports fill a fixed-size transfer struct with
 * the total count and the current offset, then call the handler once per chunk. List imports call
 * the handler again and again, appending each chunk, until the reported total is reached or the
 * handler returns zero or less. Element export flattens a ContainerElement tree into typed
 * records, brackets nested containers with frame start and end records, and marks adjacent items
 * with BACK_SPACE; element import rebuilds the tree and puts back the implied spaces.
 */
using System;
using GarlaDor.Geometry3d;
using GarlaDor.Drawing;
using System.Collections.Generic;
using GarlaDor.DrawingInternal.Tools;
namespace GarlaDor.DrawingInternal
{
    internal static class ListExporter
	{
		#region Fields

		/// <summary>
		/// Points per handler call. Export and import both size their transfer struct from this
		/// value. It is a mutable static, so changing it affects every later call.
		/// </summary>
		internal static int INVOKE_POINT_LIST_SIZE = 50;
		internal static int INVOKE_INT_LIST_SIZE = 50;
		internal static int INVOKE_DOUBLE_LIST_SIZE = 50;
		/// <summary>
		/// Strings go across ten per call, fewer than the numeric lists.
		/// </summary>
		internal static int INVOKE_STRING_LIST_SIZE = 10;

		#endregion

		#region Methods

		/// <summary>
		/// Copies the PointList into a new List&lt;Point&gt; and uses the List overload. The
		/// PointList itself is not changed.
		/// </summary>
		internal static bool ExportPointList(PointList pointList)
		{
			return ExportPointList(new List<Point>(pointList.ToArray()));
		}

		/// <summary>
		/// Returns false if any chunk's handler call returned zero or less. The remaining chunks
		/// are still sent after a failure.
		/// </summary>
		internal static bool ExportPointList(List<Point> pointList)
		{
			bool Result = true;
			int PointsExported = 0;
			// Export points using INVOKE_POINT_LIST_SIZE
			dotGrPointList_t pointDataStruct = new dotGrPointList_t(ListExporter.INVOKE_POINT_LIST_SIZE);
			// The full count goes with every chunk, so the receiver knows the total from the first
			// call.
			pointDataStruct.nPoints = pointList.Count;
			ICDelegate theDelegate = DelegateProxy.Delegate;

			// A do-while makes at least one call, so an empty list still sends one chunk with
			// count 0 and offset 0.
			do
			{
				// The offset is set before ToStruct so the struct carries the start index of this
				// chunk.
				pointDataStruct.iCurrentPoint = PointsExported;
				pointDataStruct.ToStruct(pointList);

				if (theDelegate.ExportPointListHandler(ref pointDataStruct) <= 0)
					Result = false;

				// With 120 points and a size of 50, the offsets are 0, 50 and 100, giving three
				// calls. The loop stops when the counter reaches 150, which is not below 120.
				PointsExported += ListExporter.INVOKE_POINT_LIST_SIZE;
			}
			while (PointsExported < pointList.Count);
			return Result;
		}

		/// <summary>
		/// Builds a new PointList from ImportPointList, keeping the order in which items arrived.
		/// </summary>
		internal static PointList ImportPointListAsPointList()
		{
			List<Point> pointList = ImportPointList();
			PointList pointListResult = new PointList();
			foreach(Point pt in pointList)
			{
				pointListResult.Add(pt);
			}
			return pointListResult;
		}

		/// <summary>
		/// Gathers chunks until the list holds at least the total the handler reports, or until a
		/// handler call returns zero or less.
		/// </summary>
		internal static List<Point> ImportPointList()
		{
			List<Point> pointList = new List<Point>();
			bool allDataReceived = false;
			// Point list is collected in chunks of INVOKE_POINT_LIST_SIZE
			// We collect as many points as we are told to collect.
			dotGrPointList_t pointDataStruct = new dotGrPointList_t(ListExporter.INVOKE_POINT_LIST_SIZE);
			// The offset is set once here; the loop below never changes it.
			pointDataStruct.iCurrentPoint = 0;
			ICDelegate theDelegate = DelegateProxy.Delegate;
			
            while (!allDataReceived)
			{
				// A return of zero or less ends the import and hands back whatever arrived so far,
				// which may be an empty list.
				if (theDelegate.ImportPointListHandler(ref pointDataStruct) > 0)
				{
					// FromStruct gets the list by ref and adds the received chunk to it.
					pointDataStruct.FromStruct(ref pointList);
					// nPoints is read after the handler call, so the total comes from the other
					// side. For example, with a total of 120 and chunks of 50, the loop ends after
					// the third successful call.
					if (pointList.Count >= pointDataStruct.nPoints)
						allDataReceived = true;
				}
				else
					allDataReceived = true;
			}
			return pointList;
		}

		/// <summary>
		/// Copies the IntList into a List&lt;int&gt; and sends it with the same chunking as the
		/// point export.
		/// </summary>
		internal static bool ExportIntList(IntList intList)
		{
			return ExportIntList(new List<int>(intList.ToArray()));
		}

		/// <summary>
		/// Uses the same scheme as ExportPointList with chunks of INVOKE_INT_LIST_SIZE. An empty
		/// list still makes one call, and any failed chunk makes the result false.
		/// </summary>
		internal static bool ExportIntList(List<int> intList)
		{
			bool Result = true;
			int IntsExported = 0;
			// Export ok using INVOKE_INT_LIST_SIZE
			dotGrIntList_t intDataStruct = new dotGrIntList_t(ListExporter.INVOKE_INT_LIST_SIZE);
			intDataStruct.nInts = intList.Count;
			ICDelegate theDelegate = DelegateProxy.Delegate;

			do
			{
				intDataStruct.iCurrentInt = IntsExported;
				intDataStruct.ToStruct(intList);

				if (theDelegate.ExportIntListHandler(ref intDataStruct) <= 0)
					Result = false;

				IntsExported += ListExporter.INVOKE_INT_LIST_SIZE;
			}
			while (IntsExported < intList.Count);
			return Result;
		}

		/// <summary>
		/// Appends the imported ints to the caller's IntList without clearing it, so existing items
		/// stay in front.
		/// </summary>
		internal static void ImportIntList(IntList refIntList)
		{
			List<int> intList = ImportIntList();
			foreach (int item in intList)
			{
				refIntList.Add(item);
			}
		}

		/// <summary>
		/// Uses the same loop as ImportPointList: it ends when the count reaches nInts or the
		/// handler returns zero or less.
		/// </summary>
		internal static List<int> ImportIntList()
		{
			List<int> intList = new List<int>();
			bool allDataReceived = false;
			// Int list is collected in chunks of INVOKE_INT_LIST_SIZE
			// We collect as many ints as we are told to collect.
			dotGrIntList_t intDataStruct = new dotGrIntList_t(ListExporter.INVOKE_INT_LIST_SIZE);
			intDataStruct.iCurrentInt = 0;
			ICDelegate theDelegate = DelegateProxy.Delegate;
			
            while (!allDataReceived)
			{
				if (theDelegate.ImportIntListHandler(ref intDataStruct) > 0)
				{
					intDataStruct.FromStruct(ref intList);
					if (intList.Count >= intDataStruct.nInts)
						allDataReceived = true;
				}
				else
					allDataReceived = true;
			}
			return intList;
		}

		/// <summary>
		/// Has only a List&lt;double&gt; overload. The chunking, the single call for an empty list
		/// and the false-on-any-failure result work as in the other exports.
		/// </summary>
		internal static bool ExportDoubleList(List<double> doubleList)
		{
			bool Result = true;
			int DoublesExported = 0;
			// Export doubles using INVOKE_DOUBLE_LIST_SIZE
			dotGrDoubleList_t doubleDataStruct = new dotGrDoubleList_t(ListExporter.INVOKE_DOUBLE_LIST_SIZE);
			doubleDataStruct.nDoubles = doubleList.Count;
			ICDelegate theDelegate = DelegateProxy.Delegate;

			do
			{
				doubleDataStruct.iCurrentDouble = DoublesExported;
				doubleDataStruct.ToStruct(doubleList);

				if (theDelegate.ExportDoubleListHandler(ref doubleDataStruct) <= 0)
					Result = false;

				DoublesExported += ListExporter.INVOKE_DOUBLE_LIST_SIZE;
			}
			while (DoublesExported < doubleList.Count);
			return Result;
		}

		/// <summary>
		/// Collects doubles until nDoubles is reached or the handler returns zero or less.
		/// </summary>
		internal static List<double> ImportDoubleList()
		{
			List<double> doubleList = new List<double>();
			bool allDataReceived = false;
			// Double list is collected in chunks of INVOKE_DOUBLE_LIST_SIZE
			// We collect as many doubles as we are told to collect.
			dotGrDoubleList_t doubleDataStruct = new dotGrDoubleList_t(ListExporter.INVOKE_DOUBLE_LIST_SIZE);
			doubleDataStruct.iCurrentDouble = 0;
			ICDelegate theDelegate = DelegateProxy.Delegate;
			
            while (!allDataReceived)
			{
				if (theDelegate.ImportDoubleListHandler(ref doubleDataStruct) > 0)
				{
					doubleDataStruct.FromStruct(ref doubleList);
					if (doubleList.Count >= doubleDataStruct.nDoubles)
						allDataReceived = true;
				}
				else
					allDataReceived = true;
			}
			return doubleList;
		}



		/// <summary>
		/// Copies the StringList into a List&lt;string&gt; and uses the chunked export below.
		/// </summary>
		internal static bool ExportStringList(StringList stringList)
		{
			return ExportStringList(new List<string>(stringList.ToArray()));
		}

		/// <summary>
		/// Appends to the caller's StringList without clearing it first.
		/// </summary>
		internal static void ImportStringList(StringList refStringList)
		{
			foreach (string str in ImportStringList())
			{
				refStringList.Add(str);
			}
		}

		/// <summary>
		/// Sends ten strings per call. For example, 25 strings go at offsets 0, 10 and 20, in three
		/// calls.
		/// </summary>
		internal static bool ExportStringList(List<string> stringList)
		{
			bool Result = true;
			int StringsExported = 0;
			// Export strings using INVOKE_STRING_LIST_SIZE
			dotGrStringList_t stringDataStruct = new dotGrStringList_t(ListExporter.INVOKE_STRING_LIST_SIZE);
			ICDelegate theDelegate = DelegateProxy.Delegate;
			// nItems only has to be set before the first handler call inside the loop, so its
			// place after fetching the delegate does not matter.
			stringDataStruct.nItems = stringList.Count;
			do
			{
				stringDataStruct.iCurrentItem = StringsExported;
				stringDataStruct.ToStruct(stringList);

				if (theDelegate.ExportStringListHandler(ref stringDataStruct) <= 0)
					Result = false;

				StringsExported += ListExporter.INVOKE_STRING_LIST_SIZE;
			}
			while (StringsExported < stringList.Count);
			return Result;
		}

		/// <summary>
		/// Collects strings until nItems is reached or a handler call returns zero or less.
		/// </summary>
		internal static List<string> ImportStringList()
		{
			List<string> stringList = new List<string>();
			bool allDataReceived = false;
			// String list is collected in chunks of INVOKE_STRING_LIST_SIZE
			// We collect as many strings as we are told to collect.
			dotGrStringList_t stringDataStruct = new dotGrStringList_t(ListExporter.INVOKE_STRING_LIST_SIZE);
			stringDataStruct.iCurrentItem = 0;
			ICDelegate theDelegate = DelegateProxy.Delegate;
			while (!allDataReceived)
			{
				if (theDelegate.ImportStringListHandler(ref stringDataStruct) > 0)
				{
					stringDataStruct.FromStruct(ref stringList);
					if (stringList.Count >= stringDataStruct.nItems)
						allDataReceived = true;
				}
				else
					allDataReceived = true;
			}
			return stringList;
		}


        //Export Element List
        #region Element Exporter
        #region *** Defines ***
        internal const int USER_TEXT = 1;
        /// <summary>
        /// These are record type codes written to CurrentElement.Type. ParseExportElements and the
        /// import switch also use bare literals with the same values (2, 46, 90 and so on), so a
        /// change here must be matched in those literals or the round trip breaks.
        /// </summary>
        internal const int LINE_FEED = 2;
        internal const int SYMBOL = 3;
        internal const int FRAME_START = 5;
        internal const int FRAME_END = 6;
        internal const int USER_DEFINED = 16;
        internal const int BACK_SPACE = 46;
        internal const int TEMPLATE = 89;
        internal const int PULLOUT = 60;
        internal const int SPACE = 90;

        internal const int MIN_LABEL_TYPE = 1;
        /// <summary>
        /// The two bounds are used only by the import default branch, to accept other type codes as
        /// property elements.
        /// </summary>
        internal const int MAX_LABEL_TYPE = 98; //<- Max label attribute count
        #endregion

        /************************************************************\
         * External interface
        \***********************************************************/

        /// <summary>
        /// Exports an element list for a mark.
        /// </summary>
        public static bool ExportMarkElementList(ContainerElement Elements)
        {
	        // A fresh struct is made per export, and its ClientId is set before any handler call.
	        dotGrElementList_t ExportElements = new dotGrElementList_t();
	        ExportElements.ClientId = dotClientId_t.GetClientId();

	        // An empty container sends a single record with iCurrentElement set to -1 instead of
	        // walking any elements.
	        if (Elements.Count > 0)
	        {
		        ParseExportElements(Elements, ref ExportElements);

                // After every element is sent, one more call goes out with iCurrentElement set to
                // 1000. This class never reads that value back.
                ExportElements.iCurrentElement = 1000;
		        DelegateProxy.Delegate.ExportMarkElementListHandler(ref ExportElements);
	        }
	        else
	        {
		        ExportElements.iCurrentElement = -1;
		        DelegateProxy.Delegate.ExportMarkElementListHandler(ref ExportElements);
	        }

	        // Always returns true, whatever the handler calls returned.
	        return true; 
        }

        #region ** Internal functions **

        /// <summary>
        /// Walks the container in order and sends one record per handler call, reusing
        /// ExportElements.CurrentElement each time. An inner space is not sent; instead, two
        /// adjacent items that are neither spaces nor line feeds get a BACK_SPACE record between
        /// them. For example, [Text A, Space, Text B] goes out as A then B, while [Text A, Text B]
        /// goes out as A, BACK_SPACE, B. A nonzero handler return stops this level at once.
        /// </summary>
        private static void ParseExportElements(ContainerElement Container, ref dotGrElementList_t ExportElements)
        {
            int i = 0;
            // Seeding prev with an empty TextElement means the first item never sees a space or
            // line feed before it.
            ElementBase prev = new TextElement("");
            ICDelegate JavaCall = DelegateProxy.Delegate;
            foreach (ElementBase currentItem in Container)
            {
                // A space followed by a line feed gets an explicit SPACE record ahead of the line
                // feed. The importer never inserts an implied space next to type 2.
                if ((prev is SpaceElement) && (currentItem is NewLineElement))
                {
                    ExportElements.CurrentElement.Type = 90;
                    if (JavaCall.ExportMarkElementListHandler(ref ExportElements) != 0)
                    {
                        return;
                    }
                }
                // A space is sent as a SPACE record only when it is first, last, or follows
                // another space or a line feed. A single space between two items is left for the
                // importer to restore.
                bool exportAsSpace = (currentItem is SpaceElement) && ((((i == 0) || (i == (Container.Count - 1))) || (prev is SpaceElement)) || (prev is NewLineElement));
                // i > 0 keeps a BACK_SPACE from being sent before the first item.
                if ((((i > 0) && !(prev is SpaceElement)) && (!(currentItem is SpaceElement) && !(prev is NewLineElement))) && !(currentItem is NewLineElement))
                {
                    ExportElements.CurrentElement.Type = BACK_SPACE;
                    if (JavaCall.ExportMarkElementListHandler(ref ExportElements) != 0)
                    {
                        return;
                    }
                }
                // Each branch fills CurrentElement for the current item. The actual send happens
                // in one place, further down.
                if (currentItem is TextElement)
                {
                    ParseExportTextElement(currentItem as TextElement, ref ExportElements.CurrentElement);
                }
                else if (currentItem is NewLineElement)
                {
                    ExportElements.CurrentElement.Type = 2;
                }
                else if (currentItem is SymbolElement)
                {
                    ParseExportSymbolElement(currentItem as SymbolElement, ref ExportElements.CurrentElement);
                }
                else if (currentItem is ContainerElement)
                {
                    // The container writes its frame start and its children itself, and leaves the
                    // frame end in the struct for the send below.
                    ParseExportContainerElement(currentItem as ContainerElement, ref ExportElements);
                }
                else if (currentItem is UserDefinedElement)
                {
                    ParseExportUserDefinedElement(currentItem as UserDefinedElement, ref ExportElements.CurrentElement);
                }
                else if (exportAsSpace)
                {
                    ExportElements.CurrentElement.Type = 90;
                }
                else if (!(currentItem is SpaceElement))
                {
                    if (currentItem is ReportTemplateElement)
                    {
                        ParseExportTemplateElement(currentItem as ReportTemplateElement, ref ExportElements.CurrentElement);
                    }
                    else if (currentItem is ReinforcementPulloutElement)
                    {
                        ParseExportReinforcementPulloutElement(currentItem as ReinforcementPulloutElement, ref ExportElements.CurrentElement);
                    }
                    else if (currentItem is PropertyElement)
                    {
                        // LengthPropertyElement is tested inside the PropertyElement branch, so it
                        // gets the mapping that carries a unit.
                        if (currentItem is LengthPropertyElement)
                        {
                            ParseExportLengthPropertyElement(currentItem as LengthPropertyElement, ref ExportElements.CurrentElement);
                        }
                        else
                        {
                            ParseExportPropertyElement(currentItem as PropertyElement, ref ExportElements.CurrentElement);
                        }
                    }
                }
                // Sends the record for every item except a space that is not exported. A skipped
                // space still advances the counters and becomes prev.
                if ((!(currentItem is SpaceElement) || exportAsSpace) && (JavaCall.ExportMarkElementListHandler(ref ExportElements) != 0))
                {
                    return;
                }
                prev = currentItem;
                // iCurrentElement counts every item, including skipped spaces, so it can run ahead
                // of the number of records sent.
                ExportElements.iCurrentElement++;
                i++;
            }
        }

        /// <summary>
        /// Sends a FRAME_START record at once, with the frame colour in Font.Color and the frame
        /// type. It then recurses into the children and fills a FRAME_END record with the same
        /// colour and type, plus the Hidden flag. The caller sends that end record.
        /// </summary>
        private static void ParseExportContainerElement(ContainerElement CurrentElement, ref dotGrElementList_t ExportElements)
        {
	        // Write frame start tag

	        int Color = (int)CurrentElement.Frame.Color;
	        int FrameType = (int)CurrentElement.Frame.Type;

	        ExportElements.CurrentElement.Type = FRAME_START;
	        ExportElements.CurrentElement.Font.Color = Color;
	        ExportElements.CurrentElement.FrameType = FrameType;

 	        // A nonzero return skips the children and the frame end fields.
 	        if (DelegateProxy.Delegate.ExportMarkElementListHandler(ref ExportElements) != 0)
		        return;

	        // The start record takes its own index, so the first child gets the next one.
	        ExportElements.iCurrentElement++;

	        // * Write child elements of the container *
	        ParseExportElements(CurrentElement, ref ExportElements);

	        // Write frame end tag
	        ExportElements.CurrentElement.Type = FRAME_END;
	        ExportElements.CurrentElement.Font.Color = Color;
	        ExportElements.CurrentElement.FrameType = FrameType;
            ExportElements.CurrentElement.Hidden = Tool.BoolToInt(CurrentElement.Hidden);
        }

        /// <summary>
        /// The Type field is the property's own type code. The importer turns it back into a
        /// property element when the code is in the range 1 to 98, Name is non-null and
        /// IsUnitAvailable is set.
        /// </summary>
        private static void ParseExportLengthPropertyElement(LengthPropertyElement CurrentPropertyElement, ref dotGrElement_t CurrentElement)
        {
	        CurrentElement.Type		= (int)CurrentPropertyElement.PropertyType.PropertyType;
	        CurrentElement.Name		= CurrentPropertyElement.Name;
	        CurrentElement.Hidden   = Tool.BoolToInt(CurrentPropertyElement.Hidden);
	        CurrentElement.Unit.ToStruct(CurrentPropertyElement.Unit);
	        ParseFontAttributesToStruct(CurrentPropertyElement.Font, ref CurrentElement.Font);
        }

        /// <summary>
        /// Same as the length variant but with no unit. The importer sees this as a plain
        /// PropertyElement when IsUnitAvailable is not set.
        /// </summary>
        private static void ParseExportPropertyElement(PropertyElement CurrentPropertyElement, ref dotGrElement_t CurrentElement)
        {
	        CurrentElement.Type		= (int)CurrentPropertyElement.PropertyType.PropertyType;
	        CurrentElement.Name		= CurrentPropertyElement.Name;
	        CurrentElement.Hidden   = Tool.BoolToInt(CurrentPropertyElement.Hidden);
	        ParseFontAttributesToStruct(CurrentPropertyElement.Font, ref CurrentElement.Font);
        }

        /// <summary>
        /// Booleans go out as ints through Tool.BoolToInt. AutomaticScaling is carried in
        /// ScaleType; GetReinforcementPulloutElement reads the same fields back.
        /// </summary>
        private static void ParseExportReinforcementPulloutElement(ReinforcementPulloutElement CurrentReinforcementElement, ref dotGrElement_t CurrentElement)
        {
	        CurrentElement.Type			= PULLOUT;	// when exporting to mark this should be a pullout
	        CurrentElement.PullOutParam.ScaleType	= Tool.BoolToInt(CurrentReinforcementElement.AutomaticScaling);
	        CurrentElement.PullOutParam.Exaggeration		= Tool.BoolToInt(CurrentReinforcementElement.Exaggeration);
	        CurrentElement.PullOutParam.Dimensions			= Tool.BoolToInt(CurrentReinforcementElement.Dimensioning);
	        CurrentElement.PullOutParam.BendingRadius		= Tool.BoolToInt(CurrentReinforcementElement.BendingRadius);
	        CurrentElement.PullOutParam.BendingAngle		= Tool.BoolToInt(CurrentReinforcementElement.BendingAngle);
	        CurrentElement.PullOutParam.ScalingX			= CurrentReinforcementElement.ScaleX;
	        CurrentElement.PullOutParam.ScalingY			= CurrentReinforcementElement.ScaleY;
	        CurrentElement.PullOutParam.RotationAxis		= (int)CurrentReinforcementElement.RotationAxis;
	        CurrentElement.PullOutParam.EndMarks			= (int)CurrentReinforcementElement.EndSymbolType;
	        CurrentElement.PullOutParam.CouplersEndAnchorSymbols	= Tool.BoolToInt(CurrentReinforcementElement.CouplersEndAnchorSymbols);
	        CurrentElement.PullOutParam.CouplersScale		= CurrentReinforcementElement.CouplersScale;
	        CurrentElement.Hidden							= Tool.BoolToInt(CurrentReinforcementElement.Hidden);
	        ParseFontAttributesToStruct(CurrentReinforcementElement.Font, ref CurrentElement.Font);
        }

        /// <summary>
        /// Only the template name and the Hidden flag are sent. On import a TemplateInfo is rebuilt
        /// from Name alone.
        /// </summary>
        private static void ParseExportTemplateElement(ReportTemplateElement CurrentReportTemplateElement, ref dotGrElement_t CurrentElement)
        {
	        CurrentElement.Type		= TEMPLATE;
	        CurrentElement.Name		= CurrentReportTemplateElement.Template.Name;
	        CurrentElement.Hidden   = Tool.BoolToInt(CurrentReportTemplateElement.Hidden);
        }

        /// <summary>
        /// Name, Value, Hidden, unit and font all go across; GetUserDefinedElement restores all of
        /// them except Hidden, which the import loop sets.
        /// </summary>
        private static void ParseExportUserDefinedElement(UserDefinedElement CurrentUserDefinedElement, ref dotGrElement_t CurrentElement)
        {
	        CurrentElement.Type = USER_DEFINED;
	        CurrentElement.Name = CurrentUserDefinedElement.Name;
	        CurrentElement.Value = CurrentUserDefinedElement.Value;
	        CurrentElement.Hidden = Tool.BoolToInt(CurrentUserDefinedElement.Hidden);
	        CurrentElement.Unit.ToStruct(CurrentUserDefinedElement.Unit);
	        ParseFontAttributesToStruct(CurrentUserDefinedElement.Font, ref CurrentElement.Font);
        }

        /// <summary>
        /// The symbol travels in Label as "file@index". Only Color and Height of the font are
        /// written; Hidden is not set here.
        /// </summary>
        private static void ParseExportSymbolElement(SymbolElement CurrentSymbolElement, ref dotGrElement_t CurrentElement)
        {
	        CurrentElement.Type				= SYMBOL;
	        // Symbol file and index
	        ParseSymbolAttributesToString(CurrentSymbolElement.Symbol, ref CurrentElement.Label);
        	
	        CurrentElement.Font.Color		= (int)CurrentSymbolElement._Color;
	        CurrentElement.Font.Height		= CurrentSymbolElement.Height;
        }

        /// <summary>
        /// The text itself goes in Label, not in Name or Value; GetTextElement reads Label back.
        /// </summary>
        private static void ParseExportTextElement(TextElement CurrentTextElement, ref dotGrElement_t CurrentElement)
        {
	        CurrentElement.Type		= USER_TEXT;
	        CurrentElement.Label	= CurrentTextElement.Value;
	        CurrentElement.Hidden   = Tool.BoolToInt(CurrentTextElement.Hidden);
	        ParseFontAttributesToStruct(CurrentTextElement.Font, ref CurrentElement.Font);
        }
        #endregion
        #endregion //Export
        #region ** Element importer **
        /// <summary>
        /// Always returns true. The target container is cleared before records are read into it.
        /// </summary>
        public static bool ImportMarkElementList(ContainerElement Elements)
        {
	        dotGrElementList_t ImportElements = new dotGrElementList_t();
	        ImportElements.ClientId = dotClientId_t.GetClientId();

	        // Import elements
	        ParseImportedElements(Elements, ref ImportElements);

	        return true;
        }

        /// <summary>
        /// Rebuilds the element list from records pulled one handler call at a time. It recurses
        /// into new containers, and a FRAME_END record returns to the caller. The same struct is
        /// passed by ref through the recursion, so a nested call uses up its records before the
        /// outer loop goes on.
        /// </summary>
        private static void ParseImportedElements(ContainerElement Elements, ref dotGrElementList_t ImportElements)
        {
            Elements.Clear();
            int PreviousType = 0;
            bool WasSpace = false;

            // The loop runs while the handler returns a positive value. At the top level, a return
            // of zero or less and a FRAME_END record both end the import.
            for (ICDelegate JavaCall = DelegateProxy.Delegate; JavaCall.ImportMarkElementListHandler(ref ImportElements) > 0; )
            {
                dotGrElement_t CurrentElement = ImportElements.CurrentElement;
                // Puts back the implied space the exporter left out. A SpaceElement is added
                // before the current record unless it is the first element, either side is a
                // BACK_SPACE or a line feed, the record is a FRAME_END or SPACE, or only SPACE
                // records have come so far. For example, text A then text B yields A, Space, B,
                // while A, 46, B yields A, B.
                if ((((Elements.Count > 0) && (PreviousType != 46)) && ((CurrentElement.Type != 46) && (CurrentElement.Type != 6))) && ((PreviousType != 2) && (CurrentElement.Type != 2)) && WasSpace && (CurrentElement.Type != 90))
                {
                    Elements.Add(new SpaceElement());
                }
                ElementBase item = null;
                // WasSpace turns true at the first record that is not a SPACE and stays true. It
                // is updated after the check above, so records after leading SPACE records get no
                // implied space.
                WasSpace = WasSpace || (CurrentElement.Type != 90);
                switch (CurrentElement.Type)
                {
                    case 1:
                        {
                            item = GetTextElement(CurrentElement);
                            break;
                        }
                    case 2:
                        {
                            item = new NewLineElement();
                            break;
                        }
                    case 3:
                        {
                            item = GetSymbolElement(CurrentElement);
                            break;
                        }
                    // The nested call fills the new container until it reads the FRAME_END. The
                    // frame colour comes back from Font.Color, where the exporter put it.
                    case 5:
                        {
                            ContainerElement container = new ContainerElement();
                            container.Frame.Type = (FrameTypes)CurrentElement.FrameType;
                            container.Frame.Color = (DrawingColors)CurrentElement.Font.Color;
                            ParseImportedElements(container, ref ImportElements);
                            item = container;
                            break;
                        }
                    // FRAME_END adds no element and hands control back to the level that opened
                    // the frame.
                    case 6:
                        {
                            return;
                        }
                    case 16:
                        {
                            item = GetUserDefinedElement(CurrentElement);
                            break;
                        }
                    case 90:
                        {
                            item = new SpaceElement();
                            break;
                        }
                    case 89:
                        {
                            item = new ReportTemplateElement(new TemplateInfo(CurrentElement.Name));
                            break;
                        }
                    case 60:
                        {
                            item = GetReinforcementPulloutElement(CurrentElement);
                            break;
                        }
                    // BACK_SPACE creates no element. It only works through PreviousType, which
                    // blocks the implied space before the next record.
                    case 46:
                        {
                            break;
                        }

                    // Handles codes not listed above. A code from 1 to 98 with a non-null Name
                    // becomes a property element, a length property if IsUnitAvailable is set.
                    // Anything else is dropped.
                    default:
                        {
                            if (((CurrentElement.Type >= MIN_LABEL_TYPE) && (CurrentElement.Type <= MAX_LABEL_TYPE)) && (CurrentElement.Name != null))
                            {
                                if (Tool.IntToBool(CurrentElement.IsUnitAvailable))
                                {
                                    LengthPropertyElement lengthElement = new LengthPropertyElement(new PropertyElement.PropertyElementType((PropertyElement.PropertyElementType.PropertyTypes)CurrentElement.Type));
                                    lengthElement.Name = CurrentElement.Name;
                                    lengthElement.Value = CurrentElement.Value;
                                    CurrentElement.Unit.FromStruct(lengthElement.Unit);
                                    ParseFontAttributesFromStruct(lengthElement.Font, CurrentElement.Font);
                                    item = lengthElement;
                                }
                                else
                                {
                                    PropertyElement propertyElement = new PropertyElement(new PropertyElement.PropertyElementType((PropertyElement.PropertyElementType.PropertyTypes)CurrentElement.Type));
                                    propertyElement.Name = CurrentElement.Name;
                                    propertyElement.Value = CurrentElement.Value;
                                    ParseFontAttributesFromStruct(propertyElement.Font, CurrentElement.Font);
                                    item = propertyElement;
                                }
                            }
                            break;
                        }
                }
                // Records that give no element, such as BACK_SPACE or unknown codes, add nothing
                // but still update PreviousType.
                if (item != null)
                {
                    item.Hidden = Tool.IntToBool(CurrentElement.Hidden);
                    Elements.Add(item);
                }
                PreviousType = CurrentElement.Type;
            }

        }

        /// <summary>
        /// Reads back each pullout field that ParseExportReinforcementPulloutElement writes,
        /// turning the int flags back into booleans through Tool.IntToBool.
        /// </summary>
        private static ReinforcementPulloutElement GetReinforcementPulloutElement(dotGrElement_t CurrentElement)
        {
            ReinforcementPulloutElement item = new ReinforcementPulloutElement();
            item.ScaleX = CurrentElement.PullOutParam.ScalingX;
            item.ScaleY = CurrentElement.PullOutParam.ScalingY;
            item.EndSymbolType = (ReinforcementPulloutElement.EndSymbols)CurrentElement.PullOutParam.EndMarks;
            item.RotationAxis = (ReinforcementPulloutElement.Rotation)CurrentElement.PullOutParam.RotationAxis;
            item.BendingRadius = Tool.IntToBool(CurrentElement.PullOutParam.BendingRadius);
            item.BendingAngle = Tool.IntToBool(CurrentElement.PullOutParam.BendingAngle);
            item.Dimensioning = Tool.IntToBool(CurrentElement.PullOutParam.Dimensions);
            item.Exaggeration = Tool.IntToBool(CurrentElement.PullOutParam.Exaggeration);
            item.AutomaticScaling = Tool.IntToBool(CurrentElement.PullOutParam.ScaleType);
            item.CouplersEndAnchorSymbols = Tool.IntToBool(CurrentElement.PullOutParam.CouplersEndAnchorSymbols);
            item.CouplersScale = CurrentElement.PullOutParam.CouplersScale;
            ParseFontAttributesFromStruct(item.Font, CurrentElement.Font);
            return item;
        }

        /// <summary>
        /// Name is given to the constructor; Value, font and unit are copied afterwards.
        /// </summary>
        private static UserDefinedElement GetUserDefinedElement(dotGrElement_t CurrentElement)
        {
            UserDefinedElement item = new UserDefinedElement(CurrentElement.Name);
            item.Value = CurrentElement.Value;
            ParseFontAttributesFromStruct(item.Font, CurrentElement.Font);
            CurrentElement.Unit.FromStruct(item.Unit);
            return item;
        }

        /// <summary>
        /// Only Font.Color and Font.Height are read for a symbol, matching what the symbol export
        /// writes.
        /// </summary>
        private static SymbolElement GetSymbolElement(dotGrElement_t CurrentElement)
        {
            return new SymbolElement(ParseSymbolAttributesFromString(CurrentElement.Label)) { _Color = (DrawingColors)CurrentElement.Font.Color, Height = CurrentElement.Font.Height };
        }

        private static TextElement GetTextElement(dotGrElement_t CurrentElement)
        {
            TextElement item = new TextElement(CurrentElement.Label);
            ParseFontAttributesFromStruct(item.Font, CurrentElement.Font);
            return item;
        }

        /// <summary>
        /// Splits at the first '@'. For example, "sym@12" gives file "sym" and index 12. A string
        /// with no '@' gives an empty file name and index 0.
        /// </summary>
        private static SymbolInfo ParseSymbolAttributesFromString(string SymbolString)
        {
            SymbolInfo info = new SymbolInfo("", 0);
            int index = SymbolString.IndexOf("@");
            if (index >= 0)
            {
                info.SymbolFile = SymbolString.Substring(0, index);
                int result = 0;

                // The length test always holds once '@' is found. For "sym@" the part after '@' is
                // empty, TryParse fails and the index stays 0.
                if ((SymbolString.Length > index) && int.TryParse(SymbolString.Substring(index + 1, (SymbolString.Length - index) - 1), out result))
                {
                    info.SymbolIndex = result;
                }
            }
            return info;
        }

        /// <summary>
        /// Builds file + "@" + index. For example, file "sym" with index 12 gives "sym@12", which
        /// ParseSymbolAttributesFromString splits back the same way.
        /// </summary>
        private static void ParseSymbolAttributesToString(SymbolInfo Info, ref string SymbolString)
        {
            SymbolString = Info.SymbolFile.Insert(Info.SymbolFile.Length, "@");
            SymbolString = SymbolString.Insert(SymbolString.Length, Info.SymbolIndex.ToString());
        }

        /// <summary>
        /// Bold and Italic become true only when the field is exactly 1.
        /// </summary>
        private static void ParseFontAttributesFromStruct(FontAttributes Attributes, dotGrFontAttributes_t Font)
        {
            Attributes.Color = (DrawingColors)Font.Color;
            Attributes.Height = Font.Height;
            Attributes.Bold = Font.Bold == 1;
            Attributes.Italic = Font.Italic == 1;
            Attributes.Name = Font.Name;
        }

        #endregion
        #region ** Common functions **
        /// <summary>
        /// Writes 1 or 0 for Bold and Italic, so the importer's test for 1 reads back the same
        /// values.
        /// </summary>
        private static void ParseFontAttributesToStruct(FontAttributes Attributes, ref dotGrFontAttributes_t Font)
        {
	        Font.Color = (int)Attributes.Color;
	        Font.Height = Attributes.Height;
	        Font.Name = Attributes.Name;
	        Font.Bold = Attributes.Bold ? 1 : 0;
	        Font.Italic = Attributes.Italic ? 1 : 0;
        }
        #endregion
        #endregion //Element exporter
    }
}
