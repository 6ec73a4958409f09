using System;

namespace GarlaDor.ModelInternal
{
    /// <summary>
	/// Provides series of methods for controlling the save and numbering check operations.
	/// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ChangeManager
    {
        /// <summary>
        /// Controls if save is allowed.
        /// </summary>
        /// <param name="SaveFlag">true= allow save , false=don't allow save.</param>
        /// <returns>bool true=method succeeded,false =method failed.  </returns>
        public bool AllowSave(bool SaveFlag)
        {
            bool SaveResult = false;
            // The native call reports success as a positive number; zero or any negative value is
            // treated as failure, so the result stays false.
            if (GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportChangeManagerAllowSave(SaveFlag) > 0)
            {
                SaveResult = true;
            }

            // The return value only reports whether the call succeeded, not whether saving is now
            // allowed.
            return SaveResult;
        }

        /// <summary>
        /// Controls if numbering check is allowed.
        /// </summary>
        /// <param name="NumberingFlag">true= allow numbering , false=don't allow numbering.</param>
        /// <returns>bool true=method succeeded,false =method failed.  </returns>
        public bool AllowNumbering(bool NumberingFlag)
        {
            bool NumberingResult = false;
            // As with AllowSave, only a positive native result counts as success, so zero and
            // negatives both return false.
            if (GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportChangeManagerAllowNumbering(NumberingFlag) > 0)
            {
                NumberingResult = true;
            }

            return NumberingResult;
        }
    }
}
