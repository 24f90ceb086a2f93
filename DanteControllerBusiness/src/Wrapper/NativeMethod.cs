using System;
using System.Runtime.InteropServices;

namespace DanteController.Business.Wrapper
{
    /// <summary>
    /// NativeMethod between C and C#
    /// </summary>
    partial class NativeMethod
    {
        /// <summary>
        /// Set log level of native dll
        /// </summary>
        /// <param name="level">Log Level</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DantedriverWrapper_SetLogLevel(int level);

        /// <summary>
        /// Set log folder of native dll
        /// </summary>
        /// <param name="logFolder"></param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DantedriverWrapper_SetLogFolder(string logFolder);

        /// <summary>
        /// To init the wrapper module
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll")]
        public static extern void DanteDriverWrapper_Init();

        /// <summary>
        /// To register callback to check connection state
        /// </summary>
        /// <param name="callback"></param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetConnectionStateChangedCallBack([MarshalAs(UnmanagedType.FunctionPtr)] ConnectionStateChangedCallback callback);

        /// <summary>
        /// To register callback to get device name and find time
        /// </summary>
        /// <param name="callback"></param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetDeviceFoundCallback([MarshalAs(UnmanagedType.FunctionPtr)] DeviceFoundCallback callback);

        /// <summary>
        /// To register callback to get the values of global property: number of device, current interface config
        /// </summary>
        /// <param name="callback"></param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetPropertyChangedCallback([MarshalAs(UnmanagedType.FunctionPtr)] PropertyChangedCallback callback);

        /// <summary>
        /// Start listener
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_StartListener();

        /// <summary>
        /// Stop listener
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_StopListener();

        /// <summary>
        /// Cluear the data which are created in SetDevice... function
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_ClearListDevices();

        /// <summary>
        /// Clear and set device name to NULL
        /// </summary>
        /// <param name="deviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_ClearDevice(string deviceName);

        /// <summary>
        /// Check browser is stopped
        /// </summary>
        /// <returns>The value of bool</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)] 
        public static extern bool DanteDriverWrapper_IsDanteBrowserStopped();

        /// <summary>
        /// The bool is marshalled as a single byte (I1) to match a one-byte native bool. Without
        /// this, the default four-byte BOOL marshalling could read stray bytes and report true by
        /// mistake. The device name is passed as an ANSI char*, because DllImport defaults to
        /// CharSet.Ansi. Names with characters outside the current code page may reach the native
        /// side altered.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool DanteDriverWrapper_ConnectDevice(string deviceName);

        /// <summary>
        /// Get default device name
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <returns>The device name</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DanteDriverWrapper_GetDeviceDefaultName(string pDeviceName);
        /// <summary>
        /// Get default device name
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <returns>The device name</returns>
        public static string DanteDriverWrapper_GetDeviceDefaultNameWrapper(string pDeviceName)
        {
            // PtrToStringAnsi copies the native characters into a new managed string, so the
            // native buffer stays owned by the native layer and is never freed here. A null
            // pointer from the native side gives a null string rather than an exception, so
            // callers must handle null.
            return Marshal.PtrToStringAnsi(DanteDriverWrapper_GetDeviceDefaultName(pDeviceName));
        }
        /// <summary>
        /// Get Rx channels of the device
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <returns>pointer to wrapper device object</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DanteDriverWrapper_GetRxChannelsOfDevice(string deviceName);

        /// <summary>
        /// Get Tx channels of the device
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <returns>pointer to wrapper device object</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DanteDriverWrapper_GetTxChannelsOfDevice(string deviceName);

        /// <summary>
        /// Takes a pointer that the native layer handed out, such as one from a callback or a
        /// Get... call, and returns its property type as a 32-bit code. Check this code before
        /// passing the same pointer to a typed accessor like DeviceClockPropertyWrapper_ or
        /// VersionPropertyWrapper_. Passing a pointer of the wrong type to those reads memory as
        /// the wrong layout.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint DanteDriverWrapper_GetDantePropertyType(IntPtr pWrapper);

        /// <summary>
        /// Remote device access and get TX flow address wrapper
        /// </summary>
        /// <param name="pDeviceName">device name</param>
        /// <returns>flow device info</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DanteDriverWrapper_GetDeviceTxFlows(string pDeviceName);

        /// <summary>
        /// To Remote device access and get Clocking wrapper
        /// </summary>
        /// <param name="pDeviceName"> Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_GetClocking(string pDeviceName);

        /// <summary>
        /// Remote device access and get Dante Interface statics info
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_GetInterfaceStaticsStatus(string pDeviceName);

        /// <summary>
        /// Remote device access and get version
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_GetVersion(string pDeviceName);

        /// <summary>
        /// Remote device access and device interface
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_GetInterface(string pDeviceName);

        /// <summary>
        /// Remote device access and get sample rate
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_GetSampleRate(string pDeviceName);

        /// <summary>
        /// Remote device access and get encoding
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_GetEncoding(string pDeviceName);

        /// <summary>
        /// Remote device access and get manuf version
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_GetManfVersion(string pDeviceName);

        /// <summary>
        /// Remote device access and get pullup
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_GetPullup(string pDeviceName);

        /// <summary>
        /// Remote device access and get device Lock Status
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_GetDeviceLockStatus(string pDeviceName);

