/*
 * Gathers the settings of a print or export job: output type, printer, paper size, scaling,
 * orientation, copy count, color mode, output file, and whether to open the file afterwards and
 * spread the output over several sheets. The properties are plain stores with no checks. The enum,
 * number and bool fields start at their default zero values, and only the two strings start as
 * empty strings. IsEqual is the only logic and compares every setting.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using GarlaDor;
    using GarlaDor.Datatype;
    using GarlaDor.DrawingInternal;

    public sealed class DPMPrinterAttributes : GenericAttributesBase
    {
        /// <summary>
        /// Both names start empty rather than null, so IsEqual can call ToLower on a fresh
        /// instance.
        /// </summary>
        string printerName = string.Empty;
        string outputFileName = string.Empty;
        public DPMPrinterAttributes()
        {
        }

        /// <summary>
        /// Null or an object of another type gives false; otherwise all eleven settings must match,
        /// each folded into isEqual before the last one is checked.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool isEqual = true;
            DPMPrinterAttributes attributes = ObjectToCompare as DPMPrinterAttributes;
            if (attributes != null)
            {
                isEqual &= this.OutputType == attributes.OutputType;
                // Printer and file names are matched without regard to case by lowercasing both
                // sides, so "PDF" and "pdf" count as equal.
                isEqual &= this.PrinterName.ToLower() == attributes.PrinterName.ToLower();
                isEqual &= this.PaperSize == attributes.PaperSize;
                isEqual &= this.ScalingMethod == attributes.ScalingMethod;
                // ScaleFactor uses double.Equals, an exact comparison under which two NaN values
                // count as equal, unlike with ==.
                isEqual &= this.ScaleFactor.Equals(attributes.ScaleFactor);
                isEqual &= this.Orientation == attributes.Orientation;
                isEqual &= this.NumberOfCopies == attributes.NumberOfCopies;
                isEqual &= this.ColorMode == attributes.ColorMode;
                isEqual &= this.OutputFileName.ToLower() == attributes.OutputFileName.ToLower();
                isEqual &= this.OpenFileWhenFinished == attributes.OpenFileWhenFinished;
                return (isEqual && (this.PrintToMultipleSheet == attributes.PrintToMultipleSheet));
            }
            return false;
        }

        DotPrintOutputType outputType;
        public DotPrintOutputType OutputType
        {
            get
            {
                return this.outputType;
            }
            set
            {
                this.outputType = value;
            }
        }

        public string PrinterName
        {
            get
            {
                return this.printerName;
            }
            set
            {
                this.printerName = value;
            }
        }

        DotPrintPaperSize paperSize;
        public DotPrintPaperSize PaperSize
        {
            get
            {
                return this.paperSize;
            }
            set
            {
                this.paperSize = value;
            }
        }

        DotPrintScalingType scalingMethod;
        public DotPrintScalingType ScalingMethod
        {
            get
            {
                return this.scalingMethod;
            }
            set
            {
                this.scalingMethod = value;
            }
        }

        double scaleFactor;
        public double ScaleFactor
        {
            get
            {
                return this.scaleFactor;
            }
            set
            {
                this.scaleFactor = value;
            }
        }

        DotPrintOrientationType orientation;
        public DotPrintOrientationType Orientation
        {
            get
            {
                return this.orientation;
            }
            set
            {
                this.orientation = value;
            }
        }

        /// <summary>
        /// Starts at 0 and accepts any value, including zero or negative counts.
        /// </summary>
        int numberOfCopies;
        public int NumberOfCopies
        {
            get
            {
                return this.numberOfCopies;
            }
            set
            {
                this.numberOfCopies = value;
            }
        }

        DotPrintColor colorMode;
        public DotPrintColor ColorMode
        {
            get
            {
                return this.colorMode;
            }
            set
            {
                this.colorMode = value;
            }
        }

        public string OutputFileName
        {
            get
            {
                return this.outputFileName;
            }
            set
            {
                this.outputFileName = value;
            }
        }

        bool openFileWhenFinished;
        public bool OpenFileWhenFinished
        {
            get
            {
                return this.openFileWhenFinished;
            }
            set
            {
                this.openFileWhenFinished = value;
            }
        }

        DotPrintToMultipleSheet printToMultipleSheet;
        public DotPrintToMultipleSheet PrintToMultipleSheet
        {
            get
            {
                return this.printToMultipleSheet;
            }
            set
            {
                this.printToMultipleSheet = value;
            }
        }
    }
}
