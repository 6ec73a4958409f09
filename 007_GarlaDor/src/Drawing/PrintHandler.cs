/*
 * Prints drawings in two ways: a single drawing id goes to the native export handler, or a batch
 * is printed by making each drawing active in turn and running an external printer command-line
 * tool against the active drawing. The batch overload zips drawings, printer attributes and file
 * names into triples and activates each drawing through the drawing handler unless it is already
 * active. It then calls PrintActiveDrawingOperation, which builds an argument string from the
 * attributes and runs the process inside a task given to the message pump. The small Get helpers
 * map enum values to command-line tokens and return an empty string for values they do not map.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using GarlaDor.DrawingInternal;

    /// <summary>
    /// Class that handles print operations.
    /// </summary>
    internal class PrintHandler
    {
        #region Internal Methods

        /// <summary>
        /// Prints the specified drawing.
        /// </summary>
        /// <param name="Parameter">A drawing identifier.</param>
        /// <param name="PrintAttributes">Print attributes.</param>
        /// <param name="FileName">The output file name if printing to a file, otherwise <see langword="null"/>.</param>
        /// <param name="ReturnValue">A return value from the operation.</param>
        /// <returns><see langword="true"/> if the operation was successful; otherwise <see langword="false"/>.</returns>
        internal static bool PrintDrawingOperation(int Parameter, PrintAttributes PrintAttributes, string FileName, out int ReturnValue)
        {
            bool returnValue = false;
            // The struct is passed by ref so the handler can write its ReturnValue back into it
            // for the checks below.
            dotGrPrintDrawing_t printHandle = new dotGrPrintDrawing_t();

            // Collect handle from attributes
            printHandle.DrawingId = Parameter;
            // PrintAttributes and FileName are handed to the struct's attributes member through
            // ToStruct before the handler is called.
            printHandle.PrintAttributes.ToStruct(PrintAttributes, FileName);

            // Execute export operation from internal
            if (GarlaDor.DrawingInternal.DelegateProxy.Delegate.ExportPrintDrawingHandler(ref printHandle) == 1)
            {
                // A handler result of 1 is the only success path; every other result ends in one
                // of the throws below, so this method never returns false.
                returnValue = true;
            }
            else
            {
                // Examine return value and act accordingly
                if (printHandle.ReturnValue == 4)
                {
                    // Return code 4 means the editor is open and 5 means the drawing is active;
                    // any other failure code becomes a plain ApplicationException.
                    throw new CannotPerformOperationDrawingEditorMustBeClosedException("Drawing editor must be closed before printing!");
                }
                else if (printHandle.ReturnValue == 5)
                {
                    throw new CannotPerformOperationDrawingIsActiveException("Printed drawing cannot be active!");
                }
                else
                {
                    throw new ApplicationException("Print operation failed because of unknown reason!");
                }
            }

            // Reached only on success, so the out value is the code the handler left in the
            // struct.
            ReturnValue = printHandle.ReturnValue;
            return returnValue;
        }

        /// <summary>
        /// Prints the specified drawings.
        /// </summary>
        /// <param name="drawingHandler">The drawing handler.</param>
        /// <param name="drawings">The drawings.</param>
        /// <param name="printerAttributesList">The printer attributes list.</param>
        /// <param name="fileNames">The file names.</param>
        /// <param name="OutputFolder">Path of the output folder. The folder is no longer created.</param>
        /// <returns>List of operation results for each drawing.</returns>
        internal static System.Collections.Generic.IEnumerable<bool> PrintDrawingOperation(DrawingHandler drawingHandler, System.Collections.Generic.IEnumerable<Drawing> drawings, System.Collections.Generic.IEnumerable<DPMPrinterAttributes> printerAttributesList, System.Collections.Generic.IEnumerable<string> fileNames, string OutputFolder = null)
        {
            // A null, empty or whitespace OutputFolder falls back to the relative PlotFiles
            // folder, resolved against the current directory; nothing here creates it.
            OutputFolder = !string.IsNullOrWhiteSpace(OutputFolder) ? OutputFolder : @".\PlotFiles";

            // Runs before any collection is enumerated, so a null argument raises
            // ArgumentNullException carrying the parameter's name.
            CheckArgumentsAreNotNull(
                Tuple.Create<object, string>(drawingHandler, "drawingHandler"),
                Tuple.Create<object, string>(drawings, "drawings"),
                Tuple.Create<object, string>(printerAttributesList, "printerAttributesList"),
                Tuple.Create<object, string>(fileNames, "fileNames"));

            var returnValues = new System.Collections.Generic.List<bool>();

            // Set once any activation succeeds, so the active drawing is closed after the loop
            // only if this method changed it.
            var drawingsWasActivated = false;

            // Zip all collections together for easier parsing
            System.Collections.Generic.List<Tuple<Drawing, DPMPrinterAttributes, string>> values =
                drawings.Zip(printerAttributesList, (x, y) => Tuple.Create(x, y)).Zip(fileNames, (x, y) => Tuple.Create(x.Item1, x.Item2, y)).ToList();

            // Zip stops at the shortest sequence, so a short list lowers the count: 3 drawings, 3
            // attributes and 2 names give 2 triples and this exception. Longer attribute or name
            // lists are truncated and pass the check.
            if (values.Count != drawings.Count())
            {
                throw new ArgumentException(string.Format("{0}, {1} and {2} must be the same length", "drawings", "printerAttributesList", "fileNames"));
            }

            // Null file names are allowed, because a path is generated for them below.
            if (values.Any(x => x.Item1 == null || x.Item2 == null))
            {
                throw new ArgumentException(string.Format("{0} and {1} must not contain null values", "drawings", "printerAttributesList"));
            }

            foreach (Tuple<Drawing, DPMPrinterAttributes, string> drawingToPrint in values)
            {
                Drawing drawing = drawingToPrint.Item1;
                DPMPrinterAttributes printerAttributes = drawingToPrint.Item2;
                string outputFileName = drawingToPrint.Item3;
                var printResult = false;

                // The active drawing is read again for each triple, because an earlier iteration
                // may have activated a different drawing.
                Drawing activeDrawing = drawingHandler.GetActiveDrawing();
                if (activeDrawing != null && activeDrawing.Identifier == drawing.Identifier)
                {
                    // With no file name the output path is OutputFolder, a backslash, the
                    // drawing's plot file name and ".pdf", e.g. .\PlotFiles\ followed by that name
                    // and .pdf.
                    printResult = PrintActiveDrawingOperation(printerAttributes, string.IsNullOrWhiteSpace(outputFileName) ? OutputFolder + @"\" + activeDrawing.GetPlotFileName(false) + ".pdf" : outputFileName);
                }
                else
                {
                    // If activation fails, printResult stays false and the drawing is reported as
                    // not printed without throwing.
                    var activationResult = drawingHandler.SetActiveDrawing(drawing, false);

                    if (activationResult)
                    {
                        drawingsWasActivated = true;
                        printResult = PrintActiveDrawingOperation(printerAttributes, string.IsNullOrWhiteSpace(outputFileName) ? OutputFolder + @"\" + drawing.GetPlotFileName(false) + ".pdf" : outputFileName);
                    }
                }

                // Results are in the same order as the zipped input triples.
                returnValues.Add(printResult);
            }

            if (drawingsWasActivated)
            {
                // Closes whichever drawing is active after the last iteration.
                drawingHandler.CloseActiveDrawing();
            }

            return returnValues;
        }

        /// <summary>
        /// Prints the active drawing.
        /// </summary>
        /// <param name="printerAttributes">Printer attributes.</param>
        /// <param name="fileName">Full path to the output file, if printing to a file, otherwise <see langword="null"/>.</param>
        /// <returns><see langword="true"/> if the operation was successful; otherwise <see langword="false"/>.</returns>
        internal static bool PrintActiveDrawingOperation(DPMPrinterAttributes printerAttributes, string fileName)
        {
            bool returnValue = false;
            string xsBinPath = string.Empty;
            // XSBIN gives the base directory used to locate the printer executable; if it stays
            // empty, Path.Combine yields a relative path.
            GarlaDorSettings.GetAdvancedOption("XSBIN", ref xsBinPath);

            var executablePath = Path.Combine(xsBinPath, @"applications\Tekla\Model\DPMPrinter\", "DPMPrinterCommand.exe");
            // A missing executable makes the method return false rather than throw.
            if (!File.Exists(executablePath))
            {
                return returnValue;
            }

            // Building the arguments sits outside the try, so an ArgumentException for a file
            // output with no name reaches the caller.
            var startInfo = new ProcessStartInfo(executablePath, GetCommandlineArguments(printerAttributes, fileName));

            try
            {
                // The process runs inside a Task handed to MessagePump.Pump, whose bool becomes
                // the result; any exception from starting or waiting becomes false.
                returnValue = GarlaDor.Internal.MessagePump.Pump(new Task(() =>
                {
                    using (Process process = Process.Start(startInfo))
                    {
                        process.WaitForExit();
                    }
                }));
            }
            catch (Exception)
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Throws for the first null argument, in the order given, using the paired string as the
        /// parameter name.
        /// </summary>
        internal static void CheckArgumentsAreNotNull(params Tuple<object, string>[] arguments)
        {
            foreach (Tuple<object, string> arg in arguments)
            {
                if (arg.Item1 == null)
                {
                    throw new ArgumentNullException(arg.Item2);
                }
            }
        }
        #endregion Internal Methods

        #region Private Methods

        private static string GetCommandlineArguments(DPMPrinterAttributes printerAttributes, string fileName)
        {
            // Example: PDF output, A3, Auto scaling, Landscape, 0 copies and file C:\out.pdf give
            // printer:"pdf" paper:A3 scalingMethod:Auto orientation:Landscape copies:1, then
            // colormode with the enum name, out:"C:\out.pdf" openFileWhenFinished:false
            // multiSheet:false printActive:true.
            var commandLineString = string.Empty;

            // Quotes are stripped before the value is wrapped in quotes, so an embedded quote
            // cannot end the argument early; an unmapped output type yields printer:"".
            var printerString = @"printer:""" + RemoveQuotes(GetPrinter(printerAttributes.OutputType, printerAttributes.PrinterName)) + @"""";
            commandLineString += printerString;

            var paperString = " paper:" + GetPaperSize(printerAttributes.PaperSize);
            commandLineString += paperString;

            var scalingMethodString = " scalingMethod:" + GetScalingMethod(printerAttributes.ScalingMethod);
            commandLineString += scalingMethodString;

            // The scale factor is sent only with the Scale method and is formatted with the
            // current culture.
            if (printerAttributes.ScalingMethod == DotPrintScalingType.Scale)
            {
                var scaleFactorString = " scalefactor:" + printerAttributes.ScaleFactor.ToString();
                commandLineString += scaleFactorString;
            }

            var orientationString = " orientation:" + GetOrientation(printerAttributes.Orientation);
            commandLineString += orientationString;

            // Zero or negative copy counts become 1.
            var numberOfCopies = printerAttributes.NumberOfCopies > 0 ? printerAttributes.NumberOfCopies : 1;

            var copiesString = " copies:" + numberOfCopies;
            commandLineString += copiesString;

            var colorModeString = " colormode:" + printerAttributes.ColorMode.ToString();
            commandLineString += colorModeString;

            // Outputs that produce a file need a path: the fileName argument wins, then the
            // attributes' OutputFileName, else ArgumentException. Printer output sends no out
            // token.
            if (printerAttributes.OutputType == DotPrintOutputType.PDF || printerAttributes.OutputType == DotPrintOutputType.Plot || printerAttributes.OutputType == DotPrintOutputType.Image)
            {
                if (!string.IsNullOrEmpty(fileName))
                {
                    var outputString = " out:\"" + RemoveQuotes(fileName) + "\"";
                    commandLineString += outputString;
                }
                else if (!string.IsNullOrEmpty(printerAttributes.OutputFileName))
                {
                    var outputString = " out:\"" + RemoveQuotes(printerAttributes.OutputFileName) + "\"";
                    commandLineString += outputString;
                }
                else
                {
                    throw new ArgumentException("No file name specified for printing output.");
                }
            }

            var openFileWhenFinishedString = " openFileWhenFinished:" + (printerAttributes.OpenFileWhenFinished ? "true" : "false");
            commandLineString += openFileWhenFinishedString;

            // Any value other than None counts as multi-sheet printing.
            var multiSheetString = " multiSheet:" + (printerAttributes.PrintToMultipleSheet == DotPrintToMultipleSheet.None ? "false" : "true");
            commandLineString += multiSheetString;

            if (printerAttributes.PrintToMultipleSheet != DotPrintToMultipleSheet.None)
            {
                // Every non-None value except LeftToRightAndTopToBottom is sent as
                // BottomToTopAndRightToLeft.
                var multiSheetOrderString = " multipleSheetOrder:" + (printerAttributes.PrintToMultipleSheet == DotPrintToMultipleSheet.LeftToRightAndTopToBottom ? "LeftToRightAndTopToBottom" : "BottomToTopAndRightToLeft");
                commandLineString += multiSheetOrderString;
            }

            // Appended unconditionally; both callers in this class make the target drawing active
            // before reaching here.
            commandLineString += " printActive:true";

            return commandLineString;
        }

        private static string RemoveQuotes(string value)
        {
            // Null passes through unchanged, so a null path or printer name yields empty quotes in
            // the argument string.
            return value == null ? null : value.Replace("\"", string.Empty);
        }

        private static string GetPrinter(DotPrintOutputType outputType, string printerName)
        {
            // Printer and Plot pass the given printer name through, while PDF and Image use fixed
            // tokens.
            if (outputType == DotPrintOutputType.Printer || outputType == DotPrintOutputType.Plot)
            {
                return printerName;
            }
            else if (outputType == DotPrintOutputType.PDF)
            {
                return "pdf";
            }
            else if (outputType == DotPrintOutputType.Image)
            {
                return "image";
            }

            return string.Empty;
        }

        /// <summary>
        /// Unmapped sizes return an empty string, which leaves paper: with no value.
        /// </summary>
        private static string GetPaperSize(DotPrintPaperSize paperSize)
        {
            if (paperSize == DotPrintPaperSize.AutoSize)
            {
                return "Auto";
            }
            else if (paperSize == DotPrintPaperSize.A0)
            {
                return "A0";
            }
            else if (paperSize == DotPrintPaperSize.A1)
            {
                return "A1";
            }
            else if (paperSize == DotPrintPaperSize.A2)
            {
                return "A2";
            }
            else if (paperSize == DotPrintPaperSize.A3)
            {
                return "A3";
            }
            else if (paperSize == DotPrintPaperSize.A4)
            {
                return "A4";
            }
            else if (paperSize == DotPrintPaperSize.A5)
            {
                return "A5";
            }

            return string.Empty;
        }

        /// <summary>
        /// Only Auto and Scale are mapped; anything else leaves scalingMethod: empty.
        /// </summary>
        private static string GetScalingMethod(DotPrintScalingType scalingMethod)
        {
            if (scalingMethod == DotPrintScalingType.Auto)
            {
                return "Auto";
            }
            else if (scalingMethod == DotPrintScalingType.Scale)
            {
                return "Scale";
            }

            return string.Empty;
        }

        /// <summary>
        /// Unmapped orientations return an empty string, leaving orientation: with no value.
        /// </summary>
        private static string GetOrientation(DotPrintOrientationType orientationType)
        {
            if (orientationType == DotPrintOrientationType.AutoOrientation)
            {
                return "Auto";
            }
            else if (orientationType == DotPrintOrientationType.Landscape)
            {
                return "Landscape";
            }
            else if (orientationType == DotPrintOrientationType.Portrait)
            {
                return "Portrait";
            }

            return string.Empty;
        }
        #endregion Private Methods
    }
}
