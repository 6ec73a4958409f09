/*
 * Declares two enumerations: one labels how a drawing is created, the other where its creation was
 * started.
 */
namespace GarlaDor.DrawingInternal  {
    /// <summary>
    /// Values are implicit and start at 0 in declaration order, so Undefined is 0 and also the
    /// default of an unset field; reordering members shifts the numbers after them.
    /// </summary>
    public enum grDrawingCreationMethod_e {
        Undefined,
        AppliedSettings,
        DrawingAttributes,
        /// <summary>
        /// These eight members, numbered 3 to 10, pair a suggested or manual library with a
        /// suggested or manual template or settings.
        /// </summary>
        ServiceSuggestedLibraryAndSuggestedTemplate,
        ServiceSuggestedLibraryAndSuggestedSettings,
        ServiceManualLibraryAndSuggestedSettings,
        ServiceManualLibraryAndSuggestedTemplate,
        ServiceSuggestedLibraryAndManualSettings,
        ServiceSuggestedLibraryAndManualTemplate,
        ServiceManualLibraryAndManualSettings,
        ServiceManualLibraryAndManualTemplate,
        SmartCreateDrawing,
        TraditionalClone,
        SmartCreateAttributeFile,
        RuleSet,
        RuleSetCloningTemplate,
        Copy,
        WizardFile
    }

    /// <summary>
    /// Numbered the same way, from Undefined at 0 to DevTestMenu at 14.
    /// </summary>
    public enum grDrawingCreationSource_e {
        Undefined,
        CreateFabricationDrawing,
        CreateFabricationDrawingInService,
        CreateAssemblyDrawing,
        CreateCastUnitDrawing,
        CreateSinglePartDrawing,
        OpenAPIDrawingCreation,
        DocumentManager,
        Numbering,
        DrawingProperties,
        MasterDrawingCatalog,
        AutoDrawings,
        CreateGADrawing,
        CreateMultidrawing,
        DevTestMenu
    }
}
