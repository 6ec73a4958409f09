namespace GarlaDor.Model.Internal
{
    using System;


    /// <summary>
    /// Helper methods for project hub uploads.
    /// </summary>
    public static class Connect
    {
        
        /// <summary>
        /// Project user property that holds the hub ids as "projectId;fileId".
        /// </summary>
        private const string ProjectIdUDA = "__TRIMBLEHUBID";
        
        /// <summary>
        /// Get uploads instance from model and project reference.
        /// </summary>
        /// <param name="modelInfo">Model info.</param>
        /// <param name="projectInfo">Project info.</param>
        /// <returns>Uploads instance for current model.</returns>
        public static IUploads GetUploads(ModelInfo modelInfo, ProjectInfo projectInfo)
        {
            // Only the project id is used. It is empty when there is no project info or no
            // property.
            string projectId = GetProjectId(projectInfo).Item1;

            return new Uploads(modelInfo?.ModelPath, projectId);
        }
        
        /// <summary>
        /// Get project hub id.
        /// </summary>
        /// <param name="projectInfo">Project info.</param>
        /// <returns>Pair of project hub ids, first is the id of the project and second the file id.</returns>
        public static (string, string) GetProjectId(ProjectInfo projectInfo)
        {
            if (projectInfo == null)
            {
                return (string.Empty, string.Empty);
            }
            
            string value = string.Empty;
            // A missing property gives two empty ids, the same as a null project.
            if (!projectInfo.GetUserProperty(ProjectIdUDA, ref value))
            {
                return (string.Empty, string.Empty);
            }

            string[] values = value.Split(';');
            if (values.Length == 0)
            {
                return (string.Empty, string.Empty);
            }

            // Each part is trimmed and parts after the second are ignored, e.g. " p1 ; f2 ;x"
            // gives ("p1", "f2") and "p1" gives ("p1", "").
            return (values[0].Trim(), values.Length > 1 ? values[1].Trim() : string.Empty);
        }
    }
}
