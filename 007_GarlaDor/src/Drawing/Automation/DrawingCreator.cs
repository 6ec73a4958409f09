using GarlaDor.DrawingInternal;
using System.Collections.Generic;
using System;

namespace GarlaDor.Drawing.Automation
{

	/// <summary>
	/// This class provides functionality that automatically creates drawing(s) based on given 
	/// AutoDrawingRule and a list of ModelObject identifiers.
	/// For example:
	/// -create one drawing containing all the parts in Model
	/// -create one drawing per part per drawing
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.Guid("F4E69CC6-E713-4AFD-A010-04DEBFD74777")]
	[Serializable]
	public static class DrawingCreator
	{
		/// <summary>
		/// This function user to create multiple drawings
		/// </summary>
		/// <param name="Rule">AutoDrawingRule to be used</param>
		/// <param name="aModelObjectIdentifier">List of model object id's based on which drawings will be created.</param>
		/// <param name="OperationStatus">Out parameter to get Statuscode</param>
		/// <returns>
		/// boolean, True on success
		/// </returns>
		public static bool CreateDrawings(AutoDrawingRule Rule, List<Identifier> aModelObjectIdentifier, out AutoDrawingsStatusEnum OperationStatus)
		{
			bool retValue = false;

			dotGrAutomation_t _handler = new dotGrAutomation_t();

			IntList objectList = new IntList();

#pragma warning disable CS0618 // Type or member is obsolete
			// An empty identifier list fails at once, without exporting anything or calling the
			// handler.
			if (aModelObjectIdentifier.Count > 0)
			{
				//populate default arguments
				_handler.ModelObjectId = aModelObjectIdentifier[0].ID;
				_handler.FileName = Rule.Filename;


				_handler.ClientId = dotClientId_t.GetClientId();

				for (int i = 0; i < aModelObjectIdentifier.Count; ++i)
				{
					objectList.Add(aModelObjectIdentifier[i].ID);
				}
				_handler.QueryType = 300;
				//send input list.
				ListExporter.ExportIntList(objectList);
				DrawingInternal.Tools.DrawingCreationEventUtility.ExportDrawingCreationParametersAsStringList(Rule.Source, QueryTypeEnum.AUTOMATION_RUN_AUTODRAWINGS);

				DelegateProxy.Delegate.ExportAutomationHandler(ref _handler);

				// A return value of 2, or any unlisted value, falls through to OPERATION_FAILED.
				// Only 0 counts as success.
				switch (_handler.ReturnValue)
				{
					case 0:
						OperationStatus = AutoDrawingsStatusEnum.OPERATION_OK;
						retValue = true;
						break;
					case 1:
						OperationStatus = AutoDrawingsStatusEnum.OPERATION_FAILED;
						break;
					case 3:
						OperationStatus = AutoDrawingsStatusEnum.ERROR_NUMBERING_NOT_UPTODATE;
						break;
					case 4:
						OperationStatus = AutoDrawingsStatusEnum.ERROR_DRAWING_EDITOR_MUST_BE_CLOSED;
						break;
					default:
						OperationStatus = AutoDrawingsStatusEnum.OPERATION_FAILED;
						break;
				}
			}
			else
			{
				OperationStatus = AutoDrawingsStatusEnum.OPERATION_FAILED;
			}
#pragma warning restore CS0618 // Type or member is obsolete
			return retValue;
		}

		/// <summary>
		/// This function user to create a single drawing
		/// </summary>
		/// <param name="Rule">AutoDrawingRule to be used</param>
		/// <param name="ModelObjectIdentifier">ModelObject identifier based on which drawing will be created.</param>
		/// <param name="OperationStatus">Out parameter to get Statuscode</param>
		/// <returns>
		/// boolean, True on success
		/// </returns>
		public static bool CreateDrawings(AutoDrawingRule Rule, Identifier ModelObjectIdentifier, out AutoDrawingsStatusEnum OperationStatus)
		{
			List<Identifier> list = new List<Identifier>();
			list.Add(ModelObjectIdentifier);
			return CreateDrawings(Rule, list, out OperationStatus);
		}

		/// <summary>
		/// This function user to create a single drawing
		/// </summary>
		/// <param name="Rule">AutoDrawingRule to be used</param>
		/// <param name="ModelObjectIdentifier">ModelObject identifier based on which drawing will be created.</param>
		/// <returns>
		/// boolean, True on success
		/// </returns>
		public static bool CreateDrawings(AutoDrawingRule Rule, Identifier ModelObjectIdentifier)
		{
			// The status is discarded, so callers of this overload see only the boolean result.
			AutoDrawingsStatusEnum OperationStatus = AutoDrawingsStatusEnum.OPERATION_FAILED;
			return CreateDrawings(Rule, ModelObjectIdentifier, out OperationStatus);
		}
	}
}
