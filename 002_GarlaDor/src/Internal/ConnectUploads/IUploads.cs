using System.Linq;

namespace GarlaDor.Internal.ConnectUploads
{
    /// <summary>
    /// Holder interface for a collecting many Connect uploads from an extension 
    /// library
    /// </summary>
    public interface IUploads
    {
        /// <summary>
        /// Adds an upload to the collection
        /// </summary>
        /// <param name="upload">Upload to be added to the collection</param>
        /// <returns>True if new, false if already existing</returns>
        bool AddUpload(Upload upload);

        /// <summary>
        /// Gets a <see cref="Upload"/> that has already been added. 
        /// Only match if name is given
        /// </summary>
        /// <param name="name">Name to match with</param>
        /// <param name="connectLocation">Location to match with</param>
        /// <returns>Upload matching all, or null if it does not exist</returns>
        Upload GetUploadByNameAndConnectLocation(string name, string connectLocation);

        /// <summary>
        /// Gets a <see cref="Upload"/> that has already been added. 
        /// Only match if argument is given
        /// </summary>
        /// <param name="name">Name to match with, or null/emptystring to ignore</param>
        /// <param name="localPath">Local path to match with, or null/emptystring to ignore</param>
        /// <param name="modelInstanceId">Model instance ID to match with, or null/emptystring to ignore</param>
        /// <returns>Upload matching all, or null if it does not exist</returns>
        Upload GetUploadByNameLocalPathAndModelInstanceId(string name, string localPath, string modelInstanceId);

        /// <summary>
        /// Gets a <see cref="Upload"/> that has already been added.
        /// </summary>
        /// <param name="name">Name to match with</param>
        /// <param name="localPath">Local path to match with</param>
        /// <returns>Upload matching all, or null if it does not exist</returns>
        Upload GetUploadByNameAndLocalPath(string name, string localPath);
    }
}
