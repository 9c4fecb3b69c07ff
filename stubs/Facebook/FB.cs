// Stand-in for the Facebook SDK, a sign-in service that is not rebuilt: only the members that
// FB_Manager calls. It lets the login through, prints what is posted and where, and calls back.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void FacebookDelegate<T>(T result);

    public enum HttpMethod { GET, POST, DELETE }

    public interface ILoginResult { string Error { get; } }
    public interface IGraphResult { string Error { get; } string RawResult { get; } }

    class Rezultat : ILoginResult, IGraphResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }

        public static void Init(InitDelegate onInitComplete)
        {
            IsInitialized = true;
            onInitComplete();
        }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            IsLoggedIn = IsInitialized;
            Debug.Log("Facebook: login (" + string.Join(", ", permissions) + ")");
            callback(new Rezultat { Error = IsLoggedIn ? null : "not initialised" });
        }

        /// <summary>
        /// Sends nothing: it logs the method, query and form size and answers with that size as the
        /// id, unlike the SDK, which sends the request to the Graph API.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, WWWForm formData)
        {
            int bajtova = formData == null ? 0 : formData.data.Length;
            Debug.Log("Facebook: " + method + " " + query + " (" + bajtova + " bytes)");
            callback(IsLoggedIn ? new Rezultat { RawResult = "{\"id\":\"" + bajtova + "\"}" } : new Rezultat { Error = "not logged in" });
        }
    }
}
