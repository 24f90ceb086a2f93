/*
 * Finds the microphone model ID for a channel name by walking the kernel's rooms, subrooms and
 * audio configurations, and builds a debug string from a location ID's nodes. Both methods pass
 * their message to E2RCommon.ThrowNotImplementedException: at Fatal level when no channel matches,
 * and at Info level for the debug output.
 */
using System;
using RmrProtocol_V10;

namespace ObroNia
{	
	public partial class CommandConverter
	{
		/// <summary>
		/// Returns the ModelID of the first microphone whose ChannelName equals name by
		/// case-sensitive string comparison. The eight collections are searched in the order
		/// listed, so with duplicate names the earlier collection wins.
		/// </summary>
		private string GetModelIdFromName( string name )
		{
			foreach ( var pr in Kernel.PhysicalRooms )
			{
				foreach ( var sr in pr.Subrooms )
				{
					foreach ( var ac in sr.AudioConfigurations )
					{
						foreach ( var m in ac.Microphones )
						{
							if ( m.ChannelName == name ) return m.ModelID.ToString();
						}
						foreach ( var m in ac.StandardMicrophone )
						{
							if ( m.ChannelName == name ) return m.ModelID.ToString();
						}
						foreach ( var m in ac.BeamFormingMicrophones )
						{
							if ( m.ChannelName == name ) return m.ModelID.ToString();
						}
						foreach ( var m in ac.CTBeamformingMicrophones )
						{
							if ( m.ChannelName == name ) return m.ModelID.ToString();
						}
						foreach ( var m in ac.CTHBeamformingMicrophones )
						{
							if ( m.ChannelName == name ) return m.ModelID.ToString();
						}
						foreach ( var m in ac.CTDBeamformingMicrophones )
						{
							if ( m.ChannelName == name ) return m.ModelID.ToString();
						}
						foreach ( var m in ac.DialogMicrophones )
						{
							if ( m.ChannelName == name ) return m.ModelID.ToString();
						}
						foreach ( var m in ac.HuddleMicrophones )
						{
							if ( m.ChannelName == name ) return m.ModelID.ToString();
						}
					}
				}
			}
			// Reached only when no collection holds the name; the empty string is returned if this
			// call returns.
			E2RCommon.ThrowNotImplementedException( "GetModelIdFromName", $"Could not find channel with name {name}", Slf.LogLevel.Fatal );
			return string.Empty;
		}
		private void OutputDebugLocId( RmrProtocol_V10.CLocationID locationID, string method )
		{
			string s = string.Empty;
			for ( int i = 0; i < locationID.IDNode.Length; i++ )
			{
				// Type is cast through int to EDataType so the enum name prints; an undefined
				// value prints as its number. Each node adds "ObjectID:Type ", leaving a trailing
				// space.
				s += $"{locationID.IDNode[ i ].ObjectID}:{( (RmrProtocol_V10.Constants.EDataType)(int)locationID.IDNode[ i ].Type ).ToString()} ";
			}
			E2RCommon.ThrowNotImplementedException( method, s, Slf.LogLevel.Info );
		}
	}
}
