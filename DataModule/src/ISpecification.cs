/*
 * Defines what a testing standard must supply: identifying text, a carbonation count, the curves
 * it uses, result-correction settings, and the calculations of carbonation and values for a part
 * and of averages for a batch.
 */
namespace DataModule
{
    /// <summary>
    /// The calculation methods return nothing, so their results come back only through changes to
    /// the passed part or batch. GetCurveName takes an index that pairs with GetCurveCount to list
    /// the curves.
    /// </summary>
    public interface ISpecification
    {
        /// <summary> 
        /// 标识名称
        /// </summary>
        string MarkName { get; }

        /// <summary>
        /// 碳化个数 
        /// </summary>
        int CarbCount { get; }

        /// <summary>
        /// 编号
        /// </summary>
        string ID { get; }

        /// <summary>
        /// 规范名称
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 获取某弹性模量计算所涉及的曲线数量
        /// </summary>
        int GetCurveCount();

        /// <summary>
        /// 获取某弹性模量计算所涉及的曲线名称
        /// </summary>
        string GetCurveName(int nIndex);

        /// <summary>
        /// 弹性模量结果是否修正
        /// </summary>
        int StengthModifyMode { get; }

        /// <summary>
        /// 计算结果是否修正
        /// </summary>
        bool IsResultModify { get; set; }

        /// <summary>
        /// 计算结果是否修正
        /// </summary>
        bool IsResultModify2 { get; set; }

        /// <summary>
        /// 计算碳化
        /// </summary>
        void CalPartCarb(CPartData part);

        /// <summary>
        /// 计算数值
        /// </summary>
        void CalPartVal(CPartData part);

        /// <summary>
        /// 计算批平均值
        /// </summary>
        void CalBatchVal(CBatch batch);
    }
}
