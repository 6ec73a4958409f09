using System;

namespace GarlaDor.Model
{
    /// <summary>
    /// A phase of the model: its number, name and comment.
    /// </summary>
    [Serializable]
    public class Phase
    {
        /// <summary>Number of the phase.</summary>
        public int PhaseNumber { get; set; }
        /// <summary>Name of the phase.</summary>
        public string PhaseName { get; set; }
        /// <summary>Comment of the phase.</summary>
        public string PhaseComment { get; set; }
        /// <summary>Nonzero when this is the current phase of the model.</summary>
        public int IsCurrentPhase { get; set; }

        /// <summary>Creates phase number zero, the model default phase.</summary>
        public Phase() : this(0)
        {
        }

        /// <summary>Creates a phase with the given number.</summary>
        public Phase(int phaseNumber)
        {
            PhaseNumber = phaseNumber;
            PhaseName = string.Empty;
            PhaseComment = string.Empty;
        }
    }
}
