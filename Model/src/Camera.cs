/*
 * Wraps a protocol CCamera as a nameable model object and converts it back for sending. The
 * constructor takes the protocol fields, and GetRmrObject builds a fresh CCamera from the current
 * values, so changes made meanwhile to Name and ResourceID are carried back. A static helper
 * yields default presets built from the ExtConstants.ClearoneCameraConfigs table.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Interfaces;
using static Common.Utahsystem;
using RmrProtocol_V10;

namespace Model
{
    public class Camera : ModelNotifyChanged, INameableObject
    {
        /// <summary>
        /// ResourceID is read from the protocol's DevResPoolID, and GetRmrObject writes it back to
        /// the same field.
        /// </summary>
        public Camera(CCamera cCamera)
        {
            ModelID = cCamera.ModelID;
            Index = cCamera.Index;
            ResourceID = cCamera.DevResPoolID;
            Name = cCamera.Name;
            LocationID = cCamera.LocationID.Clone();
            X = cCamera.X;
            Y = cCamera.Y;
            ID = cCamera.ID;
        }
        public uint ModelID { get; }
        public uint Index { get;}
        
        public string Name { get;  set; }
        public uint ResourceID { get; set; }
        /// <summary>
        /// The nameable ID is the model ID, not the private ID property.
        /// </summary>
        public uint NameableID => ModelID;
        public ENameableObjectType NameableObjectType => ENameableObjectType.Camera;
        public CLocationID LocationID { get; }
        public decimal X { get; }
        public decimal Y { get; }

        /// <summary>
        /// Read only by GetRmrObject, so the protocol ID round-trips without being exposed.
        /// </summary>
        private uint ID { get; }

        internal CCamera GetRmrObject()
        {
            return new CCamera
            {
                ModelID = this.ModelID,
                Index = (byte) this.Index,
                DevResPoolID = this.ResourceID,
                Name = this.Name,
                LocationID = this.LocationID.Clone(),
                X = this.X,
                Y = this.Y,
                ID = this.ID
            };
        }

        /// <summary>
        /// Yields presets lazily, one for each table position from 0 to 12, all disabled. Each Name
        /// is the key at that position and each HexString is that key's value.
        /// </summary>
        public static IEnumerable<CCameraPreset> GetClearoneCameraDefaultConfigs()
        {
            const int numClearOneConfigs = 13;
            // The loop always runs 13 times whatever the table size, so the table needs at least
            // 13 entries or ElementAt throws once the index passes its end.
            for (var i = 0; i <= numClearOneConfigs-1; i++)
            {
                var result = new CCameraPreset
                {
                        IsEnabled = false,
                        Name = ExtConstants.ClearoneCameraConfigs.Keys.ElementAt(i),
                        HexString = ExtConstants.ClearoneCameraConfigs[ExtConstants.ClearoneCameraConfigs.Keys.ElementAt(i)]
                    };
                yield return result;
            }
        }


      

        public override string ToString()
        {
            return Name.Length > 0 ? Name : base.ToString();
        }
    }
}
