/*
 * Collects an ordered list of pick records for a plugin: each one is one, two, three or N points
 * in a view, a drawing object, an object plus a point, or an interrupt. Each concrete record class
 * sets its Type code in its constructor, after the base constructors have run. Point picks keep
 * their points in one shared PointList from PickerInputPointsWithinAView, while object picks take
 * their view from the picked object. IsEqual overrides check the runtime class with "as", compare
 * their own data, then defer to the base for the rest. PluginPickerInputSerializer flattens a
 * PluginPickerInput into five parallel lists, and Export hands those lists to ListExporter.
 */
using System;
using System.Collections.Generic;

using GarlaDor.Geometry3d;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
  #region PluginPickerInput
  /// <summary>
  /// Holds the picks in the order they were added; the serializer walks Inputs by index, so that
  /// order carries into every exported list.
  /// </summary>
  [System.Serializable]
  public class PluginPickerInput
  {
    internal List<PickerInput> Inputs
    {
      get { return _Inputs; }
      set { _Inputs = value; }
    }
    /// <summary>
    /// Starts as an empty list, so Add works on an instance made with the parameterless
    /// constructor.
    /// </summary>
    private List<PickerInput> _Inputs = new List<PickerInput>();

    public PluginPickerInput()
    {
    }

    /// <summary>
    /// Keeps the caller's list reference rather than a copy, so later Add or AddRange calls change
    /// the caller's list too.
    /// </summary>
    public PluginPickerInput(List<PickerInput> inputs)
      : this()
    {
      _Inputs = inputs;
    }

    public void Add(PickerInput input)
    {
      _Inputs.Add(input);
    }

    public void AddRange(List<PickerInput> inputs)
    {
      _Inputs.AddRange(inputs);
    }
  }
  #endregion

  #region PickerInputTypes
  /// <summary>
  /// Base of every pick record; Type starts as INVALID and is replaced by the constructor of each
  /// concrete subclass.
  /// </summary>
  public abstract class PickerInput : IIsEqual
  {
    #region PickerInputTypes_e
    /// <summary>
    /// GetListOfTypes exports these as plain ints, so the numeric values matter; note that
    /// INTERRUPT is 15, not 7.
    /// </summary>
    internal enum PickerInputTypes_e
    {
      PICKER_INPUT_INVALID = 0,
      PICKER_INPUT_ONE_POINT = 1,
      PICKER_INPUT_TWO_POINTS = 2,
      PICKER_INPUT_THREE_POINTS = 3,
      PICKER_INPUT_N_POINTS = 4,
      PICKER_INPUT_OBJECT = 5,
      PICKER_INPUT_OBJECT_AND_POINT = 6,
      PICKER_INPUT_INTERRUPT = 15
    }
    #endregion

    #region PickerInput

    internal PickerInputTypes_e Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private PickerInputTypes_e _Type;

    #region IIsEqual Members

    public abstract bool IsEqual(object ObjectToCompare);

    #endregion
    #endregion

    #region Initialize
    /// <summary>
    /// The returned value is ignored by the only caller shown, the constructor below.
    /// </summary>
    private bool Initialize()
    {
      Type = PickerInputTypes_e.PICKER_INPUT_INVALID;
      return true;
    }
    #endregion

    /// <summary>
    /// Internal, so only classes in this assembly can derive; it runs before every subclass
    /// constructor, which is why those constructors can set Type afterwards.
    /// </summary>
    internal PickerInput()
    {
      Initialize();
    }
  }
  #endregion

  #region PickerInputWithinAView
  public abstract class PickerInputWithinAView : PickerInput
  {
    #region PickerInputWithinAView

    /// <summary>
    /// Setting null throws ArgumentNullException with the parameter name "View", so an assigned
    /// view can never be reset to null.
    /// </summary>
    public ViewBase PickedView
    {
      get { return _PickedView; }
      set
      {
        if (value != null)
        {
          _PickedView = value;
        }
        else
          throw new ArgumentNullException("View");
      }
    }
    private ViewBase _PickedView;

    #region IIsEqual Members

    /// <summary>
    /// Returns false when the other object is null or is not a view-based pick; otherwise the
    /// result is whatever ViewBase.IsEqual says about the two views.
    /// </summary>
    public override bool IsEqual(Object ObjectToCompare)
    {
      Boolean is_equal = false;

      PickerInputWithinAView compare_to = ObjectToCompare as PickerInputWithinAView;
      if (compare_to != null)
      {
        is_equal = true;
        is_equal &= this.PickedView.IsEqual(compare_to.PickedView);
      }

      return is_equal;
    }
    #endregion

    #endregion

    /// <summary>
    /// Leaves the view unset; PickerInputObject uses this path and assigns the view from the picked
    /// object instead.
    /// </summary>
    internal PickerInputWithinAView()
    {
    }

    /// <summary>
    /// Both this check and the setter reject null, so a null view always ends in
    /// ArgumentNullException before any points are added.
    /// </summary>
    protected PickerInputWithinAView(ViewBase view)
      : this()
    {
      if (view != null)
      {
        PickedView = view;
      }
      else
        throw new ArgumentNullException("View");
    }
  }
  #endregion

  #region PickerInputPointsWithinAView
  /// <summary>
  /// Stores all picked points in one PointList, and each subclass exposes fixed positions in it
  /// through named properties.
  /// </summary>
  public abstract class PickerInputPointsWithinAView : PickerInputWithinAView
  {
    #region PickerInputPointsWithinAView

    internal PointList PickedPoints
    {
      get { return _PickedPoints; }
      set { _PickedPoints = value; }
    }
    /// <summary>
    /// Created empty so the subclass constructors can Add points straight after the base
    /// constructor returns.
    /// </summary>
    private PointList _PickedPoints = new PointList();

    #region IIsEqual Members

    /// <summary>
    /// Points are compared first, then the view through the base class; both must match for true.
    /// </summary>
    public override bool IsEqual(Object ObjectToCompare)
    {
      Boolean is_equal = true;

      PickerInputPointsWithinAView compare_to = ObjectToCompare as PickerInputPointsWithinAView;
      if (compare_to != null)
      {
        is_equal &= this.PickedPoints.IsEqual(compare_to.PickedPoints);

        is_equal &= base.IsEqual(compare_to);
      }
      else
      {
        is_equal = false;
      }

      return is_equal;
    }
    #endregion

    #endregion

    internal PickerInputPointsWithinAView(ViewBase pickedView)
      : base(pickedView)
    {
    }

    /// <summary>
    /// Replaces the empty list with the caller's list reference.
    /// </summary>
    public PickerInputPointsWithinAView(ViewBase pickedView, PointList pickedPoints)
      : this(pickedView)
    {
      PickedPoints = pickedPoints;
    }
  }
  #endregion

  #region PickerInputPoint
  public class PickerInputPoint : PickerInputPointsWithinAView
  {
    #region PickerInputPoint

    /// <summary>
    /// Index 0 exists because the constructor adds exactly one point; the setter overwrites that
    /// element rather than appending.
    /// </summary>
    public Point PickedPoint
    {
      get { return PickedPoints[0]; }
      set { PickedPoints[0] = value; }
    }

    #region IIsEqual Members

    /// <summary>
    /// The "as" cast means a PickerInputTwoPoints or other sibling class compares unequal even with
    /// the same view and points.
    /// </summary>
    public override bool IsEqual(Object ObjectToCompare)
    {
      Boolean is_equal = true;

      PickerInputPoint compare_to = ObjectToCompare as PickerInputPoint;
      if (compare_to != null)
      {
        is_equal &= base.IsEqual(compare_to);
      }
      else
      {
        is_equal = false;
      }

      return is_equal;
    }
    #endregion

    #endregion

    /// <summary>
    /// The base constructor stores the view first; then the single point is added, so
    /// PickedPoints.Count is 1.
    /// </summary>
    public PickerInputPoint(ViewBase pickedView, Point pickedPoint)
      : base(pickedView)
    {
      Type = PickerInputTypes_e.PICKER_INPUT_ONE_POINT;
      PickedPoints.Add(pickedPoint);
    }
  }
  #endregion

  #region PickerInputTwoPoints
  public class PickerInputTwoPoints : PickerInputPointsWithinAView
  {
    #region PickerInputTwoPoints

    /// <summary>
    /// Maps to index 0 of PickedPoints, filled first by the constructor.
    /// </summary>
    public Point FirstPickedPoint
    {
      get { return PickedPoints[0]; }
      set { PickedPoints[0] = value; }
    }

    public Point SecondPickedPoint
    {
      get { return PickedPoints[1]; }
      set { PickedPoints[1] = value; }
    }

    #region IIsEqual Members

    /// <summary>
    /// Equal only to another PickerInputTwoPoints (or a subclass) whose view and point list match.
    /// </summary>
    public override bool IsEqual(Object ObjectToCompare)
    {
      Boolean is_equal = true;

      PickerInputTwoPoints compare_to = ObjectToCompare as PickerInputTwoPoints;
      if (compare_to != null)
      {
        is_equal &= base.IsEqual(compare_to);
      }
      else
      {
        is_equal = false;
      }

      return is_equal;
    }
    #endregion

    #endregion

    /// <summary>
    /// Adds the first point at index 0 and the second at index 1, which the two properties above
    /// rely on.
    /// </summary>
    public PickerInputTwoPoints(ViewBase pickedView, Point firstPickedPoint, Point secondPickedPoint)
      : base(pickedView)
    {
      Type = PickerInputTypes_e.PICKER_INPUT_TWO_POINTS;
      PickedPoints.Add(firstPickedPoint);
      PickedPoints.Add(secondPickedPoint);
    }
  }
  #endregion
  
  #region PickerInputThreePoints
  public class PickerInputThreePoints : PickerInputPointsWithinAView
  {
    #region PickerInputThreePoints

    /// <summary>
    /// The three properties map to indexes 0, 1 and 2, in constructor order.
    /// </summary>
    public Point FirstPickedPoint
    {
      get { return PickedPoints[0]; }
      set { PickedPoints[0] = value; }
    }

    public Point SecondPickedPoint
    {
      get { return PickedPoints[1]; }
      set { PickedPoints[1] = value; }
    }

    public Point ThirdPickedPoint
    {
      get { return PickedPoints[2]; }
      set { PickedPoints[2] = value; }
    }

    #region IIsEqual Members

    public override bool IsEqual(Object ObjectToCompare)
    {
      Boolean is_equal = true;

      PickerInputThreePoints compare_to = ObjectToCompare as PickerInputThreePoints;
      if (compare_to != null)
      {
        is_equal &= base.IsEqual(compare_to);
      }
      else
      {
        is_equal = false;
      }

      return is_equal;
    }
    #endregion

    #endregion

    /// <summary>
    /// Leaves PickedPoints with exactly three entries.
    /// </summary>
    public PickerInputThreePoints(ViewBase pickedView, Point firstPickedPoint, Point secondPickedPoint, Point thirdPickedPoint)
      : base(pickedView)
    {
      Type = PickerInputTypes_e.PICKER_INPUT_THREE_POINTS;
      PickedPoints.Add(firstPickedPoint);
      PickedPoints.Add(secondPickedPoint);
      PickedPoints.Add(thirdPickedPoint);
    }
  }
  #endregion
  
  #region PickerInputNPoints
  public class PickerInputNPoints : PickerInputPointsWithinAView
  {
    #region PickerInputNPoints

    /// <summary>
    /// Hides the internal base property with a public one over the same storage, so callers outside
    /// the assembly can read and replace the whole list.
    /// </summary>
    new public PointList PickedPoints
    {
      get { return base.PickedPoints; }
      set { base.PickedPoints = value; }
    }

    #endregion

    /// <summary>
    /// The list is stored by the base constructor; no count is checked, so an empty list is
    /// accepted.
    /// </summary>
    public PickerInputNPoints(ViewBase pickedView, PointList pickedPoints)
      : base(pickedView, pickedPoints)
    {
      Type = PickerInputTypes_e.PICKER_INPUT_N_POINTS;
    }
  }
  #endregion

  #region PickerInputObject
  /// <summary>
  /// Derives from the view-based pick, not the point one, so it carries no PickedPoints.
  /// </summary>
  public class PickerInputObject : PickerInputWithinAView
  {
    #region PickerInputObject

    internal DrawingObject _PickedObject;

    public DrawingObject PickedObject
    {
      set
      {
        if (value != null)
        {
          _PickedObject = value;
        }
        else
          throw new ArgumentNullException("PickedObject");
      }
      get { return _PickedObject; }
    }

    #region IIsEqual Members

    /// <summary>
    /// Compares the picked objects with DrawingObject.IsEqual, then the views through the base
    /// class.
    /// </summary>
    public override bool IsEqual(Object ObjectToCompare)
    {
      Boolean is_equal = true;

      PickerInputObject compare_to = ObjectToCompare as PickerInputObject;
      if (compare_to != null)
      {
        is_equal &= this.PickedObject.IsEqual(compare_to.PickedObject);
        is_equal &= base.IsEqual(compare_to);
      }
      else
      {
        is_equal = false;
      }

      return is_equal;
    }
    #endregion

    #endregion

    /// <summary>
    /// A null object throws before any view is read; otherwise the view comes from GetView, and the
    /// PickedView setter throws ArgumentNullException if that view is null.
    /// </summary>
    public PickerInputObject(DrawingObject pickedObject)
    {
      Type = PickerInputTypes_e.PICKER_INPUT_OBJECT;
      if (pickedObject != null)
      {
        PickedObject = pickedObject;
        PickedView = pickedObject.GetView();
      }
      else
        throw new ArgumentNullException("PickedObject");
    }
  }
  #endregion

  #region PickerInputObjectAndAPoint
  /// <summary>
  /// Keeps its point in its own field rather than PickedPoints, which is why the serializer handles
  /// this class in a separate branch.
  /// </summary>
  public class PickerInputObjectAndAPoint : PickerInputObject
  {
    #region PickerInputObjectAndAPoint

    public Point PickedPoint
    {
      get { return _PickedPoint; }
      set { _PickedPoint = value; }
    }
    /// <summary>
    /// Defaults to a new Point until the constructor assigns the picked one.
    /// </summary>
    private Point _PickedPoint = new Point();

    #region IIsEqual Members

    /// <summary>
    /// Point.AreEqual checks the extra point; the base then checks the object and the view.
    /// </summary>
    public override bool IsEqual(Object ObjectToCompare)
    {
      Boolean is_equal = true;

      PickerInputObjectAndAPoint compare_to = ObjectToCompare as PickerInputObjectAndAPoint;
      if (compare_to != null)
      {
        is_equal &= Point.AreEqual(PickedPoint, compare_to.PickedPoint);
        is_equal &= base.IsEqual(compare_to);
      }
      else
      {
        is_equal = false;
      }

      return is_equal;
    }
    #endregion

    #endregion

    /// <summary>
    /// The base constructor first sets Type to OBJECT; this line then overwrites it with
    /// OBJECT_AND_POINT.
    /// </summary>
    public PickerInputObjectAndAPoint(DrawingObject pickedObject, Point pickedPoint)
      : base(pickedObject)
    {
      Type = PickerInputTypes_e.PICKER_INPUT_OBJECT_AND_POINT;
      PickedPoint = pickedPoint;
    }
  }
  #endregion

  #region PickerInputInterrupt
  /// <summary>
  /// Has no view, points or object; any two interrupts compare equal.
  /// </summary>
  public class PickerInputInterrupt : PickerInput
  {
    #region IIsEqual Members

    public override bool IsEqual(Object ObjectToCompare)
    {
      Boolean is_equal = false;

      PickerInputInterrupt compare_to = ObjectToCompare as PickerInputInterrupt;
      if (compare_to != null)
      {
        is_equal = true;
      }

      return is_equal;
    }
    #endregion

    public PickerInputInterrupt()
    {
      Type = PickerInputTypes_e.PICKER_INPUT_INTERRUPT;
    }
  }
  #endregion

  #region PluginPickerInputSerializer
  /// <summary>
  /// Turns the pick list into five flat lists that are exported separately; all except the object
  /// identifiers have one entry per input, in input order.
  /// </summary>
  class PluginPickerInputSerializer
  {
    #region PluginPickerInputSerializer

    #region PluginPickerInputSerializer_Identifiers
    internal IntList ListOfTypes
    {
      get { return _ListOfTypes; }
      set { _ListOfTypes = value; }
    }
    private IntList _ListOfTypes = new IntList();

    internal IntList ListOfViewIdentifiers
    {
      get { return _ListOfViewIdentifiers; }
      set { _ListOfViewIdentifiers = value; }
    }
    private IntList _ListOfViewIdentifiers = new IntList();

    internal IntList ListOfSizesOfPointLists
    {
      get { return _ListOfSizesOfPointLists; }
      set { _ListOfSizesOfPointLists = value; }
    }
    private IntList _ListOfSizesOfPointLists = new IntList();

    internal PointList ListOfPoints
    {
      get { return _ListOfPoints; }
      set { _ListOfPoints = value; }
    }
    private PointList _ListOfPoints = new PointList();

    internal IntList ListOfObjectIdentifiers
    {
      get { return _ListOfObjectIdentifiers; }
      set { _ListOfObjectIdentifiers = value; }
    }
    private IntList _ListOfObjectIdentifiers = new IntList();
    #endregion

    #endregion

    /// <summary>
    /// Each list is built in one pass over the input when the serializer is constructed, so later
    /// changes to PluginInput are not reflected in Export.
    /// </summary>
    internal PluginPickerInputSerializer(PluginPickerInput PluginInput)
    {
      ListOfTypes = GetListOfTypes(PluginInput);
      ListOfViewIdentifiers = GetListOfViewIdentifiers(PluginInput);
      ListOfSizesOfPointLists = GetListOfSizesOfPointLists(PluginInput);
      ListOfPoints = GetListOfPoints(PluginInput);
      ListOfObjectIdentifiers = GetListOfObjectIdentifiers(PluginInput);
    }

    /// <summary>
    /// Uses &amp;= rather than &amp;&amp;, so all five exports run even after one fails; the result
    /// is true only if every export returned true, in the order types, view ids, point counts,
    /// points, object ids.
    /// </summary>
    internal bool Export()
    {
      Boolean return_value = true;

      return_value &= ListExporter.ExportIntList(ListOfTypes);
      return_value &= ListExporter.ExportIntList(ListOfViewIdentifiers);
      return_value &= ListExporter.ExportIntList(ListOfSizesOfPointLists);
      return_value &= ListExporter.ExportPointList(ListOfPoints);
      return_value &= ListExporter.ExportIntList(ListOfObjectIdentifiers);

      return return_value;
    }

    #region GetListOfTypes
    /// <summary>
    /// Each entry is the enum value cast to int, for example 2 for a two-point pick.
    /// </summary>
    private IntList GetListOfTypes(PluginPickerInput PluginInput)
    {
      IntList return_value = new IntList();

      for (Int32 i = 0; i < PluginInput.Inputs.Count; i++)
      {
        PickerInput picker_input = (PickerInput)PluginInput.Inputs[i];
        return_value.Add((int)picker_input.Type);
      }

      return return_value;
    }
    #endregion

    #region GetListOfViewIdentifiers
    /// <summary>
    /// Writes 0 for inputs without a view, such as an interrupt, so this list stays aligned with
    /// ListOfTypes.
    /// </summary>
    private IntList GetListOfViewIdentifiers(PluginPickerInput PluginInput)
    {
      IntList return_value = new IntList();

      for (Int32 i = 0; i < PluginInput.Inputs.Count; i++)
      {
        PickerInputWithinAView temp = (object)PluginInput.Inputs[i] as PickerInputWithinAView;
        if (temp != null)
        {
          return_value.Add(temp.PickedView.Identifier.ID);
        }
        else
        {
          return_value.Add(0);
        }
      }

      return return_value;
    }
    #endregion

    #region GetListOfSizesOfPointLists
    /// <summary>
    /// Gives the number of points each input contributes to ListOfPoints; for example, the inputs
    /// [two points, object, object and point] give [2, 0, 1].
    /// </summary>
    private IntList GetListOfSizesOfPointLists(PluginPickerInput PluginInput)
    {
      IntList return_value = new IntList();

      for (Int32 i = 0; i < PluginInput.Inputs.Count; i++)
      {
        PickerInput picker_input = (PickerInput)PluginInput.Inputs[i];

        PickerInputPointsWithinAView picker_points = picker_input as PickerInputPointsWithinAView;
        if (picker_points != null)
        {
          return_value.Add(picker_points.PickedPoints.Count);
        }
        else if (picker_input is PickerInputObjectAndAPoint)
        {
          return_value.Add(1);
        }
        else
        {
          return_value.Add(0);
        }
      }

      return return_value;
    }
    #endregion

    #region GetListOfPoints
    /// <summary>
    /// Concatenates every input's points into one list; the counts from the method above split it
    /// again, so the example above yields [p0, p1, q] with q being the object's point.
    /// </summary>
    private PointList GetListOfPoints(PluginPickerInput PluginInput)
    {
      PointList return_value = new PointList();

      for (Int32 i = 0; i < PluginInput.Inputs.Count; i++)
      {
        PickerInput picker_input = (PickerInput)PluginInput.Inputs[i];
        PickerInputPointsWithinAView picker_points = picker_input as PickerInputPointsWithinAView;
        if (picker_points != null)
        {
          return_value.AddRange(picker_points.PickedPoints);
        }
        else if (picker_input is PickerInputObjectAndAPoint)
        {
          PickerInputObjectAndAPoint object_and_point = picker_input as PickerInputObjectAndAPoint;
          if (object_and_point != null)
          {
            return_value.Add(object_and_point.PickedPoint);
          }
        }
      }

      return return_value;
    }
    #endregion

    #region GetListOfObjectIdentifiers
    /// <summary>
    /// Only object picks add an entry, and PickerInputObjectAndAPoint counts as one, so the example
    /// above yields two identifiers while having three inputs.
    /// </summary>
    private IntList GetListOfObjectIdentifiers(PluginPickerInput PluginInput)
    {
      IntList return_value = new IntList();

      for (Int32 i = 0; i < PluginInput.Inputs.Count; i++)
      {
        PickerInputObject temp = (object)PluginInput.Inputs[i] as PickerInputObject;
        if (temp != null)
        {
          return_value.Add(temp.PickedObject.Identifier.ID);
        }
      }

      return return_value;
    }
    #endregion
  }
  #endregion
};
