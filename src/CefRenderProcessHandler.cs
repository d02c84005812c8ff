/*
 * Provides script in the browser's render process with access to C# methods. When WebKit has
 * initialized, the handler registers an extension named "Cef". That extension uses script built
 * from a CefJsEvent instance and a CefJsV8Handler that wraps that same instance. A call from
 * script reaches Execute, which finds the public method of that name, converts the V8 arguments to
 * CLR values, invokes the method by reflection and returns its result as a string.
 */
using System;
using System.Reflection;
using Xilium.CefGlue;
using System.Windows.Forms;

namespace RibbonDemo
{
    /// <summary>
    /// Cef浏览器
    /// </summary>
    public class CefRenderProcessHandler : Xilium.CefGlue.CefRenderProcessHandler
    {
        public CefV8Handler Cef;

        public void RegisterJs()
        {
            CefJsEvent obj = new CefJsEvent();
            Cef = new CefJsV8Handler(obj);
            string code = CefJavaScriptEx.CreateJsCodeByObject(obj, "Cef");

            CefRuntime.RegisterExtension("Cef", code, Cef);
        }

        /// <summary>
        /// CEF expects extensions to be registered from this callback, before any page script runs.
        /// </summary>
        protected override void OnWebKitInitialized()
        {
            RegisterJs();
        }
    }

    /// <summary>
    /// js映射c#
    /// </summary>
    public class CefJsV8Handler : CefV8Handler
    {
        object JsObject = null;
        public CefJsV8Handler(object obj)
        {
            JsObject = obj;
        }
        protected override bool Execute (string name, CefV8Value obj, CefV8Value[] arguments, out CefV8Value returnValue, out string exception)

        {
            string r = string.Empty;
            Object ret = null;
            Type t = JsObject.GetType();
            // GetMethod matches public methods only. If the name is not found, no method is called
            // and script receives an empty string.
            MethodInfo f = t.GetMethod(name);
            if (f != null)
            {
                // Conversion order matters: IsInt is tested before IsDouble, so 3 arrives as an
                // int and 3.5 as a double. Array elements are converted only if they are strings,
                // ints or doubles; any other element, and any other argument kind such as an
                // object or function, stays null.
                if (arguments.Length > 0)
                {
                    Object[] args = new Object[arguments.Length];
                    CefV8Value arg = null;
                    for (int i = 0, len = arguments.Length; i < len; i++)
                    {
                        arg = arguments[i];
                        if (arg.IsString)

                        {
                            args[i] = arg.GetStringValue();

                        }

                        else if (arg.IsInt)

                        {
                            args[i] = arg.GetIntValue();

                        }
                        else if (arg.IsDouble) //js中的number 类型

                        {
                            args[i] = arg.GetDoubleValue();

                        }


                        else if (arg.IsArray) //数组

                        {
                            Int32 len2 = arg.GetArrayLength();
                            Object[] tlist = new Object[len2];
                            for (int i2 = 0; i2 < len2; i2++)
                            {
                                CefV8Value tmp = arg.GetValue(i2);
                                if (tmp.IsString)
                                    tlist[i2] = tmp.GetStringValue();
                                else if (tmp.IsInt)
                                    tlist[i2] = tmp.GetIntValue();
                                else if (tmp.IsDouble)
                                    tlist[i2] = tmp.GetDoubleValue();
                            }
                            args[i] = tlist;
                        }
                        else if (arg.IsBool)//bool类型

                        {
                            args[i] = arg.GetBoolValue();

                        }
                        else if (arg.IsNull || arg.IsUndefined)//C#中的null类型

                        {
                            args[i] = null;

                        }
                    }
                    // For example, Cef.ShowMessage("hi") gives args {"hi"}. ShowMessage returns
                    // void, so ret stays null.
                    ret = f.Invoke(JsObject, args);
                }
                else
                {
                    ret = f.Invoke(JsObject, null);
                }
            }
            // A null result becomes an empty string. Execute always returns true with no exception
            // message, so script always sees the call as handled.
            if (ret != null)
                r = ret.ToString ();
            returnValue = CefV8Value.CreateString (r);
            exception = null;
            return true;
        }
    }
}