        /// <summary>
        /// Returns a pointer that the RxFlowWrapper_ accessors read, not a managed object. Nothing
        /// here frees it, so do not hold it past a call that can clear device data, such as
        /// ClearDevice or ClearListDevices. A zero pointer must not be passed on to the accessors.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DanteDriverWrapper_GetDeviceRxFlows(string pDeviceName);

        /// <summary>
        /// Set devicename. Assume that ipAssist has setted
        /// </summary>
        /// <param name="pOldName">Current device name</param>
        /// <param name="pNewName">New device name </param>
        /// <returns>&gt;0 if Success, &lt;0 if Failure</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DanteDriverWrapper_RenameAndCloseDevice(string pOldName, string pNewName);

        /// <summary>
        /// To change channel name wrapper
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <param name="channel">channel id</param>
        /// <param name="pChannName"> channel name</param>
        /// <returns>0 if Success, &lt;0 if Failure</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DanteDriverWrapper_RxchannelSetName(string pDeviceName, uint channel, string pChannName);

        /// <summary>
        /// Remote device access and clear all device configuration
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetClearAllConfig(string pDeviceName);

        /// <summary>
        /// Remote device access and clear all device configuration except IP
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetClearConfigExceptIp(string pDeviceName);

        /// <summary>
        /// Remote access device and Identify device
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SendIndentifyDeviceMessage(string pDeviceName);

        /// <summary>
        /// Remote device access and soft reset the device
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SystemSoftReset(string pDeviceName);

        /// <summary>
        /// Remove tx label
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <param name="channel">Channel</param>
        /// <param name="pName">Label</param>
        /// <returns></returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DanteDriverWrapper_RemoveTxLabel(string pDeviceName, uint channel, string pName);

        /// <summary>
        /// Add Tx label
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <param name="channel">Channel</param>
        /// <param name="pName">Label</param>
        /// <returns></returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DanteDriverWrapper_AddTxLabel(string pDeviceName, uint channel, string pName);

        /// <summary>
        /// Returns void, so the managed side learns nothing here about whether the subscription
        /// took effect. Any result has to be observed through later channel reads or callbacks. All
        /// three strings are passed as ANSI char*.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_RxchannelSubscribe(string pDeviceName, uint channel, string pConnectedDeviceName, string pTransmitterName);

        /// <summary>
        /// The flow id is a 16-bit value and must fit in ushort. Ids come from
        /// MulticastFlowListWrapper_GetId, which also returns ushort. No result is returned, so a
        /// delete of an unknown id is silent on this side.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_DeleteTxflow(string pDeviceName, ushort flowId);

        /// <summary>
        /// The array is pinned and passed as a pointer to its first element. The native side learns
        /// its length only from numOfSlot. Keep numOfSlot at or below channels.Length, or the
        /// native code reads past the end of the managed array. A null array is passed as a null
        /// pointer.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_AddTxflow(string pDeviceName, ushort flowId, ushort numOfSlot, ushort[] channels);

        /// <summary>
        /// Set Sample rate
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <param name="rate">rate</param>
        /// <returns></returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DanteDriverWrapper_SetSampleRate(string pDeviceName, uint rate);

        /// <summary>
        /// Set Pull up
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <param name="value">value</param>
        /// <returns></returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DanteDriverWrapper_SetPullup(string pDeviceName, uint value);

        /// <summary>
        /// Set unicast delay
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <param name="isDisabled">Is disabled</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetClockingUnicastDelay(string pDeviceName, int isDisabled);

        /// <summary>
        /// Set device latency
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <param name="latency">Latency</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetDeviceLatency(string pDeviceName, uint latency);

        /// <summary>
        /// Set clock perfer master
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <param name="pref">preferred</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetClockPreferMaster(string pDeviceName, uint pref);

        /// <summary>
        /// Set Interface Switch Redundancy
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <param name="redundant">Redundant</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetInterfaceRedundancy(string pDeviceName, int redundant);

        /// <summary>
        /// Set Interface Address Dynamic
        /// </summary>
        /// <param name="deviceName">DeviceName</param>
        /// <param name="index">Index</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetInterfaceAddressDynamic(string deviceName, ushort index);

        /// <summary>
        /// Set interface Address static
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="index">Index</param>
        /// <param name="ipAddress">IP address</param>
        /// <param name="netmask">Netmask</param>
        /// <param name="dnsServer">DNS Server</param>
        /// <param name="gateway">Gateway</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetInterfaceAddressStatic(string deviceName, ushort index, string ipAddress, string netmask, string dnsServer, string gateway);

        /// <summary>
        /// Set ClockEnalbeSyncToExternal
        /// </summary>
        /// <param name="pDeviceName">Device name</param>
        /// <param name="param">Param</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_SetClockEnalbeSyncToExternal(string pDeviceName, ushort param);

        /// <summary>
        /// Returns a raw 32-bit unsigned latency. No error value is defined at this layer, so an
        /// unknown device name cannot be told apart from a real value here.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint DanteDriverWrapper_GetDeviceLatency(string pDeviceName);

        /// <summary>
        /// Same shape as GetDeviceLatency but for the default value. Both share the same unit, so
        /// the two results can be compared directly.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint DanteDriverWrapper_GetDeviceDefaultLatency(string pDeviceName);

        /// <summary>
        /// To clear errors
        /// </summary>
        /// <param name="pDeviceName"></param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_ClearErrors(string pDeviceName);

