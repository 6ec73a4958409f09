/*
 * Base for attribute sets that can be filled from a named attribute file. Every constructor path
 * ends in Initialize, which stores the file name and, unless told to skip, calls the subclass's
 * LoadAttributes from inside the constructor. The parameterless paths use "standard" as the file
 * name.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public abstract class AttributesBase : IIsEqual
    {
        internal string AttributeFilename;

        protected internal AttributesBase() : this("standard")
        {
        }

        protected internal AttributesBase(bool SkipLoadingAttributes) : this("standard", SkipLoadingAttributes)
        {
        }

        internal AttributesBase(string AttributeFile)
        {
            this.AttributeFilename = "standard";
            bool doNotLoadAttributes = false;
            this.Initialize(AttributeFile, doNotLoadAttributes);
        }

        internal AttributesBase(string AttributeFile, bool DoNotLoadAttributes)
        {
            this.AttributeFilename = "standard";
            this.Initialize(AttributeFile, DoNotLoadAttributes);
        }

        public abstract bool IsEqual(object ObjectToCompare);
        /// <summary>
        /// Runs during base construction, so an override of LoadAttributes already sees the
        /// subclass field initializers applied but not the subclass constructor bodies. The earlier
        /// "standard" assignment is replaced here by AttributeFile.
        /// </summary>
        private void Initialize(string AttributeFile, bool DoNotLoadAttributes)
        {
            this.AttributeFilename = AttributeFile;
            if (!DoNotLoadAttributes)
            {
                this.LoadAttributes(AttributeFile);
            }
        }

        public abstract bool LoadAttributes(string AttributeFile);
    }
}
