/*
 * Builds the JavaScript source of a CEF extension. A global object named jsName gets one function
 * for each public instance method that the object's own type declares, and each function passes
 * its arguments on to a native function of the same name.
 */
using System.Reflection;
using System.Text;

namespace RibbonDemo
{
    /// <summary>
    /// 根据C#对象生成Cef扩展的js代码
    /// </summary>
    public class CefJavaScriptEx
    {
        /// <summary>
        /// 对象的每个公共方法对应一个同名的native函数
        /// </summary>
        public static string CreateJsCodeByObject(object obj, string jsName)
        {
            StringBuilder code = new StringBuilder();
            code.Append("var " + jsName + ";if(!" + jsName + "){" + jsName + "={};}(function(){");
            foreach (MethodInfo m in obj.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // For jsName "app" and a method Login, this appends app.Login=function(){native
                // function Login();return Login.apply(this,arguments);}; to the code.
                code.Append(jsName + "." + m.Name + "=function(){native function " + m.Name + "();return " + m.Name + ".apply(this,arguments);};");
            }
            code.Append("})();");
            return code.ToString();
        }
    }
}
