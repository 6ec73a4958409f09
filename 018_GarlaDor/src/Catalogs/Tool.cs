/*
 * Maps drawing types to their attribute file extensions and back, using the same five extension
 * strings that DrawingItemEnumerator searches for. The two mappings behave differently on unknown
 * input: one throws for a type with no extension, the other falls back to UNKNOWN.
 */
using System;
using System.IO;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
    internal static class Tool
    {
        public static string GetDrawingAttributeFileNameExtension(AttributeConfiguration.DrawingTypes DrawingType)
        {
            string retVal = string.Empty;

            switch (DrawingType)
            {
                case AttributeConfiguration.DrawingTypes.GA:
                    retVal = Constants.GD_Drawing_Extension;
                    break;
                case AttributeConfiguration.DrawingTypes.CastUnit:
                    retVal = Constants.CU_Drawing_Extension;
                    break;
                case AttributeConfiguration.DrawingTypes.Assembly:
                    retVal = Constants.AD_Drawing_Extension;
                    break;
                case AttributeConfiguration.DrawingTypes.SinglePart:
                    retVal = Constants.WD_Drawing_Extension;
                    break;
                case AttributeConfiguration.DrawingTypes.Wizard:
                    retVal = Constants.Drawing_Wizard_Extension;
                    break;
                // UNKNOWN and any value not listed here throw, so a caller must know the type
                // before asking for its extension.
                case AttributeConfiguration.DrawingTypes.UNKNOWN:
                default:
                    throw new NotImplementedException("New DrawingType encountered.");
            }

            return retVal;
        }

		public static AttributeConfiguration.DrawingTypes GetDrawingItemType(string file)
		{
			// The leading dot is removed before comparing, and the match is case-sensitive. For
			// example, part.ad gives Assembly, while part.AD or a path with no extension gives
			// UNKNOWN.
			string ext = Path.GetExtension(file)?.TrimStart('.');
			var retType = AttributeConfiguration.DrawingTypes.UNKNOWN;
			if (ext == Constants.AD_Drawing_Extension)
				retType = AttributeConfiguration.DrawingTypes.Assembly;
			if (ext == Constants.WD_Drawing_Extension)
				retType = AttributeConfiguration.DrawingTypes.SinglePart;
			if (ext == Constants.CU_Drawing_Extension)
				retType = AttributeConfiguration.DrawingTypes.CastUnit;
			if (ext == Constants.GD_Drawing_Extension)
				retType = AttributeConfiguration.DrawingTypes.GA;
			if (ext == Constants.Drawing_Wizard_Extension)
				retType = AttributeConfiguration.DrawingTypes.Wizard;
			return retType;
		}

        #region Operation-related variables / constants

        /// <summary>
        /// Extensions are stored without the leading dot, which matches how both methods above
        /// compare and return them.
        /// </summary>
        internal static class Constants
        {
            public const string CU_Drawing_Extension = "cud";
            public const string AD_Drawing_Extension = "ad";
            public const string WD_Drawing_Extension = "wd";
            public const string GD_Drawing_Extension = "gd";
            public const string Drawing_Wizard_Extension = "xdproc";
            public const string Dot = ".";
        }

        #endregion
    }
}
