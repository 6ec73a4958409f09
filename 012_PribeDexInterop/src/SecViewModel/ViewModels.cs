using System;
using System.Collections.ObjectModel;

using PribeDex.Interop;

namespace PribeDex.Interop.SecViewModel
{
  /// <summary>
  /// Represents the base node for sections tree.
  /// </summary>
  public class Node 
  {
    /// <summary>
    /// These two values must match the DataTrigger values in SectionMapUI.xaml, which color
    /// "nopair" gray and "wrongpair" red; renaming one here without the XAML drops the coloring.
    /// </summary>
    public const string StatusNoPair = "nopair";
    public const string StatusWongPair = "wrongpair";

    /// <summary>
    /// Every read recomputes the status first, so a binding that reads Status always gets a value
    /// that reflects the current pair and library.
    /// </summary>
    public Observed<string> Status 
    {
      get 
      {
        EvaluateStatus();
        return status; 
      } 
    }
    
    /// <summary>
    /// Determines the status of a node
    /// </summary>
    public virtual void EvaluateStatus()
    {
      // A plain node has no pairing state, so its status is always the empty string and no trigger
      // matches.
      status.Value = string.Empty;
    }

    protected Observed<string> status = new Observed<string>();
  }

  
  /// <summary>
  /// Represents the section mapping pair.
  /// </summary>
  public class Pair : Node
  {
    public Observed<string> FirstName { get; set; }
    public Observed<string> SecondName { get; set; }
    public string SecondGuid;


    /// <summary>
    /// Represents a delegate for method with signature bool Foo(stirng guid)
    /// </summary>
    /// <param name="guid"></param>
    public delegate bool IsGuidExists(string guid);
    /// <summary>
    /// Supplied by the owner so the pair can check its guid against the library that is loaded at
    /// that moment.
    /// </summary>
    private IsGuidExists isGuidExists = null; 

    /// <summary>
    /// Preffered constructor. 
    /// </summary>
    /// <param name="isGuidExists">Method to determine if guid exists in collection or not.This Mis needed for proper node coloriong.</param>
    public Pair(IsGuidExists isGuidExists)
      : base()
    {
      this.FirstName = new Observed<string>();
      this.SecondName = new Observed<string>();
      
      this.isGuidExists = isGuidExists;
    }

    /// <summary>
    /// Determines the status of a pair node.
    /// </summary>
    public override void EvaluateStatus()
    {
      // An empty or whitespace name counts as unassigned, and the guid is not checked then.
      if (string.IsNullOrWhiteSpace(this.SecondName.Value))
      {
        status.Value = StatusNoPair;
        return;
      }
      // A name that is set while its guid is missing from the library marks a stale pair. This
      // calls the delegate with no null check, so a pair built with a null delegate throws here.
      if (!isGuidExists(this.SecondGuid))
      {
        status.Value = StatusWongPair;
        return;
      }

      status.Value = string.Empty;
    }
  }


  /// <summary>
  /// Represents the section node for sections tree.
  /// </summary>
  public class Section : Node
  {
    public Observed<string> Name { get; set; }
    public string Type;
    public string Guid;
    
    /// <summary>
    /// Preffered constructor. 
    /// </summary>
    public Section()
    {
      this.Type = "";
      this.Name = new Observed<string>();
      this.Guid = null;
    }    

  }

  /// <summary>
  /// Represents the group node for sections tree.
  /// </summary>
  public class Group : Node
  {
    public Observed<string> Name { get; set; }
    public ObservableCollection<Node> Nodes { get; set; }
        

    /// <summary>
    /// Preffered constructor. 
    /// </summary>
    /// <param name="name">Name of the group.</param>
    public Group(string nameIn)
    {
      this.Name = new Observed<string>();
      this.Name.Value = nameIn;
      this.Nodes = new ObservableCollection<Node>();
    }
  }
  
  

}
