// Stand-in for Ingenico's RBA SDK (assembly RBA_SDK_CS), written from the sample program's calls.
// The settings structures and the callback types the program uses.

namespace RBA_SDK
{
    /// <summary>
    /// Called for each message the terminal sends on its own (not the answer a ProcessMessage waits for).
    /// </summary>
    public delegate void PinpadHandler(MESSAGE_ID msgID);

    /// <summary>
    /// Receives the SDK's trace, one line a call.
    /// </summary>
    public delegate void LogHandler(string line);

    /// <summary>
    /// Called when a battery report shows a level below the threshold.
    /// </summary>
    public delegate void BatteryLevelHandler(int level, BATTERY_STATE batteryState, BATTERY_LEVEL_STATE levelState);

    /// <summary>
    /// Called when the terminal closes the link.
    /// </summary>
    public delegate void RbaDisconnectedHandler();

    /// <summary>
    /// Serial line settings.
    /// </summary>
    public struct RS232_CONFIG
    {
        public string ComPort;
        public uint BaudRate;
        public uint DataBits;
        /// <summary>0 none, 1 odd, 2 even, 3 mark, 4 space.</summary>
        public uint Parity;
        public uint StopBits;
        /// <summary>0 none, 1 XON/XOFF, 2 RTS/CTS.</summary>
        public uint FlowControl;
    }

    /// <summary>
    /// TCP/IP settings: a terminal to connect to, or a socket the program accepted.
    /// </summary>
    public struct IP_CONFIG
    {
        public string IP;
        public string Port;
        /// <summary>Handle (file descriptor) of an accepted socket; 0 when the SDK connects itself.</summary>
        public int SocketDescriptor;
    }

    /// <summary>
    /// USB HID settings.
    /// </summary>
    public struct USBHID_CONFIG
    {
        /// <summary>1: take the first terminal found.</summary>
        public int autoDetect;
        public ushort product_id;
        public ushort vendor_id;
    }

    /// <summary>
    /// How to reach the terminal: interface_id 0 TCP/IP, 1 serial, 2 USB HID, 5 TLS over TCP/IP.
    /// </summary>
    public struct SETTINGS_COMMUNICATION
    {
        public uint interface_id;
        public RS232_CONFIG rs232_config;
        public IP_CONFIG ip_config;
        public USBHID_CONFIG usbhid_config;
    }

    /// <summary>
    /// Time-outs in milliseconds.
    /// </summary>
    public struct SETTINGS_COMM_TIMEOUTS
    {
        public uint ConnectTimeout;
        public uint ReceiveTimeout;
        public uint SendTimeout;
    }
}
