// 替身：内嵌浏览器库（渲染器，不在此重建），只含本模块调用的成员。
using System;

namespace WebBrowsersLib
{
    /// <summary>标记供页面脚本调用的方法</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ScriptCallAttribute : Attribute
    {
    }
}
