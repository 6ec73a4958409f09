/*
 * Loads an analysis volume from the native analysis side by its ID and then reloads its
 * cross-section profile by name. Select checks the ID, flattens this object with
 * DotAnalysisVolume.ToStruct and calls the delegate. It then copies the reply back with
 * FromStruct, and only after that runs CollectData.
 */
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A4F13468-0557-4F5D-A57D-0A0E9EC8CD16")]
    public sealed class AnalysisVolume : AnalysisObject
    {
        /// <summary>
        /// Material, Volume and VolumeHoles are readonly references that CollectData leaves in
        /// place, while _Profile is replaced on each Select.
        /// </summary>
        private readonly AnalysisMaterial        _Material = new AnalysisMaterial();    
        private AnalysisCrossSection             _Profile  = new AnalysisCrossSection();
        private readonly AnalysisVolumeItem      _Volume   = new AnalysisVolumeItem();
        private readonly List<AnalysisVolumeItem> _VolumeHoles = new List<AnalysisVolumeItem>();

        public AnalysisMaterial Material { get => _Material; }
        public AnalysisCrossSection Profile { get => _Profile; }
        public AnalysisVolumeItem Volume { get => _Volume; }
        public List<AnalysisVolumeItem> VolumeHoles { get => _VolumeHoles; }

        public override void Select()
        {
            if (!ID.IsValid())
            {
                throw new Exception("ID is not valid");
            }


            SelectInstance();
        }

        private void SelectInstance()
        {
            DotAnalysisVolume adVolume = new DotAnalysisVolume();
            adVolume.ToStruct(this);

            // A result of zero or less throws before any data is copied back.
            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisVolume(ref adVolume) <= 0)
            {
                throw new Exception("ExportSelectAnalysisVolume failed");
            }
            adVolume.FromStruct(this);
            CollectData();
        }

        /// <summary>
        /// Keeps only the profile name, swaps in a new AnalysisCrossSection tied to this model, and
        /// selects it when the name is not empty. Any failure, including a null name, is rethrown
        /// as a plain Exception whose message is the original exception's full text, so the
        /// original exception type is lost.
        /// </summary>
        private void CollectData()
        {
            try
            {
                string profileName = _Profile.Name;
                _Profile = new AnalysisCrossSection();
                _Profile.AnalysisModelName = AnalysisModelName;
                _Profile.Name = profileName;

                if (!_Profile.Name.Equals(""))
                {
                    _Profile.Select();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

    }
}
