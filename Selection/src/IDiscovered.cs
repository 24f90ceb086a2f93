using Common;
using System.Net;
using System.Net.Sockets;

namespace Selection
{
    /// <summary>
    /// 定义了与发现设备相关的属性，用于保存连接信息
    /// </summary>
    public interface IDiscovered
    {
        /// <summary>
        /// 设备IP地址
        /// </summary>
        string IPAddress { get; }
        
        /// <summary>
        /// 是否可以连接设备
        /// </summary>
        bool CanConnect { get; }
        
        /// <summary>
        /// 发现设备信息
        /// </summary>
        DiscoveryDeviceInfo DiscoveryDeviceInfo { get; }
    }
}
