namespace IxteLix
{
	using System;

	/***** METHOD DOCUMENTATION *****/
	#region Constructors
	/// <summary>
	/// Default Constructor.
	/// </summary>
	#endregion

	#region Destructor
	/// <summary>
	/// Destructor.
	/// </summary>
	#endregion

	/// <summary>
	/// CVoipTransmit will handle packet that has PayloadType 18.
	/// </summary>
	public class CVoipTransmit : COutput, IVoipTransmit
	{
		#region Constructors and Destructor
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CVoipTransmit()
		{
			// The base constructor runs first. This then calls the overriding SetDefaultValues,
			// which only delegates to the base.
			SetDefaultValues();
		}

		/// <summary>
		/// Copy Constructor.
		/// </summary>
		/// <param name="voiptransmit">CVoipTransmit object that will be used to construct the new CVoipTransmit object.</param>
		public CVoipTransmit(CVoipTransmit voiptransmit) : this()
		{
			SetValues(voiptransmit);
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~CVoipTransmit()
		{
		}
		#endregion

		#region Properties
		#endregion

		#region Methods
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetDefaultValues will reset all the properties to their default values.
		/// </summary>
		public override void SetDefaultValues()
		{
			base.SetDefaultValues();
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetValues will set the values of this object based on the values of another CVoipTransmit object.
		/// </summary>
		/// <param name="voiptransmit">CVoipTransmit object whose values will be used to set values of this object.</param>
		public void SetValues(CVoipTransmit voiptransmit)
		{
			base.SetValues(voiptransmit);
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="other">Other object.</param>
		/// <returns>TRUE if the specified object is equal to the current object. Otherwise, FALSE.</returns>
		public override System.Boolean Equals(System.Object other)
		{
			// The other object must also be a CVoipTransmit, so a plain COutput with the same
			// values is not equal.
			return (other is CVoipTransmit) && base.Equals(other);
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// Gets a hashcode for the current object.
		/// </summary>
		/// <returns>Value that represents a hashcode for the current object.</returns>
		public override System.Int32 GetHashCode()
		{
			return base.GetHashCode();
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// IsValid will check if every property in the object is valid.
		/// </summary>
		/// <returns>TRUE if every property in the object is valid. FALSE if any property is not valid.</returns>
		public override System.Boolean IsValid()
		{
			return base.IsValid();
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// GetPayloadData will collect all the properties in this object, make a payload out of them,
		/// and return it through the payload parameter.
		/// </summary>
		/// <param name="payload">SPayload structure where payload type and payload will be constructed.</param>
		/// <returns>TRUE if the payload was successfully crafted. FALSE otherwise.</returns>
		public override System.Boolean GetPayloadData(out C1Packet.SPayload payload)
		{
			System.Boolean success = true;

			// Type 18 wraps the whole COutput payload as one nested sub-payload and adds no fields
			// of its own.
			C1Packet.InitPayload(out payload, 18, 3);

			try
			{
				C1Packet.SPayload outputPayload;
				// The base result is not checked. Only an exception makes this method return
				// false.
				base.GetPayloadData(out outputPayload);
				UInt32 index = 0;
				// The body is exactly the one base sub-payload.
				UInt32 payloadLength = outputPayload.Header.PayloadLength;
				payload.Payload = new Byte[payloadLength];

				C1Packet.PayloadToByteArray(outputPayload).CopyTo(payload.Payload, index);
				index += outputPayload.Header.PayloadLength;

				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				success = false;
			}

			return success;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetPayloadData will take a payload, break out all the properties in it, and
		/// set value back to the properties in this object.
		/// </summary>
		/// <param name="payload">SPayload structure whose payload will be used to break into values and set back to properties in this object.</param>
		/// <param name="isCopy">TRUE if the values set into this object should be copied without modification. FALSE if the incoming values should be modified.</param>
		/// <param name="sendNotifications">TRUE if change notifications should be sent after set. FALSE if notifications should not be sent.</param>
		/// <returns>TRUE if the values in payload are valid, successfully set. FALSE otherwise.</returns>
		public override System.Boolean SetPayloadData(C1Packet.SPayload payload, System.Boolean isCopy = false, System.Boolean sendNotifications = true)
		{
			System.Boolean success = true;

			if (payload.Header.PayloadType == 18)
			{
				try
				{
					UInt32 index = 0;
					// One level is unwrapped, matching GetPayloadData, before the inner payload
					// goes to the base.
					C1Packet.SPayload basePayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					// The base result is not used, so true means only that the type matched and no
					// exception escaped.
					base.SetPayloadData(basePayload, isCopy, sendNotifications);
				}
				catch
				{
					success = false;
				}
			}
			else
			{
				success = false;
			}

			return success;
		}

		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetLocationNodes will set the locationid nodes to the incoming nodes and then
		/// append this object's ID and Type to the end.
		/// </summary>
		/// <param name="nodes">LocationID nodes that will be used to set this object's nodes.</param>
		/// <param name="addnode">TRUE if this object's ID and Type should be appended. FALSE if it should not.</param>
		public override void SetLocationNodes(CIDNode[] nodes, System.Boolean addNode = true)
		{
			if (addNode)
			{
				CIDNode node = new CIDNode();
				// ID must already be set, because the node captures it here.
				node.ObjectID = ID;
				node.Type = OBJECTTYPE_E.VOIPTRANSMIT;
				CIDNode[] tempNodes = new CIDNode[nodes.Length + 1];

				for (int i = 0; i < nodes.Length; i++)
				{
					tempNodes[i] = nodes[i];
				}

				tempNodes[tempNodes.Length - 1] = node;

				this.LocationID.VersionNumber = 1;
				this.LocationID.Count = (byte)tempNodes.Length;
				this.LocationID.IDNode = tempNodes;

				C1Packet.SPayload payload;
				this.LocationID.GetPayloadData(out payload);
				this.LocationID.TotalSize = payload.Header.PayloadLength;

			}
			// The finished path is passed on with addNode false, so the base does not append a
			// second node. When addNode is false, the current path is passed on unchanged.
			base.SetLocationNodes((this.LocationID.IDNode), false);
		}

		/***** DOCUMENTATION *****/
		/// <summary>
		/// GetLocalObject will return the specific object corresponding to a locationid.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to search for the object.</param>
		/// <returns>The object itself if found. NULL if not found.</returns>
		public override System.Object GetLocalObject(IxteLix.CLocationID locationid)
		{
			object result = null;
			CLocationID myLocationID = LocationID;

			// Same prefix match as in CVoipTLS: an equal path returns this object, and a longer
			// path goes to a child.
			if (myLocationID.Count <= locationid.Count)
			{
				bool isEqual = true;

				for (UInt16 i = 0; i < myLocationID.Count; i++)
				{
					if (!myLocationID.IDNode[i].Equals(locationid.IDNode[i]))
					{
						isEqual = false;
						break;
					}
				}

				if (isEqual)
				{
					if (locationid.Count > myLocationID.Count)
					{
						result = GetLocalObjectFromChild(locationid);
					}
					else
					{
						result = this;
					}
				}
			}

			return result;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetLocalObject will set the specific object corresponding to a locationid to the object provided.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to search for the specific object.</param>
		/// <param name="obj">Object whose values will be set to the specific object.</param>
		/// <returns>TRUE if the specific object is found. FALSE if not found.</returns>
		public override System.Boolean SetLocalObject(IxteLix.CLocationID locationid, System.Object obj)
		{
			bool retValue = false;
			CLocationID myLocationID = LocationID;

			if (myLocationID.Count <= locationid.Count)
			{
				bool isEqual = true;

				for (UInt16 i = 0; i < myLocationID.Count; i++)
				{
					if (!myLocationID.IDNode[i].Equals(locationid.IDNode[i]))
					{
						isEqual = false;
						break;
					}
				}

				if (isEqual)
				{
					if (locationid.Count > myLocationID.Count)
					{
						retValue = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CVoipTransmit)
					{
						SetValues((CVoipTransmit)obj);
						retValue = true;
					}
				}
			}

			return retValue;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// GetValue will find a specific object based on a LocationID, and return the value
		/// of a specific property in that object.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to search for a specific object.</param>
		/// <param name="propertyid">PropertyID of the specific property whose value will be returned.</param>
		/// <returns>Value of the property if the specific object and property were found. NULL otherwise.</returns>
		public override System.Object GetValue(CLocationID locationid, System.UInt32 propertyid)
		{
			System.Object result = null;
			System.Object obj = GetLocalObject(locationid);

			if ((obj != null) && (obj is CVoipTransmit))
			{
				result = base.GetValue(locationid, propertyid);
			}

			return result;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetValue will find a specific object based on a LocationID, and set the value
		/// into a specific property in that object.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to search for a specific object.</param>
		/// <param name="propertyid">PropertyID of the specific property whose value will be set.</param>
		/// <param name="value">Value to be set into the specific property inside the specific object.</param>
		/// <returns>TRUE if the value was successfully set. FALSE otherwise.</returns>
		public override System.Boolean SetValue(CLocationID locationid, System.UInt32 propertyid, System.Object value)
		{
			System.Boolean retValue = false;
			System.Object obj = GetLocalObject(locationid);

			if ((obj != null) && (obj is CVoipTransmit))
			{
				retValue = base.SetValue(locationid, propertyid, value);
			}

			return retValue;
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// GetLocalObjectFromChild will return the specific object corresponding to a locationid.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to search for the object.</param>
		/// <returns>The object itself if found. NULL if not found.</returns>
		protected new System.Object GetLocalObjectFromChild(IxteLix.CLocationID locationid)
		{
			// This is declared with new, not override. Calls made through a COutput reference
			// reach COutput's version, and only calls made through this class reach this one.
			return base.GetLocalObjectFromChild(locationid);
		}
		/***** DOCUMENTATION *****/
		/// <summary>
		/// SetLocalObjectToChild will set the specific object corresponding to a locationid to the object provided.
		/// </summary>
		/// <param name="locationid">LocationID that will be used to search for the specific object.</param>
		/// <param name="obj">Object whose values will be set to the specific object.</param>
		/// <returns>TRUE if the specific object is found. FALSE if not found.</returns>
		protected new System.Boolean SetLocalObjectToChild(IxteLix.CLocationID locationid, System.Object obj)
		{
			return base.SetLocalObjectToChild(locationid, obj);
		}
		#endregion
	}
}
