/*
 * Holds a finish abbreviation and description for display. With abbreviation A and description
 * Paint, ToString gives "A - Paint"; with a null or empty description it gives just the
 * abbreviation.
 */
using System;

namespace GarlaDor.Catalogs
{
    [Serializable]
    public struct FinishItem
    {
        public FinishItem(string abbreviation, string description)
        {
            this.Abbreviation = abbreviation;
            this.Description = description;

        }

        public string Abbreviation { get; set; }
        
        public string Description { get; set; }
        
        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.Description))
            {
                return this.Abbreviation;
            }
            return this.Abbreviation + " - " + this.Description;
        }
    }
}
