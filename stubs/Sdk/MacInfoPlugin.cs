// Stand-in for the device-identity plugin: a desktop has no IMEI, IDFA or readable MAC.
namespace PlatformHelper
{
    public static class MacInfoPlugin
    {
        public static string GetDeviceImie()
        {
            return string.Empty;
        }

        public static string GetDeviceIdfa()
        {
            return string.Empty;
        }

        public static string GetDeviceMac()
        {
            return string.Empty;
        }
    }
}
