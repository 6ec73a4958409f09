/*
 * Tree node that holds an observable display name and a collection of child nodes, used to group
 * library materials under one heading.
 */
namespace PribeDex.Interop.MatViewModel
{
	#region Usings

	using System.Collections.ObjectModel;

	#endregion

	public class Group : Node
	{
		#region Properties
		public Observed<string> Name { get; set; }
		public ObservableCollection<Node> Nodes { get; set; }
		#endregion

		#region Constructors
		public Group(string nameIn)
		{
			this.Name = new Observed<string>();
			this.Name.Value = nameIn;
			this.Nodes = new ObservableCollection<Node>();
		}
		#endregion
	}
}
