/*
 * Lists the event kinds that dotGrDakEvent_t carries in its Action field, numbered implicitly from
 * 0 in declared order, so inserting or reordering a member shifts every later value.
 */
namespace GarlaDor.DrawingInternal
{
    public enum dak_eventtype_t
    {
        DAK_EVENT_NONE,
        /// <summary>
        /// DOWN, DRAG, UP and CLICK each come as a 1 and a 2 member, numbered 1 to 8.
        /// </summary>
        DAK_EVENT_DOWN1,
        DAK_EVENT_DOWN2,
        DAK_EVENT_DRAG1,
        DAK_EVENT_DRAG2,
        DAK_EVENT_UP1,
        DAK_EVENT_UP2,
        DAK_EVENT_CLICK1,
        DAK_EVENT_CLICK2,
        DAK_EVENT_TABLECLICK,
        DAK_EVENT_EXPOSE,
        DAK_EVENT_CANCEL,
        DAK_EVENT_SELECT,
        DAK_EVENT_EXTEND,
        DAK_EVENT_TOGGLE,
        DAK_EVENT_QUERYMOVE,
        DAK_EVENT_MULTISELECT,
        DAK_EVENT_QUERYRESIZE,
        DAK_EVENT_MULTIEXTEND,
        DAK_EVENT_QUERYROTATE,
        DAK_EVENT_MULTITOGGLE,
        DAK_EVENT_ACTIVATE,
        DAK_EVENT_STARTPOLYSELECT,
        DAK_EVENT_POLYSELECT,
        DAK_EVENT_STARTPOLYEXTEND,
        DAK_EVENT_POLYEXTEND,
        DAK_EVENT_STARTPOLYTOGGLE,
        DAK_EVENT_POLYTOGGLE,
        /// <summary>
        /// Move, resize and rotate each take three steps in a row: STARTMOVE 28, INMOVE 29, MOVE
        /// 30.
        /// </summary>
        DAK_EVENT_STARTMOVE,
        DAK_EVENT_INMOVE,
        DAK_EVENT_MOVE,
        DAK_EVENT_STARTRESIZE,
        DAK_EVENT_INRESIZE,
        DAK_EVENT_RESIZE,
        DAK_EVENT_STARTROTATE,
        DAK_EVENT_INROTATE,
        DAK_EVENT_ROTATE,
        DAK_EVENT_POLYEND,
        DAK_EVENT_HIDE,
        DAK_EVENT_SHOW,
        DAK_EVENT_BUTTONPRESS,
        DAK_EVENT_DOUBLECLICK,
        DAK_EVENT_BUTTONRELEASE,
        DAK_EVENT_MOUSEMOVE,
        DAK_EVENT_ENTER,
        DAK_EVENT_LEAVE,
        DAK_EVENT_KEYPRESS,
        DAK_EVENT_POPUPMENU,
        DAK_EVENT_TIMER,
        DAK_EVENT_MOUSEWHEEL,
        DAK_EVENT_DIGIT,
        DAK_EVENT_DIALOGPOPUPMENU,
        DAK_EVENT_QUERYDRAGNDROP,
        DAK_EVENT_INDRAGNDROP,
        /// <summary>
        /// Last member, value 54, so members added after it leave the earlier values unchanged.
        /// </summary>
        DAK_EVENT_DRAGNDROP
    }
}
