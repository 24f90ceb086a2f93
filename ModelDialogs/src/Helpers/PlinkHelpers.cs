/*
 * Works out Plink capacity across the devices held by the Kernel passed in. CalculateMaxType sums
 * a per-device allowance for a product type. StackAvailablePlink weighs that total and one
 * device's own count against caps to decide whether one more Plink fits on that device.
 * DeletePlinkCheck re-runs the sum without a device to see whether the remaining Plinks still fit.
 * Boundary, CTHSPEAKERBOARD, CTSPEAKERBOARD and BeamformingMic2 share the larger interactive
 * allowance, and the class keeps no state of its own.
 */
using System;
using System.Linq;
using System.Text;
using Common.Devices;
using Common.Extensions;
using Common.Properties;
using Model;
using RmrProtocol_V10;

namespace ModelDialogs.Helpers {
    public static class PlinkHelpers {
        /// <summary>
        /// Calculate the number of Plinks available given a certain device id
        /// </summary>
        /// <param name="plinkProductType">plink product to find available instances for</param>
        /// <param name="calculateDeviceID">device to calculate the situation for</param>
        /// <returns> number to subtract from total available plinks</returns>
        public static int StackAvailablePlink(Kernel kernel, PlinkDeviceInfo.PlinkProductID plinkProductType, uint calculateDeviceID)
        {
            // Result is only ever 0 or 1, where 1 means one more Plink of this type can be placed
            // on the device.
            int numberOfReferencesToRemove = 0;
            if (null == kernel.GetDevice(calculateDeviceID)) // return 0 if the device does not exist
                return numberOfReferencesToRemove;

            // Passing 0 as the ignored ID leaves out only a device whose ID is 0, so capacity is
            // summed over all other devices.
            int maxPlinks = PlinkHelpers.CalculateMaxType(kernel, plinkProductType, 0);
            // Kernel-wide count of this exact type, before any pooling.
            int currentDevicePlinks = kernel.GetPLinkDeviceCount(plinkProductType);

            // Only a Boundary query pools the other types into the used count; a CTHSPEAKERBOARD
            // query, for instance, counts just its own type.
            if (plinkProductType == PlinkDeviceInfo.PlinkProductID.Boundary)
            {
                
                currentDevicePlinks += kernel.GetPLinkDeviceCount(PlinkDeviceInfo.PlinkProductID.CTHSPEAKERBOARD);
                currentDevicePlinks += kernel.GetPLinkDeviceCount(PlinkDeviceInfo.PlinkProductID.PLink_MicInput);
                currentDevicePlinks += kernel.GetPLinkDeviceCount(PlinkDeviceInfo.PlinkProductID.CTSPEAKERBOARD);
                currentDevicePlinks += kernel.GetPLinkDeviceCount(PlinkDeviceInfo.PlinkProductID.BeamformingMic2);
            }

            // Free kernel-wide slots, negative when more Plinks exist than the summed capacity.
            int total = maxPlinks - currentDevicePlinks;

            // Same pooling as above, but limited to the Plinks attached to calculateDeviceID.
            int currentDeviceCount = kernel.GetPLinkInfoObjects(calculateDeviceID).Where(r => r.PLinkDevProductID == plinkProductType).Count();
            if (plinkProductType == PlinkDeviceInfo.PlinkProductID.Boundary)
            {
                currentDeviceCount += kernel.GetPLinkInfoObjects(calculateDeviceID).Where(r => r.PLinkDevProductID == PlinkDeviceInfo.PlinkProductID.CTHSPEAKERBOARD).Count();
                currentDeviceCount += kernel.GetPLinkInfoObjects(calculateDeviceID).Where(r => r.PLinkDevProductID == PlinkDeviceInfo.PlinkProductID.PLink_MicInput).Count();
                currentDeviceCount += kernel.GetPLinkInfoObjects(calculateDeviceID).Where(r => r.PLinkDevProductID == PlinkDeviceInfo.PlinkProductID.CTSPEAKERBOARD).Count();
                currentDeviceCount += kernel.GetPLinkInfoObjects(calculateDeviceID).Where(r => r.PLinkDevProductID == PlinkDeviceInfo.PlinkProductID.BeamformingMic2).Count();
            }

            int maxInDevice = 0;
            // Per-device cap is 6 for the interactive group and 1 for Tracker; any other type,
            // PLink_MicInput included, returns 0 at once.
            switch (plinkProductType)
            {
                case PlinkDeviceInfo.PlinkProductID.Boundary:
                case PlinkDeviceInfo.PlinkProductID.CTHSPEAKERBOARD:
                case PlinkDeviceInfo.PlinkProductID.CTSPEAKERBOARD:
                case PlinkDeviceInfo.PlinkProductID.BeamformingMic2:
                    maxInDevice = 6;
                    break;
                case PlinkDeviceInfo.PlinkProductID.Tracker:
                    maxInDevice = 1;
                    break;
                default:
                    return 0; // unsupported plink type
            }

            // The checks run in order and the first match decides, so a full device blocks even
            // while kernel-wide slots remain.
            if (currentDeviceCount >= maxInDevice)
                return numberOfReferencesToRemove = 0;

            if (currentDevicePlinks > maxPlinks)
                return numberOfReferencesToRemove = 0; // not enough available plinks

            if (total <= 0)
                return numberOfReferencesToRemove = 0; // not enough available plinks

            // Example: two interactive-capable devices give maxPlinks 6 for Boundary; with 4 in
            // use total is 2, and a device holding 2 is under its cap of 6, so 1 is returned.
            if (total > 0 && currentDeviceCount < maxInDevice)
                return numberOfReferencesToRemove = 1;

            return numberOfReferencesToRemove;
        }

