using System;

namespace GarlaDor.Forming
{
    /// <summary>
    /// How a part's deforming is shown in its geometry.
    /// </summary>
    public enum DeformingType
    {
        /// <summary>Not known.</summary>
        Unknown = -1,
        /// <summary>Not deformed.</summary>
        None = 0,
        /// <summary>As built: deformed.</summary>
        AsBuilt = 1,
        /// <summary>As fabricated: deforming taken off.</summary>
        AsFabricated = 2
    }

    /// <summary>
    /// The forming states asked for when a solid is read: which deforming the solid shows.
    /// </summary>
    [Serializable]
    public class FormingStates : ICloneable
    {
        /// <summary>Deforming shown by the solid.</summary>
        public DeformingType Deforming { get; set; }

        /// <summary>Solid as modeled, with no deforming asked for.</summary>
        public FormingStates()
        {
            Deforming = DeformingType.Unknown;
        }

        /// <summary>A copy of these states.</summary>
        public object Clone()
        {
            return new FormingStates { Deforming = Deforming };
        }
    }
}
