// 替身：内嵌浏览器库（渲染器，不在此重建），只含本模块调用的成员。
using System;

namespace WebBrowsersLib
{
    /// <summary>暴露给页面脚本的对象</summary>
    public class ObjectForScripting
    {
        /// <summary>页面脚本调用事件</summary>
        public event Action<string> ScriptCalling;

        /// <summary>页面脚本调用，触发 ScriptCalling</summary>
        public virtual void OnScriptCall(string jsonMessage)
        {
            ScriptCalling?.Invoke(jsonMessage);
        }
    }
}