        /// <summary>
        /// Reports whether deleting idToDelete leaves enough capacity for this type on the
        /// remaining devices: (true, empty text) when it does, or (false, text naming overfull
        /// devices) when not. Only the exact type is counted, with no Boundary pooling.
        /// </summary>
        public static Tuple<bool, string> DeletePlinkCheck(Kernel kernel, PlinkDeviceInfo.PlinkProductID plinkProductType, uint idToDelete)
        {
            bool isValid = true;
            StringBuilder returnMessage = new StringBuilder();
            // Capacity leaves out the device being deleted, matching the count below, which also
            // skips it.
            int maxPlinks = PlinkHelpers.CalculateMaxType(kernel, plinkProductType, idToDelete);

            int currentPlinks = 0;
            foreach (Device device in (from r in kernel.GetDeviceAll() where r.ID != idToDelete select r))
            {
                currentPlinks += kernel.GetPLinkInfoObjects(device.ID).Where(r => r.PLinkDevProductID == plinkProductType).Count();
            }
            // Example: after deletion one interactive device remains, so Boundary capacity is 3;
            // if the other devices hold 5 Boundary Plinks, 3 - 5 < 0 and the check fails.
            if (maxPlinks - currentPlinks < 0)
            {
                isValid = false;
                returnMessage.AppendFormat(Resources.DeleteDeviceBeamformerHeader, maxPlinks);
                // Appends a space plus an extra newline, leaving a blank line after the header.
                returnMessage.AppendLine(" " + Environment.NewLine);
                int currentNumPlinksInDevice = 0;
                foreach (Device device in (from r in kernel.GetDeviceAll() where r.ID != idToDelete select r))
                {
                    currentNumPlinksInDevice = kernel.GetPLinkInfoObjects(device.ID).Where(r => r.PLinkDevProductID == plinkProductType).Count();
                    // Each device holding more than 3 of this type is listed with its excess over
                    // 3; in the example above a device holding 5 is reported with 2.
                    if (currentNumPlinksInDevice > 3)
                    {
                        returnMessage.AppendFormat(Resources.DeleteDeviceBeamformerDetail, device.Name, (currentNumPlinksInDevice - 3));
                        returnMessage.AppendLine(" " + Environment.NewLine);
                    }
                }
            }
            return new Tuple<bool, string>(isValid, returnMessage.ToString());
        }

        /// <summary>
        /// Sums the allowance of every device except ignoreDeviceId for one Plink type; a device
        /// matching none of the branches adds nothing.
        /// </summary>
        public static int CalculateMaxType(Kernel kernel, PlinkDeviceInfo.PlinkProductID plinkProductType, uint ignoreDeviceId)
        {
            DeviceInfo deviceInfo = new DeviceInfo();
            int totalAvailable = 0;

            // Branches are tried in order and the first match wins, so a device adds at most one
            // allowance per call; each reads a capability count for the device's product ID from
            // DeviceInfo.
            foreach (Device device in kernel.GetDeviceAll().Where(r => r.ID != ignoreDeviceId))
            {
                // if device supports interactive Plinks, count 3
                if (deviceInfo.GetDeviceObjectCount(kernel.GetDevice(device.ID).ProductID, DeviceInfo.DeviceObject.MaximumNumberOfInteractivePlinkComponents) > 0
                    && (plinkProductType == PlinkDeviceInfo.PlinkProductID.Boundary
                    || plinkProductType == PlinkDeviceInfo.PlinkProductID.CTHSPEAKERBOARD
                    || plinkProductType == PlinkDeviceInfo.PlinkProductID.CTSPEAKERBOARD
                    || plinkProductType == PlinkDeviceInfo.PlinkProductID.BeamformingMic2))
                {
                    // Interactive-capable device with an interactive-group type gives 3 slots.
                    totalAvailable += 3;
                }
                // if device supports Plink microphones, count 1
                else if (deviceInfo.GetDeviceObjectCount(kernel.GetDevice(device.ID).ProductID, DeviceInfo.DeviceObject.MaximumNumberOfPlinkMicrophones) > 0 && (plinkProductType == PlinkDeviceInfo.PlinkProductID.PLink_MicInput))
                {
                    totalAvailable++;
                }
                // if device supports Plinks, count 1
                else if (deviceInfo.GetDeviceObjectCount(kernel.GetDevice(device.ID).ProductID, DeviceInfo.DeviceObject.MaximumNumberOfRasField) > 0 && (plinkProductType == PlinkDeviceInfo.PlinkProductID.Tracker))
                {
                    // Tracker gets 1 per device whose product reports a RasField maximum above
                    // zero.
                    totalAvailable++;
                }
                // if device supports Plinks, allow 3 of any other type
                else if (deviceInfo.GetDeviceObjectCount(kernel.GetDevice(device.ID).ProductID, DeviceInfo.DeviceObject.MaximumNumberOfRasField) > 0
                            && (plinkProductType != PlinkDeviceInfo.PlinkProductID.Boundary
                            && plinkProductType != PlinkDeviceInfo.PlinkProductID.CTHSPEAKERBOARD
                            && plinkProductType != PlinkDeviceInfo.PlinkProductID.CTSPEAKERBOARD
                            && plinkProductType != PlinkDeviceInfo.PlinkProductID.Tracker
                            && plinkProductType != PlinkDeviceInfo.PlinkProductID.PLink_MicInput
                            && plinkProductType != PlinkDeviceInfo.PlinkProductID.BeamformingMic2))
                {
                    // Any type outside the six named ones gets 3 per RasField-capable device.
                    totalAvailable += 3;
                }
            }
            // Example: two interactive-capable devices yield 6 for Boundary.
            return totalAvailable;
        }
    }
}
