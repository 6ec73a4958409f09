/*
 * Reads and writes the project-level metadata record of a model. ReadProjectInfo copies that
 * record's fields into a ProjectInfoData object. UpdateProjectInfo overwrites only the designer
 * and info fields it is given, and StampBranding overwrites the designer and both info fields with
 * fixed values and a UTC timestamp, and also sets one user property. Each method fetches the
 * record from the model itself. The two writing methods call Modify on the record and then
 * CommitChanges on the model. Errors are written to standard error and swallowed rather than
 * thrown.
 */
using System;
using GarlaDor.Model;

namespace OpenBIM.Bridge
{
    public class TeklaMetadataManager
    {
        /// <summary>
        /// On any exception this returns an empty ProjectInfoData instead of null. A caller
        /// therefore cannot tell a failed read from a project with blank fields, except through the
        /// standard-error message.
        /// </summary>
        public ProjectInfoData ReadProjectInfo(Model model)
        {
            try
            {
                var prInfo = model.GetProjectInfo();
                var data = new ProjectInfoData
                {
                    Name = prInfo.Name,
                    Number = prInfo.ProjectNumber,
                    Designer = prInfo.Designer,
                    Description = prInfo.Description,
                    Builder = prInfo.Builder,
                    Location = prInfo.Location,
                    Address = prInfo.Address,
                    Town = prInfo.Town,
                    Region = prInfo.Region,
                    PostalCode = prInfo.PostalCode,
                    Country = prInfo.Country,
                    Info1 = prInfo.Info1,
                    Info2 = prInfo.Info2,
                    GUID = prInfo.GUID
                };
                return data;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Error reading ProjectInfo: " + ex.Message);
                return new ProjectInfoData();
            }
        }

        /// <summary>
        /// A null or empty argument leaves its field untouched, so this method cannot be used to
        /// clear a field. It returns true only when at least one field was set, Modify succeeded
        /// and the commit ran. For example, three empty arguments give false without touching the
        /// model.
        /// </summary>
        public bool UpdateProjectInfo(Model model, string designer, string info1, string info2)
        {
            try
            {
                var prInfo = model.GetProjectInfo();
                bool modified = false;

                if (!string.IsNullOrEmpty(designer))
                {
                    prInfo.Designer = designer;
                    modified = true;
                }
                if (!string.IsNullOrEmpty(info1))
                {
                    prInfo.Info1 = info1;
                    modified = true;
                }
                if (!string.IsNullOrEmpty(info2))
                {
                    prInfo.Info2 = info2;
                    modified = true;
                }

                if (modified)
                {
                    // The commit happens only after Modify reports success, so a rejected change
                    // is never committed.
                    bool success = prInfo.Modify();
                    if (success)
                    {
                        model.CommitChanges("OpenBIM metadata update");
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Error updating ProjectInfo: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Existing designer and info values are overwritten without being read first. Exceptions
        /// are logged and swallowed, so the caller gets no signal of failure.
        /// </summary>
        public void StampBranding(Model model)
        {
            try
            {
                var prInfo = model.GetProjectInfo();
                prInfo.Designer = "CALRELIO OpenBIM Engine";
                prInfo.Info1 = "1.0.0";
                // The "O" round-trip format writes an ISO 8601 timestamp; for a UTC time it ends
                // in "Z".
                prInfo.Info2 = DateTime.UtcNow.ToString("O");
                prInfo.SetUserProperty("OPENBIM_SOFTWARE_ID", "CALRELIO-OPENBIM-TEKLA-BRIDGE");
                prInfo.Modify();
                model.CommitChanges("OpenBIM branding stamp applied");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Error stamping branding: " + ex.Message);
            }
        }
    }
}
