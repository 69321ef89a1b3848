/*
 * Holds the testing lab's details and the list of people who may sign reports, as static fields
 * given default values when the class is first used. GetPersonOtherInfo looks a person up in that
 * list by name and returns their test ID and signature file together in one string.
 */
using System.Collections.Generic;

namespace DataModule
{
    public static class BaseUnitTable
    {
        //试验单位基础信息
        public static string Field_Name;//试验单位名称         
        public static string Field_Add;//试验单位地址      
        public static string Field_Phone;//电话        
        public static string Field_Zip;//邮编      
        public static string Field_SuperviseTel;//上级电话
        public static string Field_SuperviseUnit;  //上级单位
        public static string Field_JLT;    //检测章
        public static string Field_JLSN;         //计量SN
        public static string Field_TJSN;         //统计SN
        public static string Field_SYSN;         //报告SN
        // 构件打印格式设置的索引
        public enum TableIndex { check = 2, audit = 3, hand = 4, print = 5 }

        static BaseUnitTable()
        {
            //试验单位基础信息
            Field_Name = "示例检测中心";//试验单位名称         
            Field_Add = "示例省示例市示例路1号";//试验单位地址      
            Field_Phone = "000-0000000";//电话        
            Field_Zip = "000000";//邮编      
            Field_SuperviseTel = "";  //上级电话
            Field_SuperviseUnit = "";  //上级单位
            Field_JLT = "";    //检测章
            Field_TJSN = "";         //统计SN
            Field_SYSN = "";         //报告SN

            Persons = new List<Person>();
        }
        public static List<Person> Persons;//开具报告人员列表信息
          /// <summary>
        /// 由人员姓名获取其检测ID和签名文件信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetPersonOtherInfo(string name)
        {
            // There are three outcomes: null for a null or empty name, "" when no person matches,
            // and "*ID*path" for the first person whose name matches exactly. This lets callers
            // tell "no name given" apart from "name not found".
            if (string.IsNullOrEmpty(name))
                return null;
            foreach (Person per in Persons)
            {
                if (per.PerName == name)
                    return "*" + per.PerTestID + "*" + per.PerTestPath;
            }
            return "";
        }
    }
}
