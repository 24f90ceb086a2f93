using System.Collections.Generic;
using System.Linq;
using Common.Converters;
using MacroCommandCompiler.CommandComponents;
using Model;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    internal class CameraPresetToken : BaseToken
    {
        internal PropertyKeyPair RunCommandType;

        internal CameraPresetToken(string cmd, BaseToken parentToken, Processors.Processor processor) : base(cmd, parentToken,
                                                                                                             processor)
        {
            TokenMode = CommandTokenType.COMMAND;

            CommandId = TimpCommandId.TIMP_CMD_RUN_OBJECT_COMMAND;
        }

        internal override IEnumerable<ICmdViewModel> GetSuggestions()
        {
            var possibleCameras = new List<ObjectLeaf>();
            // Returns null when Kernel is null, and then no cameras are offered; the camera list
            // only ever comes from the kernel.
            possibleCameras = GenerateCameraPresetSuggestions();
            ICmdViewModel possibilitiesViewModel = null;
            IList<ICmdViewModel> filteredOuput = new List<ICmdViewModel>();
            // The first element is always the list of cameras
            if (possibleCameras != null && possibleCameras.Count > 0)
            {
                var multiSelectData = new ViewModel.CmdMultiSelectData();
                multiSelectData.AddPossibilities(possibleCameras);
                possibilitiesViewModel = multiSelectData;
            }

            // If we have a RunCommandType set, This tells us what we need for the Second Value in the PropertyKeys to be set to
            if (RunCommandType != null)
            {
                // Set the first uninitialized command to the camera name we need to use
                if (!string.IsNullOrEmpty(RunCommandType.Name) && possibilitiesViewModel != null)
                {
                    // We know this is a ICmdViewModel is a CmdMultiSelectData because it was generated from GenerateCameraPresets
                    possibilitiesViewModel.SetSelected(RunCommandType.Name);

                    // Add the Camera suggestions
                    AddSuggestion(filteredOuput, possibilitiesViewModel);
                }


                // Generate the Second set of properties needed for RunCommandType base on the First property in the Key Value pair
                // This should be the camera preset collection ENUM
                var cameraCollectionOptions = new List<IdLeaf>();
                // Preset ids depend on the camera named in RunCommandType.Name; with no name or an
                // unknown camera this returns null.
                cameraCollectionOptions = GenerateCameraPresetCollectionSuggestions();
                var cameraPresetCollectionMultiSelect = new ViewModel.CmdMultiSelectData();
                cameraPresetCollectionMultiSelect.AddPossibilities(cameraCollectionOptions);
                possibilitiesViewModel = cameraPresetCollectionMultiSelect;

                // If the Value already exists, then we should set the Selection to that selection
                if (!string.IsNullOrEmpty(RunCommandType.Value))
                {
                    // We know this is a ICmdViewModel is a CmdMultiSelectData because it was generated from
                    // GenerateCameraPresetCollection
                    possibilitiesViewModel.SetSelected(RunCommandType.Value);
                }

                // Add the Camera Preset Suggestions
                filteredOuput = AddSuggestion(filteredOuput, possibilitiesViewModel);
            }
            else
            {
                // Without a RunCommandType only the camera list is offered, or null when no
                // cameras exist.
                filteredOuput = AddSuggestion(filteredOuput, possibilitiesViewModel);
            }

            return filteredOuput;
        }

        /// <summary>
        /// Always reports success; every further word is accepted without changing state.
        /// </summary>
        internal override bool ParseToken(string cmd)
        {
            // This Token is done parsing, this is just to try and calculate the current grammar at the given cursor point, which is structured to reflect the commands of the standard input

            return true;
        }

        /// <summary>
        /// One leaf per camera, in the order the kernel returns them; duplicate names give
        /// duplicate leaves.
        /// </summary>
        internal List<ObjectLeaf> GenerateCameraPresetSuggestions()
        {
            if (Kernel == null)
                return null;

            var cameraLeaves = new List<ObjectLeaf>();

            foreach (var camera in Kernel.GetAllCameras())
                cameraLeaves.Add(new ObjectLeaf(camera.Camera.Name));

            return cameraLeaves;
        }

        /// <summary>
        /// Only the first camera whose name matches exactly is used.
        /// </summary>
        internal List<IdLeaf> GenerateCameraPresetCollectionSuggestions()
        {
            if (Kernel == null || string.IsNullOrEmpty(RunCommandType.Name))
                return null;

            // Get the Cameras with a Specific Name
            CameraProps camPropPair = Kernel.GetAllCameras()
                                            .Where(cameraprops => cameraprops.Camera.Name == RunCommandType.Name)
                                            .FirstOrDefault();

            if (camPropPair == null)
                return null;

            // Ids run from 1 to the preset count, e.g. three presets give "1", "2", "3"; zero
            // presets give an empty list.
            var cameraLeaves = new List<IdLeaf>();
            // The index is one based and needs to be the id of the camera preset
            for (var index = 1; index <= camPropPair.CameraPreset.Length; index++)
                cameraLeaves.Add(new IdLeaf(index.ToString()));

            return cameraLeaves;
        }
    }
}