        /// <summary>
        /// Returns void. An instance id requested here is not handed back through this call, so any
        /// value has to arrive by another path, such as the registered property callback.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_GetDeviceInstanceId(string pDeviceName);

        /// <summary>
        /// To apply Dante Interface
        /// </summary>
        /// <param name="pPrimaryName">The name of primary interface</param>
        /// <param name="pSecondaryName">The name of secondary interface</param>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_ApplyDanteInterface(string pPrimaryName, string pSecondaryName);

        /// <summary>
        /// To get current dante interface information
        /// </summary>
        /// <returns>Current dante interface information</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DanteDriverWrapper_GetCurrentDanteInterface();

        /// <summary>
        /// To get current dante interface status
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DanteDriverWrapper_GetCurrentDanteInterfacesStatus();

        /// <summary>
        /// Device notification wrapper get name
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Get device name wrapper</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceNotificationWrapper_GetName(IntPtr pWrapper);
        /// <summary>
        /// Device notification wrapper get name
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Get device name wrapper</returns>
        public static string DeviceNotificationWrapper_GetNameWrapper(IntPtr pWrapper)
        {
            // The pointer must come from a device notification delivered by the native layer. The
            // returned text is copied, so it stays valid after the native object is released. A
            // null pointer from the native side gives null.
            return Marshal.PtrToStringAnsi(DeviceNotificationWrapper_GetName(pWrapper));
        }

        /// <summary>
        /// Takes no arguments and returns nothing. The interface list is then read through the
        /// NetworkInterfaceListProperty_ accessors, using a pointer supplied by the native layer.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DantedriverWrapper_GetNetworkInterfaces();

        /// <summary>
        /// To get number of channel in channel list
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Number of channels</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DanteChannelListWrapper_GetNumOfChannels(IntPtr pWrapper);

        /// <summary>
        /// To get channel ID in channel list
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <param name="index">index of channel index</param>
        /// <returns>Channel id</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DanteChannelListWrapper_GetChannelId(IntPtr pWrapper, int index);

        /// <summary>
        /// Index is zero-based within the list. Keep it below
        /// DanteChannelListWrapper_GetNumOfChannels for the same pointer, because no bounds check
        /// is done on the managed side.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DanteChannelListWrapper_GetChannelName(IntPtr pWrapper, int index);

        /// <summary>
        /// Copies the native channel name into a managed string. A null native result becomes a
        /// null string.
        /// </summary>
        public static string DanteChannelListWrapper_GetChannelNameWrapper(IntPtr pWrapper, int index)
        {
            // ANSI decoding uses the system code page, so non-ASCII names depend on the machine's
            // locale.
            return Marshal.PtrToStringAnsi(DanteChannelListWrapper_GetChannelName(pWrapper, index));
        }

        /// <summary>
        /// Same indexing rule as the other channel list accessors: 0 up to the channel count minus
        /// one.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DanteChannelListWrapper_GetSubscription(IntPtr pWrapper, int index);

        /// <summary>
        /// A channel with no subscription may come back as null or empty, depending on what the
        /// native side returns. Callers should accept both.
        /// </summary>
        public static string DanteChannelListWrapper_GetSubscriptionWrapper(IntPtr pWrapper, int index)
        {
            // The string is copied. The native list may be released afterwards without affecting
            // the result.
            return Marshal.PtrToStringAnsi(DanteChannelListWrapper_GetSubscription(pWrapper, index));
        }

        /// <summary>
        /// Index must be below the channel count for this list pointer.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DanteChannelListWrapper_GetStatus(IntPtr pWrapper, int index);

        /// <summary>
        /// The status is returned as native text, not a code. Any comparison has to be made against
        /// the exact strings the native layer produces.
        /// </summary>
        public static string DanteChannelListWrapper_GetStatusWrapper(IntPtr pWrapper, int index)
        {
            // A null pointer from the native side gives a null string.
            return Marshal.PtrToStringAnsi(DanteChannelListWrapper_GetStatus(pWrapper, index));
        }

        /// <summary>
        /// Index must be below the channel count for this list pointer.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DanteChannelListWrapper_GetLabel(IntPtr pWrapper, int index);

        /// <summary>
        /// Returns the label text for one channel. A null native result becomes null.
        /// </summary>
        public static string DanteChannelListWrapper_GetLabelWrapper(IntPtr pWrapper, int index)
        {
            // The string is copied on return, so the native buffer stays owned by the native
            // layer.
            return Marshal.PtrToStringAnsi(DanteChannelListWrapper_GetLabel(pWrapper, index));
        }

        /// <summary>
        /// The pointer must be a connection address object from the native layer.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ConnectionAddressWrapper_GetConnectionAddress(IntPtr pWrapper);

        /// <summary>
        /// Returns the address as text, or null when the native side returns a null pointer.
        /// </summary>
        public static string ConnectionAddressWrapper_GetConnectionAddressWrapper(IntPtr pWrapper)
        {
            // The value is copied into managed memory before returning.
            return Marshal.PtrToStringAnsi(ConnectionAddressWrapper_GetConnectionAddress(pWrapper));
        }

