using System;
using System.Net.Sockets;
namespace QuabeVex.COBOL.Runtime.Platform.Common
{
    /// <summary>
    /// Enum DeviceType
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// The stream device
        /// </summary>
        streamDevice = 1,
        /// <summary>
        /// The console device
        /// </summary>
        consoleDevice = 2,
        /// <summary>
        /// The full access native device
        /// </summary>
        fullAccessNativeDevice = 3,
        /// <summary>
        /// The printer device
        /// </summary>
        printerDevice = 4
    }
    /// <summary>
    /// Interface IPlatformDevice
    /// </summary>
    interface IPlatformDevice
    {
        /// <summary>
        /// Determines whether [is serial port device handler].
        /// </summary>
        /// <param name="class4name">The class4name.</param>
        /// <returns><c>true</c> if [is serial port device handler] [the specified class4name]; otherwise, <c>false</c>.</returns>
        bool IsSerialPortDeviceHandler(System.Type class4name);
        /// <summary>
        /// Determines whether [is COM port] [the specified device name].
        /// </summary>
        /// <param name="deviceName">Name of the device.</param>
        /// <returns><c>true</c> if [is COM port] [the specified device name]; otherwise, <c>false</c>.</returns>
        bool IsComPort(string deviceName);
    }
}
