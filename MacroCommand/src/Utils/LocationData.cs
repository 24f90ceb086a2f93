using System;
using System.Linq;
using System.Text;
using static Common.Utahsystem;

namespace MacroCommandCompiler.Utils
{
	/// <summary>
	/// contains the information necessary to be able to use a Location ID.
    /// 
    /// The Location ID is useful to be able to 'locate' a physical or logical object such
    /// that the object can be activated. The object can be addressed through room model
    /// to simulate the effect, or through WelsaTro to activate the hardware if there
    /// is one.
	/// </summary>
	public class LocationData
	{
		/// <summary>
		/// All arguments are stored as given with no checks; the defaults leave the routable type
		/// at Int32.MaxValue and the instance and its type null.
		/// </summary>
		public LocationData(
			string locidStr, 
            WelsaTro.CLocationID locId,
			GroupData grpData,
			RoutableType rt = (RoutableType)Int32.MaxValue,
			object instance = null,
			Type it = null)
		{
			LocationIdString = locidStr;
			LocationId = locId;
			GroupData = grpData;
			LocationInstance = instance;
			RoutableType = rt;
			InstanceType = it;
		}
		/// <summary>
		///  location ID in it's string form
		/// </summary>
		public string LocationIdString { get; protected set; }
		/// <summary>
		///  location ID in it's marshaled form
		/// </summary>
		public WelsaTro.CLocationID LocationId { get; protected set; }
		/// <summary>
		/// additional information, if available
		/// </summary>
		public GroupData GroupData { get; protected set; }
		/// <summary>
		/// instance of 'physical' device / 'something' that location id points to
		/// </summary>
		public object LocationInstance { get; protected set; }
		/// <summary>
		/// Type of location instance
		/// </summary>
		public Type InstanceType { get; protected set; }
		/// <summary>
		/// Type of object location ID points to
		/// </summary>
		public RoutableType RoutableType { get; protected set; }
        /// <summary>
        /// check if the location id has been initialized
        /// </summary>
        public bool HasLocation
        {
            // A location counts as set only when both forms are present: a non-blank string and a
            // non-null marshaled id.
            get { return !(String.IsNullOrWhiteSpace(LocationIdString) || (LocationId == null)); }
        }

        public string GetLocationRoot()
        {
            return GetLocationRoot(LocationIdString);
        }

        /// <summary>
        /// Returns the text before the first dot, e.g. "Room1.Enc2.Gain" gives "Room1"; a string
        /// with no dot is returned whole, and a null or blank string gives an empty string.
        /// </summary>
        public static string GetLocationRoot(string locStr)
        {
            if (String.IsNullOrWhiteSpace(locStr))
            {
                return String.Empty;
            }

            return locStr.Split('.').First();
        }

        public override string ToString()
        {
            // Never returns null, so callers can print or concatenate the result directly.
            return (LocationIdString == null ? "" : LocationIdString);
        }
    }

    /// <summary>
    /// used when no location data information is available, or ignored.
    /// </summary>
    public class NullLocationData : LocationData
    {
        /// <summary>
        /// returns an instance of NullLocationData
        /// </summary>
        public static NullLocationData GetInstance()
        {
            // The check and the creation both sit inside the lock so that concurrent first callers
            // cannot build two instances.
            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = new NullLocationData();
                }
            }
            return _instance;
        }

        public override string ToString()
        {
            return "NullLocationData";
        }
        private static readonly object _lock = new object();

        private static NullLocationData _instance = null;
        /// <summary>
        /// ctor. 
        /// </summary>
        private NullLocationData() : 
            base(string.Empty, null, NullGroupData.GetInstance(), (RoutableType)Int32.MaxValue, null, null)
        {
        }
    }

    /// <summary>
	/// contains additional information that may be available about a location id. 
	/// no specific use right now, extends the basic info from Location IDs.
	/// </summary>
	public class GroupData
	{
		/// <summary>
		/// Zero id, Int32.MaxValue type and an empty name are the same values HasData treats as "no
		/// data".
		/// </summary>
		public GroupData()
		{
			GroupId = 0;
			GroupType = (RoutableType)Int32.MaxValue;
			GroupName = String.Empty;
		}

		public GroupData(uint id, RoutableType grpType, string grpName)
		{
			GroupId = id;
			GroupType = grpType;
			GroupName = grpName;
		}
		/// <summary>
		/// the group id of the current object
		/// </summary>
		public uint GroupId { get; protected set; }
		/// <summary>
		/// the types of the 'child' group objects
		/// </summary>
		public RoutableType GroupType { get; protected set; }
		/// <summary>
		/// a friendly name identifying What the parent group object is, 
		/// e.g. "Encoder Pool"
		/// </summary>
		public string GroupName { get; protected set; }
		/// <summary>
		/// check if there is any valid data for this instance
		/// </summary>
		public bool HasData
		{
			get
			{
				// All three fields must differ from the defaults set by the parameterless
				// constructor; a single default value is enough to report no data.
				return ((0 != GroupId) && (Int32.MaxValue != (int)GroupType) && (!String.IsNullOrWhiteSpace(GroupName)));
			}
		}
		/// <summary>
		/// print out signature
		/// </summary>
		public override string ToString()
		{
			return String.Format("{0}:{1}", GroupName, GroupId);
		}
	}

	/// <summary>
	/// Shared empty group data; it is built through the parameterless base constructor, so HasData
	/// is always false.
	/// </summary>
	public class NullGroupData : GroupData
	{
		public static NullGroupData GetInstance()
		{
			lock (_lock)
			{
				// The null check runs under the lock for the same reason as in NullLocationData.
				if (null == _instance)
				{
					_instance = new NullGroupData();
				}
			}
			return _instance;
		}

        public override string ToString()
        {
            return "NullGroupData:0";
        }

		private static readonly object _lock = new object();
		private static NullGroupData _instance;
		private NullGroupData() : base() { }
	}
}