        /// <summary>
        /// MulticastFlowListWrapper get number of multicast flows
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Number of multicast flows</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MulticastFlowListWrapper_GetNumOfMulticastFlows(IntPtr pWrapper);
        /// <summary>
        /// MulticastFlowListWrapper wrapper get Max TX flow
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Max TX flow</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MulticastFlowListWrapper_GetMaxTxFlow(IntPtr pWrapper);
        /// <summary>
        /// MulticastFlowListWrapper wrapper get Max Tx flow slots
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Max Tx flow slots</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MulticastFlowListWrapper_GetMaxTxFlowsSlots(IntPtr pWrapper);
        /// <summary>
        /// MulticastFlowListWrapper wrapper get Id
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <param name="index">Get the index</param>
        /// <returns>Id</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort MulticastFlowListWrapper_GetId(IntPtr pWrapper, int index);

        /// <summary>
        /// Index must be below MulticastFlowListWrapper_GetNumOfMulticastFlows for the same
        /// pointer.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr MulticastFlowListWrapper_GetName(IntPtr pWrapper, int index);

        /// <summary>
        /// A null native result becomes null.
        /// </summary>
        public static string MulticastFlowListWrapper_GetNameWrapper(IntPtr pWrapper, int index)
        {
            return Marshal.PtrToStringAnsi(MulticastFlowListWrapper_GetName(pWrapper, index));
        }

        /// <summary>
        /// Index is bounded by the multicast flow count.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr MulticastFlowListWrapper_GetManual(IntPtr pWrapper, int index);

        /// <summary>
        /// This value is text, not bool, so it must be compared as a string.
        /// </summary>
        public static string MulticastFlowListWrapper_GetManualWrapper(IntPtr pWrapper, int index)
        {
            return Marshal.PtrToStringAnsi(MulticastFlowListWrapper_GetManual(pWrapper, index));
        }

        /// <summary>
        /// Index is bounded by the multicast flow count.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr MulticastFlowListWrapper_GetFormat(IntPtr pWrapper, int index);

        /// <summary>
        /// The format is returned as text exactly as the native side formats it.
        /// </summary>
        public static string MulticastFlowListWrapper_GetFormatWrapper(IntPtr pWrapper, int index)
        {
            return Marshal.PtrToStringAnsi(MulticastFlowListWrapper_GetFormat(pWrapper, index));
        }
        /// <summary>
        /// MulticastFlowListWrapper wrapper get Latency
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <param name="index">Index of latency</param>
        /// <returns>Latency</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MulticastFlowListWrapper_GetLatency(IntPtr pWrapper, int index);

        /// <summary>
        /// MulticastFlowListWrapper wrapper get Fpp
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <param name="index">Index of Fpp</param>
        /// <returns>Fpp</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MulticastFlowListWrapper_GetFpp(IntPtr pWrapper, int index);

        /// <summary>
        /// Index is bounded by the multicast flow count.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr MulticastFlowListWrapper_GetAddress(IntPtr pWrapper, int index);

        /// <summary>
        /// The address is copied as ANSI text. A null native result becomes null.
        /// </summary>
        public static string MulticastFlowListWrapper_GetAddressWrapper(IntPtr pWrapper, int index)
        {
            return Marshal.PtrToStringAnsi(MulticastFlowListWrapper_GetAddress(pWrapper, index));
        }

        /// <summary>
        /// Index is bounded by the multicast flow count.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr MulticastFlowListWrapper_GetDestination(IntPtr pWrapper, int index);

        /// <summary>
        /// The public name spells it "Destimation" while the native entry point is GetDestination.
        /// Callers must use this exact spelling.
        /// </summary>
        public static string MulticastFlowListWrapper_GetDestimationWrapper(IntPtr pWrapper, int index)
        {
            // The value is copied into managed memory before returning.
            return Marshal.PtrToStringAnsi(MulticastFlowListWrapper_GetDestination(pWrapper, index));
        }

        /// <summary>
        /// MulticastFlowListWrapper wrapper get Transport 
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <param name="index">Index of transport</param>
        /// <returns>Transport</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr MulticastFlowListWrapper_GetTransport(IntPtr pWrapper, int index);

        /// <summary>
        /// The transport is returned as text. A null native result becomes null.
        /// </summary>
        public static string MulticastFlowListWrapper_GetTransportWrapper(IntPtr pWrapper, int index)
        {
            // The value is copied into managed memory before returning.
            return Marshal.PtrToStringAnsi(MulticastFlowListWrapper_GetTransport(pWrapper, index));
        }

        /// <summary>
        /// All channels of the flow come back as a single string, not an array. Any splitting
        /// depends on the native formatting.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr MulticastFlowListWrapper_GetChannels(IntPtr pWrapper, int index);

