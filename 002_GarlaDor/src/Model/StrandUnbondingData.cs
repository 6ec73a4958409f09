using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
    /// <summary>
    /// The class gathers the unbonding data by strands.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5CE433A7-8A50-426D-AB7A-83D22E08E97B")]
    public sealed class StrandUnbondingData
    {
        /// <summary>
        /// This is a plain data holder. The setters accept any value with no range checks.
        /// </summary>
        private int _StrandIndex;
        private double _FromStart;
        private double _MiddleToStart;
        private double _MiddleToEnd;
        private double _FromEnd;

        /// <summary>
        /// The strand index. For example, it is in range [1, 2, ...] for the strand group Monostrand(4),Monostrand(4),Multistrand(16)
        /// </summary>
        public int StrandIndex
        {
            get { return this._StrandIndex; }
            set { this._StrandIndex = value; }
        }
        /// <summary>
        /// The unbond distance from start of tendon to start of strand unbonding
        /// </summary>
        public double FromStart
        {
            get { return this._FromStart; }
            set { this._FromStart = value; }
        }
        /// <summary>
        /// The unbond distance from middle of tendon (relative to the start) to start of strand unbonding
        /// </summary>
        public double MiddleToStart
        {
            get { return this._MiddleToStart; }
            set { this._MiddleToStart = value; }
        }
        /// <summary>
        /// The unbond distance from middle of tendon (relative to the start) to end of strand unbonding
        /// </summary>
        public double MiddleToEnd
        {
            get { return this._MiddleToEnd; }
            set { this._MiddleToEnd = value; }
        }
        /// <summary>
        /// The unbond distance from end of tendon to end of strand unbonding
        /// </summary>
        public double FromEnd
        {
            get { return this._FromEnd; }
            set { this._FromEnd = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public StrandUnbondingData()
        {
            // The index starts at 1, matching the one-based range in its summary, and all four
            // distances start at 0.0.
            StrandIndex = 1;
            FromStart = 0.0;
            MiddleToStart = 0.0;
            MiddleToEnd = 0.0;
            FromEnd = 0.0;
        }
    }
}
