/*
 * Describes one model view and syncs it with the host. Select packs the view with ToStruct, and
 * when the host answers above zero it copies identifier, name and both coordinate systems back
 * with FromStruct. IsVisible asks the host for the open views and then looks for this view's
 * numeric ID among the ids read back.
 */
using System;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model.UI
{
    /// <summary>
    /// A model view: its identifier, name and coordinate systems.
    /// </summary>
    [Serializable]
    public class View
    {
        /// <summary>Selector type asking the host for the views that are open.</summary>
        private const int VISIBLE_VIEWS = 1;

        public Identifier Identifier { get; set; }
        public string Name { get; set; }
        public CoordinateSystem ViewCoordinateSystem { get; set; }
        public CoordinateSystem DisplayCoordinateSystem { get; set; }

        public View()
        {
            // Every member is non-null from the start, which ToStruct and FromStruct rely on when
            // they touch the coordinate systems.
            Identifier = new Identifier();
            Name = string.Empty;
            ViewCoordinateSystem = new CoordinateSystem();
            DisplayCoordinateSystem = new CoordinateSystem();
        }

        /// <summary>Reads the view with this Identifier.</summary>
        public bool Select()
        {
            dotView_t view = new dotView_t();
            ToStruct(ref view);
            if (DelegateProxy.Delegate.ExportSelectView(ref view) > 0)
            {
                FromStruct(ref view);
                return true;
            }
            return false;
        }

        /// <summary>True when the view is open in the host.</summary>
        public bool IsVisible()
        {
            dotViewSelector_t selector = new dotViewSelector_t();
            selector.ClientId = dotClientId_t.GetClientId();
            selector.SelectorType = VISIBLE_VIEWS;
            IntList ids = new IntList();
            // The view ids are not returned in the selector; ImportIntList reads them into ids
            // afterwards. Both calls must succeed, or the result is false.
            if (DelegateProxy.Delegate.ExportGetViews(ref selector) > 0 && ListExporter.ImportIntList(ids))
            {
                // The match uses the numeric ID alone.
                return ids.Contains(Identifier.ID);
            }
            return false;
        }

        internal void ToStruct(ref dotView_t view)
        {
            view.Identifier = new GarlaDor.Internal.dotIdentifier_t(Identifier);
            view.aName = Name;
            view.ViewCoordinateSystem.ToStruct(ViewCoordinateSystem);
            view.DisplayCoordinateSystem.ToStruct(DisplayCoordinateSystem);
        }

        internal void FromStruct(ref dotView_t view)
        {
            Identifier = view.Identifier.FromStruct();
            Name = view.aName;
            // These calls fill the view's existing CoordinateSystem objects instead of assigning
            // new ones, so both properties must be non-null here.
            view.ViewCoordinateSystem.FromStruct(ViewCoordinateSystem);
            view.DisplayCoordinateSystem.FromStruct(DisplayCoordinateSystem);
        }
    }
}
