/*
 * Keeps the signed-in account as process-wide static state: name, password, validity flag, admin
 * flag and ten permission flags that all start false. Callers read and write the flags by index
 * through the two methods, which ignore indexes outside 0 to 9.
 */
using System.Collections.Generic;

namespace DataModule
{
    public class Account
    {
        //全局变量
        public static string name;   //账户
        public static string passWord;//密码
        public static bool state;    //有效状态
        public static bool IsAdmin;  //是否为管理员
        static List<bool> operationList;//操作权限列表
        static Account()
        {
            operationList = new List<bool>();
            for (int i = 0; i < 10; i++)
                operationList.Add(false);
            name = "张三";
            passWord = "PASSWORD_PLACEHOLDER";
            state = true;
        }
        public static bool GetOperation(int nIndex)
        {
            // An index outside the list reads as not permitted rather than throwing.
            if ((nIndex < 0) || (nIndex > operationList.Count - 1))
                return false;
            else
                return operationList[nIndex];
        }
       public static void SetOperation(int nIndex,bool b)
        {
            if ((nIndex < 0) || (nIndex > operationList.Count - 1))
                return;
            operationList[nIndex] = b;
        }
    }
}
