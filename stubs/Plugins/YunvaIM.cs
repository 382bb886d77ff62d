// Stand-in for the YunvaIM voice/IM SDK (namespace YunvaIM), written from the client's calls.
// A plain stand-in: there is no voice service, so it initialises nothing, logs in no one, records and
// plays nothing. Every request answers through its callback with a failure result on the next frame,
// as the SDK answers asynchronously.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace YunvaIM
{
    /// <summary>A MonoBehaviour made once on its own kept object and reached through instance.</summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T s_instance;

        public static T instance
        {
            get
            {
                if (s_instance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    s_instance = go.AddComponent<T>();
                }
                return s_instance;
            }
        }
    }

    public enum Yvimspeech_language { im_speech_zn }
    public enum yvimspeech_outlanguage { im_speechout_simplified }

    public class ImThirdLoginResp { public int result; public string msg; public string nickName; public long userId; }
    public class ImChannelLoginResp { public int result; public string msg; }
    public class ImRecordStopResp { public int result; public string strfilepath; public int time; }
    public class ImUploadFileResp { public int result; public string msg; public string fileurl; public string fileid; }
    public class ImDownLoadFileResp { public int result; public string msg; public string filename; }
    public class ImSpeechStopResp { public int result; public string msg; public string text; }
    public class ImRecordFinishPlayResp { public int result; public string msg; }

    public class YunVaImSDK : MonoSingleton<YunVaImSDK>
    {
        const int NoService = -1;
        const string NoServiceMsg = "voice service not available";
        readonly List<Action> pending = new List<Action>();

        void Update()
        {
            if (pending.Count == 0) return;
            Action[] due = pending.ToArray();
            pending.Clear();
            foreach (Action a in due) a();
        }

        void Answer<TResp>(Action<TResp> callback, TResp resp)
        {
            if (callback != null) pending.Add(() => callback(resp));
        }

        /// <summary>Returns non-zero: there is no SDK to initialise.</summary>
        public int YunVa_Init(int context, int appId, string path, bool isTest)
        {
            Debug.Log("YunvaIM: " + NoServiceMsg);
            return NoService;
        }

        public void YunVaOnLogin(string tt, string gameServerId, string[] wildCard, int readStatus,
            Action<ImThirdLoginResp> onLogin, Action<ImChannelLoginResp> onChannelLogin)
        {
            Answer(onLogin, new ImThirdLoginResp { result = NoService, msg = NoServiceMsg });
            Answer(onChannelLogin, new ImChannelLoginResp { result = NoService, msg = NoServiceMsg });
        }

        public void RecordStartRequest(string filePath, string ext) { }

        /// <summary>Nothing was recorded: the answer has no file and zero length.</summary>
        public void RecordStopRequest(Action<ImRecordStopResp> callback)
        {
            Answer(callback, new ImRecordStopResp { result = NoService });
        }

        public void RecordStartPlayRequest(string filePath, string url, string ext, Action<ImRecordFinishPlayResp> callback)
        {
            Answer(callback, new ImRecordFinishPlayResp { result = NoService, msg = NoServiceMsg });
        }

        public void RecordStopPlayRequest() { }

        public void UploadFileRequest(string filePath, string fileRetTimeOut, Action<ImUploadFileResp> callback)
        {
            Answer(callback, new ImUploadFileResp { result = NoService, msg = NoServiceMsg });
        }

        public void DownLoadFileRequest(string url, string filePath, string fileId, Action<ImDownLoadFileResp> callback)
        {
            Answer(callback, new ImDownLoadFileResp { result = NoService, msg = NoServiceMsg, filename = filePath });
        }

        public void SpeechSetLanguage(Yvimspeech_language language, yvimspeech_outlanguage outLanguage) { }

        public void SpeechStartRequest(string filePath, string ext, Action<ImSpeechStopResp> callback)
        {
            Answer(callback, new ImSpeechStopResp { result = NoService, msg = NoServiceMsg });
        }

        /// <summary>The same request with a recognition type and a file url; answered the same way.</summary>
        public void SpeechStartRequest(string filePath, string ext, Action<ImSpeechStopResp> callback, int type, string url)
        {
            SpeechStartRequest(filePath, ext, callback);
        }
    }
}
