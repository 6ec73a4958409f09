/*
 * Nests a person record and an organization record; owner history uses it as its owning user.
 */
using System;

namespace GarlaDor.Internal{
	[Serializable, System.Runtime.InteropServices.GuidAttribute("F24F81FA-C60D-4A84-BFF7-2FCCAAE45070")]
	public struct dotIFC2X3_PersonAndOrganization_t {
		public dotIFC2X3_Person_t ThePerson;
	 	public dotIFC2X3_Organization_t TheOrganization;	
	}
}
