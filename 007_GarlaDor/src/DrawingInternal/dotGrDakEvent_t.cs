using System;
using GarlaDor.Drawing;

namespace GarlaDor.DrawingInternal
{
    /// <summary>
    /// One editor input event as exchanged with the native editor.
    /// </summary>
    [Serializable]
    public struct dotGrDakEvent_t
    {
        public dak_eventtype_t Action; /*  Action -> Current event action */
        public dotGrString_t Workarea; /*  Workarea -> Current event workarea (if has any) */
        public dotGrString_t World; /*  World -> Current event world */
        public int WorkareaId; /*  WorkareaId -> Workarea ID */
        public int WorldId; /*  WorldId -> World ID */
        /// <summary>
        /// Gives how many entries of aX and aY are in use.
        /// </summary>
        public int nPoints; /* Points count                        */
        public int Button; /* Mouse button number                   */
        /// <summary>
        /// Holds a dak_modifier_t value stored as int.
        /// </summary>
        public int Modifier; /* Ctrl or Shift key state             */
        /// <summary>
        /// The aX and aY lists are read pairwise by index, so both need the same length.
        /// </summary>
        public dotGrDakDoubleList_t aX; /*  Mouse x and y position */
        public dotGrDakDoubleList_t aY; /*  in this workarea and world */
    }
}
