/*
 * Gives the game-state modules a shared base: InitModule stores the scene and looks up two
 * cameras, and OnUpdateModule and UnLoadModule do nothing until a subclass overrides them. The
 * other methods are helpers a module calls directly. The nested HttpWebResponseUtility turns a
 * parameter dictionary into an encoded string and builds a GET or POST request from it. Its Send
 * method performs the blocking request, hands the body text to a callback, and logs and returns
 * null on failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Common;
using UnityEngine;

// Base of the modules the game states run (update, login, player creation and selection, scene
// loading, world): what a state runs while it is current.
public class LoginModule
{
    public IGameScene gameScene;
    public GameObject m_mainCamera;
    public Camera m_uiCamer;

    public LoginModule()
    {
    }

    /// <summary>
    /// Overrides should call this base so gameScene and both camera fields get set. m_mainCamera is
    /// looked up by object name and m_uiCamer is whatever Camera.main returns, so the two may refer
    /// to the same camera.
    /// </summary>
    public virtual void InitModule(IGameScene gamescene, object arg)
    {
        gameScene = gamescene;
        m_mainCamera = GameObject.Find("Main Camera");
        m_uiCamer = Camera.main;
    }

    public virtual void UnLoadModule()
    {
    }

    public virtual void OnUpdateModule(float deltaTime)
    {
    }

    // Light maps are scene art: a blank one is set.
    public void SetLightMap()
    {
        LightmapSettings.lightmaps = new LightmapData[] { new LightmapData() };
    }

    public void AutoCrossFadeMainSceneAnime()
    {
        if (m_mainCamera != null)
        {
            Animation anime = m_mainCamera.GetComponent<Animation>();
            if (anime != null)
            {
                anime.Play();
            }
        }
    }

    public void CloseMaskPanel()
    {
        PanelTool.UN_MaskPanel();
    }

    public void StopStepTipsMsgBox(string title, string content)
    {
        LoginLogic.StopLoginStepBox(title, content);
    }

    /// <summary>
    /// The thread is a background one, so it does not keep the process alive on exit. Anything the
    /// action calls, HTTP callbacks included, runs off Unity's main thread.
    /// </summary>
    public void StartThread(Action action)
    {
        Thread thread = new Thread(() => action());
        thread.IsBackground = true;
        thread.Start();
    }

    // Blocking HTTP requests, run on a worker thread; the body text goes to the callback.
    public static class HttpWebResponseUtility
    {
        /// <summary>
        /// Joins the pairs as key=value with '&amp;' between them, escaping only the value, and a
        /// null value becomes empty. For example a=1 and b="x y" give a=1&amp;b=x%20y, and null or
        /// empty parameters give an empty string.
        /// </summary>
        public static string CreateInfo(IDictionary<string, string> parameters)
        {
            StringBuilder buffer = new StringBuilder();
            if (parameters != null)
            {
                foreach (KeyValuePair<string, string> kv in parameters)
                {
                    if (buffer.Length > 0)
                    {
                        buffer.Append('&');
                    }
                    buffer.Append(kv.Key).Append('=').Append(Uri.EscapeDataString(kv.Value ?? string.Empty));
                }
            }
            return buffer.ToString();
        }

        public static HttpWebResponse CreateGetHttpResponse(string url, IDictionary<string, string> parameters, int? timeout, string userAgent, bool readText, CookieCollection cookies, Action<string> callback)
        {
            string info = CreateInfo(parameters);
            // The query is appended after '?' only when there are parameters; otherwise the url is
            // used as given.
            HttpWebRequest request = WebRequest.Create(info.Length > 0 ? url + "?" + info : url) as HttpWebRequest;
            request.Method = "GET";
            return Send(request, timeout, userAgent, cookies, readText, callback);
        }

        public static HttpWebResponse CreatePostHttpResponse(string url, IDictionary<string, string> parameters, int? timeout, string userAgent, Encoding requestEncoding, CookieCollection cookies, bool readText, string contentType, Action<string> callback)
        {
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "POST";
            request.ContentType = contentType ?? "application/x-www-form-urlencoded";
            // The same encoded string is sent as the body, in UTF-8 unless another encoding is
            // passed. A failure while writing it is logged and returns null without calling Send.
            byte[] data = (requestEncoding ?? Encoding.UTF8).GetBytes(CreateInfo(parameters));
            try
            {
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (Exception e)
            {
                ULogFile.sharedInstance.LogWarningEx("RunningLog", "HTTP POST {0} failed: {1}", url, e.Message);
                return null;
            }
            return Send(request, timeout, userAgent, cookies, readText, callback);
        }

        private static HttpWebResponse Send(HttpWebRequest request, int? timeout, string userAgent, CookieCollection cookies, bool readText, Action<string> callback)
        {
            if (timeout.HasValue)
            {
                request.Timeout = timeout.Value;
            }
            if (!string.IsNullOrEmpty(userAgent))
            {
                request.UserAgent = userAgent;
            }
            if (cookies != null)
            {
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(cookies);
            }
            try
            {
                // GetResponse throws both on transport errors and on error status codes, so all of
                // these end in the catch and return null.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                // The body is read and handed to the callback only when readText is set and a
                // callback is given. The response object itself is returned either way.
                if (readText && callback != null)
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        callback(reader.ReadToEnd());
                    }
                }
                return response;
            }
            catch (Exception e)
            {
                ULogFile.sharedInstance.LogWarningEx("RunningLog", "HTTP {0} {1} failed: {2}", request.Method, request.RequestUri, e.Message);
                return null;
            }
        }
    }
}
