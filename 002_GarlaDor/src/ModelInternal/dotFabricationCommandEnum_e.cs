/*
 * Lists fabrication command codes; the members have no explicit values, so they are numbered from
 * zero in declaration order.
 */
namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Appending a member keeps existing codes, but inserting or reordering shifts every later one;
    /// for example, Fabrication_ExportDrawings is 16 because sixteen members come before it.
    /// </summary>
    public enum dotFabricationCommandEnum_e
    {
        Fabrication_GetBestTemplateMatchesAll,
        Fabrication_InitTemplateCache,        
        Fabrication_DeinitTemplateCache,  
        Fabrication_GetAdvOptionsDiffs,       
        Fabrication_GetAdvOptionValuesFromOtherModel,
        Fabrication_WouldADrawingGetCreated,
        Fabrication_SetCloningSettings,
        Fabrication_StartDrawingCreationWith3Params,
        Fabrication_StartDrawingCreationWithAppliedSettings,
        Fabrication_CreateSvgPreview,
        Fabrication_GetExternalModelDrawingCount,
        Fabrication_GetExternalModelDrawingInfo,
        Fabrication_IsDrawingCreationAllowedForObject,
        Fabrication_IsNumberingDoneForCurrentSelection,
        Fabrication_RequestNumberingForCurrentSelection,
        Fabrication_GetDrawingTypeForObject,
        Fabrication_ExportDrawings,
        Fabrication_ExportAssemblies,
        Fabrication_GetModelAdvancedOptions,
        Fabrication_GetSettingFileFromDrawing,
        Fabrication_GetDrawingPreview,
        Fabrication_GetDgFileNameByDrawingGuid,
        /// <summary>
        /// This last member has the value 22, so the enum holds 23 codes.
        /// </summary>
        Fabrication_SetServiceActionEnabled,
    }

}
