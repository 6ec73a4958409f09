/*
 * Offers the public entry points for model queries, each building a ModelObjectEnumerator with the
 * matching query kind. All results are fetched when the enumerator is constructed. For a
 * FilterExpression, the code writes a temporary filter file under the model's attributes folder,
 * enumerates by that file's name and then deletes the file.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;
using GarlaDor.Filtering;
using GarlaDor.Geometry3d;
using GarlaDor.Filtering.Categories;

namespace GarlaDor.Model
{
    [Guid("DE7E5975-FB42-4945-AB36-A5D01D37B323"), ClassInterface(ClassInterfaceType.AutoDual)]
    [Serializable]
    public sealed class ModelObjectSelector
    {
        #region Constructors

        internal ModelObjectSelector()
        {
        }
        #endregion

        #region Methods

        public ModelObjectEnumerator GetAllObjects()
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.ALL_OBJECTS);
        }

        public ModelObjectEnumerator GetAllObjectsWithType(ModelObject.ModelObjectEnum Enum)
        {
            // The single-type overload uses BY_MODEL_OBJECT_TYPE, while the Type[] overload below
            // uses ALL_OBJECTS_WITH_TYPE.
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.BY_MODEL_OBJECT_TYPE, Enum);
        }

        public ModelObjectEnumerator GetAllObjectsWithType(Type [] TypeFilter)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE, TypeFilter);
        }

        public ModelObjectEnumerator GetObjectsByBoundingBox(Point MinPoint, Point MaxPoint)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.BY_BOUNDING_BOX, MinPoint, MaxPoint);
        }

        /// <summary>
        /// Lets foreach run directly over a selector, which enumerates all objects.
        /// </summary>
        public ModelObjectEnumerator GetEnumerator()
        {
            return GetAllObjects();
        }

        public ModelObjectEnumerator GetObjectsByFilterName(string FilterName)
        {
            // A null stamp is passed, so no modification stamp is sent with the filter request.
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODIFIED_OBJECTS_BY_FILTER_NAME, FilterName, null);
        }

        public ModelObjectEnumerator GetFilteredObjectsWithType(ModelObject.ModelObjectEnum Enum, string FilterName)
        {
            return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.FILTERED_OBJECTS_WITH_TYPE, Enum, FilterName);
        }

        public ModelObjectEnumerator GetObjectsByFilter(FilterExpression FilterExpression)
        {
            Model model = new Model();

            // The base name is fixed, so every call writes to the same path inside the model's
            // attributes folder.
            string filePath = System.IO.Path.Combine(System.IO.Path.Combine(model.GetInfo().ModelPath, "attributes"), "GetObjectsByFilterTempFilter");

            Filter _filter = new Filter(FilterExpression);
            filePath = _filter.CreateFile(FilterExpressionFileType.ObjectGroup, filePath);

            // The .SObjGrp name has to match the file CreateFile wrote from the base name above.
            ModelObjectEnumerator enumerator = this.GetObjectsByFilterName("GetObjectsByFilterTempFilter.SObjGrp");

            // The file can be removed at this point because the enumerator already fetched all its
            // identifiers in its constructor.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            return enumerator;
        }

        #endregion
    }
}
