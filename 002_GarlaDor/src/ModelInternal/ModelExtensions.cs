using System;
using GarlaDor.Model;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Provides extension methods for GarlaDor.Model.Model class.
    /// </summary>
    [Serializable]
    public static class ModelExtensions
    {
        /// <summary>
        /// Returns type of the model object specified by its identifier.
        /// </summary>
        /// <param name="Model">The model to contain the model object. Cannot be null. If model is not connected, ApplicationExceptionis thrown</param>
        /// <param name="ID">Identifier of the model object to query. Cannot be null.</param>
        /// <returns>Type of the model object if it is found; operation fails with ApplicationException if the object cannot be selected</returns>
        public static Type GetModelObjectType(this GarlaDor.Model.Model Model, Identifier ID)
        {
            Type result;
            // The try variant already handles a null ID by returning false, so this call never
            // throws for null.
            if (TryGetModelObjectType(Model, ID, out result))
            {
                return result;
            }

            // The null check comes after the lookup so a failed lookup can report a null ID
            // separately from an object that cannot be selected.
            if (ID == null)
            {
                throw new ArgumentNullException(nameof(ID));
            }

            // Reached when the ID is not null but no instance was found, including when the model
            // is not connected.
            throw new ApplicationException("Object cannot be selected");
        }

        /// <summary>
        /// Returns type of the model object specified by its identifier. If object type cannot be specified then false is returned, true if it can.
        /// </summary>
        /// <param name="Model">The model to contain the model object. Cannot be null. If model is not connected, GetModelObjectType returns false.</param>
        /// <param name="ID">Identifier of the model object to query. Cannot be null.</param>
        /// <param name="ObjectType">Type of the model object if it is found, null if the object cannot be selected</param>
        /// <returns>True if the model can be found; False if not</returns>
        public static bool TryGetModelObjectType(this GarlaDor.Model.Model Model, Identifier ID, out Type ObjectType)
        {
            if (ID != null)
            {
                // The reported type is the runtime type of the created instance, so it can be a
                // derived class.
                var item = ModelObjectFactory.GetCorrectInstance(Model, ID);
                if (item != null)
                {
                    ObjectType = item.GetType();
                    return true;
                }
            }

            // The out parameter must be assigned on every path, so a failed lookup always yields
            // null.
            ObjectType = null;
            return false;
        }
    }
}