        /// <summary>
        /// Index is bounded by the multicast flow count.
        /// </summary>
        public static string MulticastFlowListWrapper_GetChannelsWrapper(IntPtr pWrapper, int index)
        {
            // The value is copied into managed memory before returning.
            return Marshal.PtrToStringAnsi(MulticastFlowListWrapper_GetChannels(pWrapper, index));
        }
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Primary TX Bandwidth
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Primary TX Bandwidth</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetPrimaryTXBandwidth(IntPtr pWrapper);
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Primary RX Bandwidth
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Primary RX Bandwidth</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetPrimaryRXBandwidth(IntPtr pWrapper);
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Primary TX Errors
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Primary TX Errors</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetPrimaryTXErrors(IntPtr pWrapper);
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Primary RX Errors
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Primary RX Errors</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetPrimaryRXErrors(IntPtr pWrapper);
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Primary Linkspeed
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Primary Linkspeed</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetPrimaryLinkspeed(IntPtr pWrapper);
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Primary Is Up
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Primary Is Up</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetPrimaryIsUp(IntPtr pWrapper);
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Secondary TX Bandwidth
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Secondary TX Bandwidth</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetSecondaryTXBandwidth(IntPtr pWrapper);
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Secondary RX Bandwidth
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Secondary RX Bandwidth</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetSecondaryRXBandwidth(IntPtr pWrapper);
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Secondary TX Errors
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Secondary TX Errors</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetSecondaryTXErrors(IntPtr pWrapper);
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Secondary RX Errors
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Secondary RX Errors</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetSecondaryRXErrors(IntPtr pWrapper);
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Secondary Linkspeed
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Secondary Linkspeed</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetSecondaryLinkspeed(IntPtr pWrapper);
        /// <summary>
        /// InterfaceStaticStatusPropertyWrapper wrapper get Secondary Is Up
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Secondary Is Up</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint InterfaceStaticStatusPropertyWrapper_GetSecondaryIsUp(IntPtr pWrapper);

        /// <summary>
        /// NetworkInterfaceListProperty wrapper get number of interface
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>The number of interface</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int NetworkInterfaceListProperty_GetNumberOfInterface(IntPtr pWrapper);

        /// <summary>
        /// Index must be below NetworkInterfaceListProperty_GetNumberOfInterface for the same
        /// pointer.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr NetworkInterfaceListProperty_GetName(IntPtr pWrapper, int index);

        /// <summary>
        /// These names are what get passed back to DanteDriverWrapper_ApplyDanteInterface.
        /// </summary>
        public static string NetworkInterfaceListProperty_GetNameWrapper(IntPtr pWrapper, int index)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(NetworkInterfaceListProperty_GetName(pWrapper, index));
        }

        /// <summary>
        /// Index is bounded by the interface count.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr NetworkInterfaceListProperty_GetMacAddress(IntPtr pWrapper, int index);

        /// <summary>
        /// The MAC address is returned as text in whatever format the native side uses.
        /// </summary>
        public static string NetworkInterfaceListProperty_GetMacAddressWrapper(IntPtr pWrapper, int index)
        {
            // The value is copied into managed memory before returning.
            return Marshal.PtrToStringAnsi(NetworkInterfaceListProperty_GetMacAddress(pWrapper, index));
        }
        /// <summary>
        /// RxFlowWrapper wrapper get max rx flows
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Max rx flow</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort RxFlowWrapper_GetMaxRxFlows(IntPtr pWrapper);
        /// <summary>
        /// RxFlowWrapper wrapper get num rx flow
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Num rx flow</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort RxFlowWrapper_GetNumRxFlows(IntPtr pWrapper);

