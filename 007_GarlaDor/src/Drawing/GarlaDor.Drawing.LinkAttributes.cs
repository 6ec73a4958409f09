/*
 * Settings for a link object: its font, underline flag, scaling option and frame, loadable from an
 * attribute file through the AttributesBase path. LoadAttributes puts the file name into a struct
 * for the link export handler and copies the struct back into this object when the handler returns
 * zero. The underline flag is stored on the current FontAttributes instance, so it travels with
 * Font.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor;
    using GarlaDor.Datatype;
    using GarlaDor.DrawingInternal;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("3530C542-86C1-4AF6-9AD4-FD4DD8BB946A"), Serializable]
    public sealed class LinkAttributes : AttributesBase
    {
        public LinkAttributes() : base("standard")
        {
        }

        internal LinkAttributes(bool SkipLoading) : base(SkipLoading)
        {
        }

        public LinkAttributes(string AttributeFile) : base(AttributeFile)
        {
        }

        public override bool LoadAttributes(string AttributeFile)
        {
            bool loaded = false;
            dotGrLinkAttributes_t attributes = default(dotGrLinkAttributes_t);
            base.AttributeFilename = AttributeFile;
            attributes.ToStruct(this);
            // Zero means success; any other result leaves the values unchanged and returns false.
            if (0 == DelegateProxy.Delegate.ExportLinkAttributesHandler(ref attributes))
            {
                attributes.FromStruct(this);
                loaded = true;
            }
            return loaded;
        }

        /// <summary>
        /// True only for another LinkAttributes whose underline flag, scaling, frame and font all
        /// match; the font check covers the underline flag a second time.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            LinkAttributes attributes = ObjectToCompare as LinkAttributes;
            return (((attributes != null) && ((this.IsUnderlined == attributes.IsUnderlined) && (this.Scaling == attributes.Scaling))) && (this.Frame.IsEqual(attributes.Frame) && this.Font.IsEqual(attributes.Font)));
        }

        /// <summary>
        /// These run before the base constructor, so LoadAttributes called during construction
        /// finds a font and a frame already in place.
        /// </summary>
        FontAttributes _fontAttributes = new FontAttributes();
        ScalingOptions _scalingOptions;
        LinkFrameAttributes _linkFrameAttributes = new LinkFrameAttributes();
        /// <summary>
        /// Reads and writes the flag on the current font, so assigning a new Font replaces it with
        /// that font's own Underlined value.
        /// </summary>
        public bool IsUnderlined
        {
            get
            {
                return this._fontAttributes.Underlined;
            }
            set
            {
                this._fontAttributes.Underlined = value;
            }
        }

        public FontAttributes Font
        {
            get
            {
                return this._fontAttributes;
            }
            set
            {
                this._fontAttributes = value;
            }
        }

        public ScalingOptions Scaling
        {
            get
            {
                return this._scalingOptions;
            }
            set
            {
                this._scalingOptions = value;
            }
        }

        public LinkFrameAttributes Frame
        {
            get
            {
                return this._linkFrameAttributes;
            }
            set
            {
                this._linkFrameAttributes = value;
            }
        }
    }
}
