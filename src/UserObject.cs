/*
 * Holds the signed-in user's details as static fields shared by the whole process. They start as 0
 * and empty strings until something assigns them.
 */
namespace RibbonDemo
{
    /// <summary>
    /// 当前登录用户信息
    /// </summary>
    public class UserObject
    {
        public static int userid = 0;
        public static string username = "";
        public static string realname = "";
        public static string wxopenid = "";
        public static string wxfacepic = "";
        public static string wxfacepic_temp = "";
        public static string logo = "";
    }
}
