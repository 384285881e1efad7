/*
 * Holds static settings for API requests: a header name, a base address and a key, each exposed
 * through public members.
 */
namespace LicenseControlLib.ApiRequests
{
    public static class ApiConfigurations
    {
        public static string n = "X-Redmine-API-Key";

        private static string _url = "https://tracker.example";
        private static string _apiKey = "YOUR_API_KEY";

        public static string baseUrl { get; private set; } = _url;

        public static string k { get; private set; } = _apiKey;

    }
}
