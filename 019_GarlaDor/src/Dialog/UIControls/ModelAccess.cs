namespace GarlaDor.Dialog.UIControls
{
    /// <summary>
    /// Connects the dialog controls to the model open in the application.
    /// </summary>
    internal static class ModelAccess
    {
        /// <summary>A model of the application; connected tells whether the application answered.</summary>
        public static GarlaDor.Model.Model ConnectToModel(out bool connected)
        {
            GarlaDor.Model.Model model = new GarlaDor.Model.Model();
            connected = model.GetConnectionStatus();
            return model;
        }

        /// <summary>Gives a model of the application; true when the application answered.</summary>
        public static bool ConnectToModel(out GarlaDor.Model.Model model)
        {
            bool connected;
            model = ConnectToModel(out connected);
            return connected;
        }
    }
}
