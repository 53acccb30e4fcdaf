/*
 * Wraps each licence service call in its own short-lived LicenceClient: the client is started
 * against the address, one request is made and the client is disposed. Exceptions do not leave
 * these methods; each becomes error_message text plus a failure return (an empty string or false),
 * and error_message is set to empty on success.
 */
using System;
using D2Integration;

namespace WorkstationManager.Service
{
    /// <summary>
    /// Holds one service address, which can be set only through the constructor.
    /// </summary>
    public class ConnectionSetting
    {
        public string Address { get; private set; }

        public ConnectionSetting(string address)
        {
            Address = address;
        }
    }

    public class ServiceDataLayer
    {
        public string GetRootPath(
            ConnectionSetting connection_settings,
            out string error_message)
        {
            error_message = string.Empty;

            try
            {
                using (var client = new LicenceClient())
                {
                    client.Start(connection_settings.Address);
                    return client.GetRootPath();
                }
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                // An empty path can also be a real answer, so callers tell failure apart by
                // error_message and not by the returned path.
                return string.Empty;
            }
        }

        public bool SetRootPath(
            ConnectionSetting connection_settings,
            string path,
            out string error_message)
        {
            error_message = string.Empty;

            try
            {
                using (var client = new LicenceClient())
                {
                    client.Start(connection_settings.Address);
                    client.SetRootPath(path);

                    return true;
                }
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return false;
            }
        }

        public bool Ping(
            ConnectionSetting connection_settings,
            out string error_message)
        {
            error_message = string.Empty;

            try
            {
                using (var client = new LicenceClient())
                {
                    // Reachability here means only that Start did not throw; no request is sent
                    // after it.
                    client.Start(connection_settings.Address);
                    return true;
                }
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return false;
            }
        }

        public bool CheckRootPath(
            ConnectionSetting connection_settings,
            out string error_message)
        {
            error_message = string.Empty;

            try
            {
                using (var client = new LicenceClient())
                {
                    client.Start(connection_settings.Address);
                    // A throw here returns false, which ServiceLogicLayer turns into
                    // UnavailableRootForService, with the exception message as the error text.
                    client.CheckRootPath();

                    return true;
                }
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return false;
            }
        }
    }
}
