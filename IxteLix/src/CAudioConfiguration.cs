/*
 * Extends CConfig, adding only its own payload wrapper, location node type and type checks, and
 * defers the rest to the base class. GetPayloadData wraps the base's whole serialized payload
 * inside a payload of type 0x4F, and SetPayloadData unwraps it and hands it to the base.
 * SetLocationNodes appends a node of type 69 and then calls the base with addNode false, so the
 * base does not append a second node. Location matching repeats the prefix pattern used by the
 * sibling classes but accepts only CAudioConfiguration objects.
 */
namespace IxteLix
{
	using System;

	public class CAudioConfiguration: CConfig, IAudioConfiguration
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public CAudioConfiguration()
		{
			SetDefaultValues();
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		public CAudioConfiguration(CAudioConfiguration audioconfiguration) : this()
		{
			SetValues(audioconfiguration);
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~CAudioConfiguration()
		{
		}

		public override void SetDefaultValues()
		{
			base.SetDefaultValues();
		}

		/// <summary>
		/// Set the values of the object given another object of this type
		/// </summary>
		public void SetValues(CAudioConfiguration audioconfiguration)
		{
			base.SetValues(audioconfiguration);
		}

		/// <summary>
		/// Adds a type check so a plain CConfig with equal fields is not counted as equal.
		/// </summary>
		public override bool Equals(object other)
		{
			return other is CAudioConfiguration &&
				base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool IsValid()
		{
			return base.IsValid();
		}

		/// <summary>
		/// The body is the base's full serialized payload, header included, so its length equals
		/// that serialized size.
		/// </summary>
		public override bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool		valid = true;
			C1Packet.InitPayload(out payload, 0x4F, 3);

			try
			{
				C1Packet.SPayload	assetpayload;

				base.GetPayloadData(out assetpayload);

				uint	index = 0;
				uint	length = ((uint)(assetpayload.Header.PayloadLength));

				payload.Payload = new byte[length];

				C1Packet.PayloadToByteArray(assetpayload).CopyTo(payload.Payload, index);
				index += assetpayload.Header.PayloadLength;

				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Accepts only type 0x4F, then passes the inner payload and both flags through to CConfig
		/// unchanged.
		/// </summary>
		public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool		valid = true;

			if (payload.Header.PayloadType == 0x4F)
			{
				try
				{
					uint	index = 0;

					C1Packet.SPayload	assetpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					base.SetPayloadData(assetpayload, isCopy, sendNotifications);
				}
				catch
				{
					valid = false;
				}
			}
			else
				valid = false;

			return valid;
		}

		/// <summary>
		/// With addNode true it builds the extended path here; with addNode false it reuses the
		/// current path as it is.
		/// </summary>
		public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if (addNode)
			{
				CIDNode	newnode = new CIDNode();
				newnode.ObjectID = ID;
				newnode.Type = 69;
				CIDNode[]	newnodes = new CIDNode[nodes.Length + 1];
				C1Packet.SPayload	locationidpayload;

				for (int i = 0; i < nodes.Length; i++)
				{
					newnodes[i] = nodes[i];
				}
				newnodes[newnodes.Length - 1] = newnode;

				LocationID.VersionNumber = 0x1;
				LocationID.Count = ((byte)(newnodes.Length));
				LocationID.IDNode = newnodes;
				LocationID.GetPayloadData(out locationidpayload);
				LocationID.TotalSize = ((uint)(locationidpayload.Header.PayloadLength));
			}

			// Passes the already-extended nodes with addNode false so the base sees the final path
			// without adding its own node.
			base.SetLocationNodes(LocationID.IDNode, false);
		}

		/// <summary>
		/// Uses the same prefix match as CAECRef.GetLocalObject; an exact match returns this
		/// object.
		/// </summary>
		public override object GetLocalObject(CLocationID locationid)
		{
			object	obj = null;
			CLocationID	tlocationid = LocationID;

			if (tlocationid.Count <= locationid.Count)
			{
				bool	success = true;

				for (ushort i = 0; i < tlocationid.Count; i++)
				{
					if (!tlocationid.IDNode[i].Equals(locationid.IDNode[i]))
					{
						success = false;
						break;
					}
				}

				if (success)
				{
					if (locationid.Count > tlocationid.Count)
					{
						obj = GetLocalObjectFromChild(locationid);
					}
					else
					{
						obj = this;
					}
				}
			}

			return obj;
		}

		/// <summary>
		/// On an exact match it copies values in, but only from another CAudioConfiguration.
		/// </summary>
		public override bool SetLocalObject(CLocationID locationid, object obj)
		{
			bool	success = false;
			CLocationID	tlocationid = LocationID;

			if (tlocationid.Count <= locationid.Count)
			{
				bool	matches = true;

				for (ushort i = 0; i < tlocationid.Count; i++)
				{
					if (!tlocationid.IDNode[i].Equals(locationid.IDNode[i]))
					{
						matches = false;
						break;
					}
				}

				if (matches)
				{
					if (locationid.Count > tlocationid.Count)
					{
						success = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CAudioConfiguration)
					{
						SetValues((CAudioConfiguration)obj);
						success = true;
					}
				}
			}

			return success;
		}

		/// <summary>
		/// Checks the path and type here; the base's GetValue then resolves the path again and
		/// reads the property.
		/// </summary>
		public override object GetValue(CLocationID locationid, uint propertyid)
		{
			object	value = null;
			object	obj = GetLocalObject(locationid);

			if (obj != null && obj is CAudioConfiguration)
			{
				value = base.GetValue(locationid, propertyid);
			}

			return value;
		}

		/// <summary>
		/// Success is whatever the base's SetValue reports, and is false when the path does not
		/// resolve here.
		/// </summary>
		public override bool SetValue(CLocationID locationid, uint propertyid, object value)
		{
			bool	success = false;
			object	obj = GetLocalObject(locationid);

			if (obj != null && obj is CAudioConfiguration)
			{
				success = base.SetValue(locationid, propertyid, value);
			}

			return success;
		}

		/// <summary>
		/// Both hooks just forward to CConfig's child lookup and child store.
		/// </summary>
		protected object GetLocalObjectFromChild(CLocationID locationid)
		{
			return base.GetLocalObjectFromChild(locationid);
		}

		protected bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{
			return base.SetLocalObjectToChild(locationid, obj);
		}

	}
}
