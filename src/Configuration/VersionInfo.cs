/*
 * Holds the application version as a compile-time string constant.
 */
namespace torvetec.Configuration
{
    public static class VersionInfo
    {
        public const string CurrentVersion = "1.0.4.0";
    }
}
