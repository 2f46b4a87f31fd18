// Stand-in for Unity's web requests (WWWForm, UnityEngine.Networking.UnityWebRequest): a real HTTP POST
// of the form's fields; the status, error and body come from the real answer.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        string url;
        WWWForm form;

        public bool isHttpError { get; private set; }
        public bool isNetworkError { get; private set; }
        public string error { get; private set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        public static UnityWebRequest Post(string uri, WWWForm postData)
        {
            return new UnityWebRequest { url = uri, form = postData };
        }

        /// <summary>Sends the request; the answer is in by the time the operation is yielded.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            try
            {
                using (var answer = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).GetAwaiter().GetResult())
                {
                    downloadHandler.text = answer.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    if ((int)answer.StatusCode >= 400)
                    {
                        isHttpError = true;
                        error = "HTTP/1.1 " + (int)answer.StatusCode + " " + answer.ReasonPhrase;
                    }
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is InvalidOperationException)
            {
                isNetworkError = true;
                error = e.Message;
            }
            return new UnityWebRequestAsyncOperation { isDone = true };
        }

        /// <summary>Nothing to release here: the answer is already disposed once it is read.</summary>
        public void Dispose() { }
    }
}
