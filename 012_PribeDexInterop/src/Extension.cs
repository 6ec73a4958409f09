using System;
using System.Collections.Generic;
using System.Linq;

using System.Collections.ObjectModel;
using PribeDex.Interop.SecViewModel;


namespace PribeDex.Interop
{
  static class Extension
  {
    /// <summary>
    /// Finds first group node in collection with specified neme.
    /// </summary>
    /// <param name="nodes">Collection to search.</param>
    /// <param name="name">Name of a group to find.</param>
    /// <returns>First found group or null.</returns>
    public static Group FindFirstGroup(this ObservableCollection<Node> nodes, string name)
    {
      if (String.IsNullOrWhiteSpace(name))
        return null;

      // Only the immediate level is searched and nested groups are not entered, so callers search
      // each level themselves.
      List<Group> groups = nodes
        .Where(node =>
          (node is Group) && ((node as Group).Name.Value == name))
        .Select(node =>
          (node as Group)).ToList(); ;

      // No match gives null, and so does a blank name; callers then create the group.
      if (groups.Count < 1)
        return null;

      return groups.First();
    }
  }
}
