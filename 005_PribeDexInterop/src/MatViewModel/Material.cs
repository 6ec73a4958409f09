/*
 * Leaf node for one library material, holding its observable display name and a GUID string that
 * starts as null.
 */
namespace PribeDex.Interop.MatViewModel
{
	#region Usings

	using System;

	#endregion

	public class Material : Node
	{
		#region Properties

		public Observed<string> Name { get; set; }
		public string Guid;
		#endregion

		#region Constructors
		public Material()
		{
			this.Name = new Observed<string>();
			this.Guid = null;
		}
		#endregion
	}
}
