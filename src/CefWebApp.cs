using Xilium.CefGlue;


namespace RibbonDemo
{
    /// <summary>
    /// Cef浏览器
    /// </summary>
    internal sealed class CefWebApp : CefApp
    {
        /// <summary>
        /// 虚函数
        /// </summary>
        /// <param name="processType"></param>
        /// <param name="commandLine"></param>
        protected override void OnBeforeCommandLineProcessing(string processType, CefCommandLine commandLine)
        {

        }

        /// <summary>
        /// 全局对象声明
        /// </summary>
        private CefRenderProcessHandler _renderProcessHandler = new CefRenderProcessHandler();


        /// <summary>
        /// 虚函数获取渲染进程处理器
        /// </summary>
        /// <returns></returns>
        protected override Xilium.CefGlue.CefRenderProcessHandler GetRenderProcessHandler()
        {
            // Returns the same handler every time. Only the render process uses it, to register
            // the Cef extension in OnWebKitInitialized.
            return _renderProcessHandler;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CefWebApp()
        {

        }
    }
}