        /// <summary>
        /// VersionPropertyWrapper wrapper get software version
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Software version</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr VersionPropertyWrapper_GetSoftwareVersion(IntPtr pWrapper);
        /// <summary>
        /// VersionPropertyWrapper wrapper get software version
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Software version</returns>
        public static string VersionPropertyWrapper_GetSoftwareVersionWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null. The string is copied.
            return Marshal.PtrToStringAnsi(VersionPropertyWrapper_GetSoftwareVersion(pWrapper));
        }
        /// <summary>
        /// VersionPropertyWrapper wrapper get firmware version
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Firmware version</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr VersionPropertyWrapper_GetFirmwareVersion(IntPtr pWrapper);
        /// <summary>
        /// VersionPropertyWrapper wrapper get Firmware version
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Firmware version</returns>
        public static string VersionPropertyWrapper_GetFirmwareVersionWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null. The string is copied.
            return Marshal.PtrToStringAnsi(VersionPropertyWrapper_GetFirmwareVersion(pWrapper));
        }
        /// <summary>
        /// VersionPropertyWrapper wrapper get model id
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Model id</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr VersionPropertyWrapper_GetModelId(IntPtr pWrapper);
        /// <summary>
        /// VersionPropertyWrapper wrapper get model id
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Model id</returns>
        public static string VersionPropertyWrapper_GetModelIdWrapper(IntPtr pWrapper)
        {
            // The model id is text here, not a number.
            return Marshal.PtrToStringAnsi(VersionPropertyWrapper_GetModelId(pWrapper));
        }
        /// <summary>
        /// VersionPropertyWrapper wrapper get model name
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Model name</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr VersionPropertyWrapper_GetModelName(IntPtr pWrapper);
        /// <summary>
        /// VersionPropertyWrapper wrapper get model name
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>Model name</returns>
        public static string VersionPropertyWrapper_GetModelNameWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(VersionPropertyWrapper_GetModelName(pWrapper));
        }
        /// <summary>
        /// VersionPropertyWrapper wrapper get device capabilities
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>device capabilities</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr VersionPropertyWrapper_GetDeviceCapabilities(IntPtr pWrapper);
        /// <summary>
        /// VersionPropertyWrapper wrapper get device capabilities
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>device capabilities</returns>
        public static string VersionPropertyWrapper_GetDeviceCapabilitiesWrapper(IntPtr pWrapper)
        {
            // Capabilities are returned as a single string, not as flags.
            return Marshal.PtrToStringAnsi(VersionPropertyWrapper_GetDeviceCapabilities(pWrapper));
        }
        /// <summary>
        /// MeteringPropertyWrapper wrapper get RX size
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>RX size</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MeteringPropertyWrapper_GetRxSize(IntPtr pWrapper);
        /// <summary>
        /// MeteringPropertyWrapper wrapper get RX item
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>RX item</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MeteringPropertyWrapper_GetRxItem(IntPtr pWrapper, int index);
        /// <summary>
        /// MeteringPropertyWrapper wrapper get TX size
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>TX size</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MeteringPropertyWrapper_GetTxSize(IntPtr pWrapper);

        /// <summary>
        /// MeteringPropertyWrapper wrapper get TX item
        /// </summary>
        /// <param name="pWrapper">Pointer wrapper</param>
        /// <returns>TX item</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint MeteringPropertyWrapper_GetTxItem(IntPtr pWrapper, int index);
        /// <summary>
        /// DeviceInterfacePropertyWrapper wrapper get Interface mode
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>The interface mode</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeviceInterfacePropertyWrapper_GetInterfaceMode(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfacePropertyWrapper wrapper get Switch Redundancy On
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Switch Redundancy On</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool DeviceInterfacePropertyWrapper_IsSwitchRedundancyOn(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfacePropertyWrapper wrapper get SwitchRedundancyReboot On
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Switch Redundancy Reboot On</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool DeviceInterfacePropertyWrapper_IsSwitchRedundancyRebootOn(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfacePropertyWrapper wrapper get interface
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>deivice interface</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DeviceInterfacePropertyWrapper_GetDeviceInterfaces(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfacePropertyWrapper wrapper get the size of devide interfaces
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>The size of devide interface</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeviceInterfacePropertyWrapper_GetSizeOfDeviceInterfaces(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfacePropertyWrapper wrapper get device interface at index
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <param name="index"></param>
        /// <returns>device interface at index</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DeviceInterfacePropertyWrapper_GetDeviceInterfaceAtIndex(IntPtr pWrapper, int index);
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get flags
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>flags</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeviceInterfaceNWrapper_GetFlags(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Link Speed
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Link Speed</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeviceInterfaceNWrapper_GetLinkSpeed(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Mac Address Wrapper
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Mac Address</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceInterfaceNWrapper_GetMacAddress(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Mac Address Wrapper
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Mac Address</returns>
        public static string DeviceInterfaceNWrapper_GetMacAddressWrapper(IntPtr pWrapper)
        {
            // The pointer must come from DeviceInterfacePropertyWrapper_GetDeviceInterfaceAtIndex.
            return Marshal.PtrToStringAnsi(DeviceInterfaceNWrapper_GetMacAddress(pWrapper));
        }
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get IP Address
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>IP Address</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceInterfaceNWrapper_GetIPAddress(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get IP Address
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>IP Address</returns>
        public static string DeviceInterfaceNWrapper_GetIPAddressWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceInterfaceNWrapper_GetIPAddress(pWrapper));
        }
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Net mask
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Net mask</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceInterfaceNWrapper_GetNetmask(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Net mask
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Net mask</returns>
        public static string DeviceInterfaceNWrapper_GetNetmaskWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceInterfaceNWrapper_GetNetmask(pWrapper));
        }
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get DNS
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>DNS</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceInterfaceNWrapper_GetDNS(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get DNS
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>DNS</returns>
        public static string DeviceInterfaceNWrapper_GetDNSWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceInterfaceNWrapper_GetDNS(pWrapper));
        }
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Gateway
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Gateway</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceInterfaceNWrapper_GetGateway(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Gateway
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Gateway</returns>
        public static string DeviceInterfaceNWrapper_GetGatewayWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceInterfaceNWrapper_GetGateway(pWrapper));
        }
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Domain name
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Domain Name</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceInterfaceNWrapper_GetDomainName(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Domain name
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Domain Name</returns>
        public static string DeviceInterfaceNWrapper_GetDomainNameWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceInterfaceNWrapper_GetDomainName(pWrapper));
        }
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Interface Status
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Interface Status</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceInterfaceNWrapper_GetInterfaceStatus(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Interface Status
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Interface Status</returns>
        public static string DeviceInterfaceNWrapper_GetInterfaceStatusWrapper(IntPtr pWrapper)
        {
            // The status is returned as text.
            return Marshal.PtrToStringAnsi(DeviceInterfaceNWrapper_GetInterfaceStatus(pWrapper));
        }
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Reboot Config
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Reboot Config</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool DeviceInterfaceNWrapper_GetRebootConfig(IntPtr pWrapper);
        /// <summary>
        /// DeviceInterfaceNWrapper wrapper get Reboot Config Interface
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Interface mode</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DeviceInterfaceNWrapper_GetRebootConfigInterface(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Clock Capabilities
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Clock Capabilities</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort DeviceClockPropertyWrapper_GetClockCapabilities(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Clock Source
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Clock source</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceClockPropertyWrapper_GetClockSource(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Clock Source
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Clock source</returns>
        public static string DeviceClockPropertyWrapper_GetClockSourceWrapper(IntPtr pWrapper)
        {
            // The pointer must be a clock property object. A null result becomes null.
            return Marshal.PtrToStringAnsi(DeviceClockPropertyWrapper_GetClockSource(pWrapper));
        }
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Clock State
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Clock state</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceClockPropertyWrapper_GetClockState(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Clock State
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Clock state</returns>
        public static string DeviceClockPropertyWrapper_GetClockStateWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceClockPropertyWrapper_GetClockState(pWrapper));
        }
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Servo State
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Servo State</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceClockPropertyWrapper_GetServoState(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Servo State
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Servo State</returns>
        public static string DeviceClockPropertyWrapper_GetServoStateWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceClockPropertyWrapper_GetServoState(pWrapper));
        }
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Clock Stratum
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Clock Stratum</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeviceClockPropertyWrapper_GetClockStratum(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Clock Preferred
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Clock Preferred</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool DeviceClockPropertyWrapper_GetClockPreferred(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Unicast Delay Requests
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Unicast Delay Requests</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool DeviceClockPropertyWrapper_GetUnicastDelayRequests(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Multicast Ports Enabled
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Multicast Ports Enabled</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool DeviceClockPropertyWrapper_GetMulticastPortsEnabled(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Slave Only Enabled
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Slave Only Enabled</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool DeviceClockPropertyWrapper_GetSlaveOnlyEnabled(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Drift
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Drift</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeviceClockPropertyWrapper_GetDrift(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Max Drift
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Max Drift</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeviceClockPropertyWrapper_GetMaxDrift(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Mute Flags
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Mute Flags</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern short DeviceClockPropertyWrapper_GetMuteFlags(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Subdomain
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Subdomain</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceClockPropertyWrapper_GetSubdomain(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Subdomain
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Subdomain</returns>
        public static string DeviceClockPropertyWrapper_GetSubdomainWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceClockPropertyWrapper_GetSubdomain(pWrapper));
        }
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get WordClock status
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>WordClock status</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceClockPropertyWrapper_GetWordClockStatus(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get WordClock status
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>WordClock status</returns>
        public static string DeviceClockPropertyWrapper_GetWordClockStatusWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceClockPropertyWrapper_GetWordClockStatus(pWrapper));
        }
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get UUID
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>UUID</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceClockPropertyWrapper_GetUuid(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get UUID
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>UUID</returns>
        public static string DeviceClockPropertyWrapper_GetUuidWrapper(IntPtr pWrapper)
        {
            // The UUID is returned as text.
            return Marshal.PtrToStringAnsi(DeviceClockPropertyWrapper_GetUuid(pWrapper));
        }
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Master UUID
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Master UUID</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceClockPropertyWrapper_GetMasterUuid(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get Master UUID
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Master UUID</returns>
        public static string DeviceClockPropertyWrapper_GetMasterUuidWrapper(IntPtr pWrapper)
        {
            // Compare this value with GetUuidWrapper to tell whether this device is its own
            // master.
            return Marshal.PtrToStringAnsi(DeviceClockPropertyWrapper_GetMasterUuid(pWrapper));
        }
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get GrandMaster UUID
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>GrandMaster UUID</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceClockPropertyWrapper_GetGrandMasterUuid(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get GrandMaster UUID
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>GrandMaster UUID</returns>
        public static string DeviceClockPropertyWrapper_GetGrandMasterUuidWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceClockPropertyWrapper_GetGrandMasterUuid(pWrapper));
        }
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get list Port
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>list Port</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DeviceClockPropertyWrapper_GetListPort(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get list Port size
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>list Port size</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeviceClockPropertyWrapper_GetListPortSize(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPropertyWrapper wrapper get list port item
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>list port item</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DeviceClockPropertyWrapper_GetListPortItem(IntPtr pWrapper, int index);
        /// <summary>
        /// DeviceClockPortWrapper wrapper get Port Index
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Port Index</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort DeviceClockPortWrapper_GetPortIndex(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPortWrapper wrapper get Port Status
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Port Status</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceClockPortWrapper_GetPortStatus(IntPtr pWrapper);
        /// <summary>
        /// DeviceClockPortWrapper wrapper get Port Status
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Port Status</returns>
        public static string DeviceClockPortWrapper_GetPortStatusWrapper(IntPtr pWrapper)
        {
            // The pointer must come from DeviceClockPropertyWrapper_GetListPortItem.
            return Marshal.PtrToStringAnsi(DeviceClockPortWrapper_GetPortStatus(pWrapper));
        }
        /// <summary>
        /// DeviceSampleRatePropertyWrapper wrapper get current value
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>current value</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong DeviceSampleRatePropertyWrapper_GetCurrentValue(IntPtr pWrapper);
        /// <summary>
        /// DeviceSampleRatePropertyWrapper wrapper get Value On Reboot
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Value On Reboot</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong DeviceSampleRatePropertyWrapper_GetValueOnReboot(IntPtr pWrapper);
        /// <summary>
        /// DeviceSampleRatePropertyWrapper wrapper get available list
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>available list</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DeviceSampleRatePropertyWrapper_GetAvailableList(IntPtr pWrapper);
        /// <summary>
        /// DeviceSampleRatePropertyWrapper wrapper get available list size
        /// </summary>
        /// <param name="pList"></param>
        /// <returns>available list size</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeviceSampleRatePropertyWrapper_GetAvailableListSize(IntPtr pList);
        /// <summary>
        /// DeviceSampleRatePropertyWrapper wrapper get available list value
        /// </summary>
        /// <param name="pList"></param>
        /// <returns>available list value</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeviceSampleRatePropertyWrapper_GetAvailableListValue(IntPtr pList, int index);
        /// <summary>
        /// DeviceEncodingPropertyWrapper wrapper get current value
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>current value</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong DeviceEncodingPropertyWrapper_GetCurrentValue(IntPtr pWrapper);
        /// <summary>
        /// DeviceEncodingPropertyWrapper wrapper get Value On Reboot
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Value On Reboot</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong DeviceEncodingPropertyWrapper_GetValueOnReboot(IntPtr pWrapper);
        /// <summary>
        /// DeviceEncodingPropertyWrapper wrapper get available list
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>available list</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DeviceEncodingPropertyWrapper_GetAvailableList(IntPtr pWrapper);
        /// <summary>
        /// DeviceEncodingPropertyWrapper wrapper get available list size
        /// </summary>
        /// <param name="pList"></param>
        /// <returns>available list size</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int DeviceEncodingPropertyWrapper_GetAvailableListSize(IntPtr pList);
        /// <summary>
        /// DeviceEncodingPropertyWrapper wrapper get available list value
        /// </summary>
        /// <param name="pList"></param>
        /// <returns>available list value</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong DeviceEncodingPropertyWrapper_GetAvailableListValue(IntPtr pList, int index);
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Manufacturer Id
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Manufacturer Id</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceManfVersionPropertyWrapper_GetManufacturerId(IntPtr pWrapper);
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Manufacturer Id
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Manufacturer Id</returns>
        public static string DeviceManfVersionPropertyWrapper_GetManufacturerIdWrapper(IntPtr pWrapper)
        {
            // The manufacturer id is returned as text.
            return Marshal.PtrToStringAnsi(DeviceManfVersionPropertyWrapper_GetManufacturerId(pWrapper));
        }
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Manufacturer Name
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Manufacturer Name</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceManfVersionPropertyWrapper_GetManufacturerName(IntPtr pWrapper);
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Manufacturer Name
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Manufacturer Name</returns>
        public static string DeviceManfVersionPropertyWrapper_GetManufacturerNameWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceManfVersionPropertyWrapper_GetManufacturerName(pWrapper));
        }
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Model Id
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Model Id</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceManfVersionPropertyWrapper_GetModelId(IntPtr pWrapper);
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Model Id
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Model Id</returns>
        public static string DeviceManfVersionPropertyWrapper_GetModelIdWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceManfVersionPropertyWrapper_GetModelId(pWrapper));
        }
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Model Name
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Model Name</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceManfVersionPropertyWrapper_GetModelName(IntPtr pWrapper);
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Model Name
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Model Name</returns>
        public static string DeviceManfVersionPropertyWrapper_GetModelNameWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceManfVersionPropertyWrapper_GetModelName(pWrapper));
        }
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Model Version
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Model Version</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceManfVersionPropertyWrapper_GetModelVersion(IntPtr pWrapper);
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Model Version
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Model Version</returns>
        public static string DeviceManfVersionPropertyWrapper_GetModelVersionWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceManfVersionPropertyWrapper_GetModelVersion(pWrapper));
        }
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Software Version
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Software Version</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceManfVersionPropertyWrapper_GetSoftwareVersion(IntPtr pWrapper);
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Software Version
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Software Version</returns>
        public static string DeviceManfVersionPropertyWrapper_GetSoftwareVersionWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceManfVersionPropertyWrapper_GetSoftwareVersion(pWrapper));
        }
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Firmware Version
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Firmware Version</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr DeviceManfVersionPropertyWrapper_GetFirmwareVersion(IntPtr pWrapper);
        /// <summary>
        /// DeviceManfVersionPropertyWrapper wrapper get Firmware Version
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>Firmware Version</returns>
        public static string DeviceManfVersionPropertyWrapper_GetFirmwareVersionWrapper(IntPtr pWrapper)
        {
            // A null native result becomes null.
            return Marshal.PtrToStringAnsi(DeviceManfVersionPropertyWrapper_GetFirmwareVersion(pWrapper));
        }
        /// <summary>
        /// PullupPropertyWrapper wrapper get pullup value
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>pullup value</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PullupPropertyWrapper_GetPullupValue(IntPtr pWrapper);
        /// <summary>
        /// PullupPropertyWrapper wrapper get pullup availables
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>pullup availables</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr PullupPropertyWrapper_GetPullupAvailables(IntPtr pWrapper);
        /// <summary>
        /// PullupPropertyWrapper wrapper get pullup availables size
        /// </summary>
        /// <param name="pList"></param>
        /// <returns>pullup availables size</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PullupPropertyWrapper_GetPullupAvailablesSize(IntPtr pList);
        /// <summary>
        /// PullupPropertyWrapper wrapper get pullup availables value
        /// </summary>
        /// <param name="pList"></param>
        /// <returns>pullup availables value</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PullupPropertyWrapper_GetPullupAvailablesValue(IntPtr pList, int index);
        /// <summary>
        /// LockStatusPropertyWrapper wrapper get lock status
        /// </summary>
        /// <param name="pWrapper"></param>
        /// <returns>lock status</returns>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LockStatusPropertyWrapper_GetLockStatus(IntPtr pWrapper);

        /// <summary>
        /// Reads the current latency from a native property object as a 32-bit unsigned value. The
        /// pointer must come from the native layer. Its unit is not stated here, so compare it only
        /// with values from the other latency calls.
        /// </summary>
        [DllImport("DanteDriverWrapperNative.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint DeviceCurrentLatencyPropertyWrapper_GetCurrentLatency(IntPtr pWrapper);
    }
}
