/*
 * Pairs an IFC2x3 person with an organization, 2304 bytes of inline strings in total, and serves
 * as the owning user in the owner history.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	#region IFC2x3_PersonAndOrganization_t
	[Serializable]
	[Guid("FF49B253-0778-4330-BADA-1CED5DD62003")]
	public struct dotIFC2X3_PersonAndOrganization_t {
		public dotIFC2X3_Person_t ThePerson;
		public dotIFC2X3_Organization_t TheOrganization;
	};
	#endregion
}
