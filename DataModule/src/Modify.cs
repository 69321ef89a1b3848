/*
 * One process-wide flag that area and batch objects set true whenever they change.
 */
namespace DataModule
{
    public class Modify
    {
        //判断是否进行了数据修改
        public static bool IsModify;
        static Modify()
        {
            IsModify = false;
        }
    }
}
