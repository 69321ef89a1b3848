using System;
using DataModule;

namespace DataProcessModule
{
    /// <summary>
    /// 2015国标 计算
    /// </summary>
    [Serializable]   
    public class GB2015Spec:CSpecification
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GB2015Spec()
        {         
            _iD = "GB50204-2015";
            _markName = "国标：GB50204-2015";
            _name = "混凝土结构工程施工质量验收规范";
            CurveTablses.Clear();
            _carbCount = 3;

        }        
        /// <summary>
        /// 计算构件值
        /// </summary>
        /// <param name="part">构件数据</param>
        public override void CalPartVal(CPartData part)
        {
            base.CalPartVal(part);
            part.OrderAreas();
        }

        /// <summary>
        /// 计算批量
        /// </summary>
        /// <param name="batch"></param>
        public override void CalBatchVal(CBatch batch)
        {
            batch.OrderParts();
        }    
    }
}
