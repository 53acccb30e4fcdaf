/*
 * Contract for a component with Init, Start and Stop, which reports through warning, error and
 * shutdown events.
 */
namespace D2Contracts
{
    /// <summary>
    /// Along with the type and message, an error also carries a seconds value, to_shutdown_sec.
    /// </summary>
    public delegate void LicenceError(int type, string msg, double to_shutdown_sec);
    public delegate void LicenceWarning(int type, string msg);
    public delegate void Shutdown();

    public interface ID3LicenceUser
    {
        event LicenceWarning OnLicenceWarning;
        event LicenceError OnLicenceError;
        event Shutdown OnShutdown;

        bool Init(string root_path, string db_conn_str);
        bool Start();
        void Stop();
    }
}
