using System;
using System.Collections.Generic;

using System.Text;
using System.IO;

namespace DataProcessModule
{
    /// <summary>
    /// 构成曲线的数据表，通过查询这个类返回曲线点的推定值
    /// </summary>
    [Serializable]   
    public class CCurveTable
    {
        //STRENGTH_MIN_MASK < 结果 < STRENGTH_MAX_MASK时，结果有效，否则结果无效                  
        public static readonly double STRENGTH_MIN_MASK = 0.1;
        public static readonly double STRENGTH_MAX_MASK = 999.9;


        private string _name="";//表名
        private UInt16 m_sVer = 100;
        private double m_dbMinRecoveryVal = 10.0;//推定强度最小值
        private double m_dbMaxRecoveryVal = 60.0;//推定强度最大值
        private double m_dbMinElasticOfCurve = 20.0;//最小回弹值
        private double m_dbMaxElasticOfCurve = 60.0;//最大回弹值
        private double m_dbMinCarbVal = 0.0;//最小碳化深度
        private double m_dbMaxCarbVal = 6.0;//最大碳化深度
        private double m_dbCarbStep = 0.5;//碳化深度步进值
        private double m_dbElasticStep = 0.2;//回弹值步进值
        private List<byte> m_arrCurveData=new List<byte>();//推定强度值数组

        /// <summary>
        /// 表名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 曲线推定强度最小值
        /// </summary>
        public double MinRecoveryVal
        {
            get { return m_dbMinRecoveryVal; }
        }
        /// <summary>
        /// 曲线推定强度最大值
        /// </summary>
        public double MaxRecoveryVal
        {

            get { return m_dbMaxRecoveryVal; }
        }
        /// <summary>
        /// 曲线最小回弹值
        /// </summary>
        public double MinElasticOfCurve
        {

            get { return m_dbMinElasticOfCurve; }
        }
        /// <summary>
        /// 曲线最大回弹值
        /// </summary>
        public double MaxElasticOfCurve
        {

            get { return m_dbMaxElasticOfCurve; }
        }

        /// <summary>
        /// 曲线最小碳化深度
        /// </summary>
        public double MinCarbVal
        {

            get { return m_dbMinCarbVal; }
        }
        /// <summary>
        /// 曲线最大碳化深度
        /// </summary>
        public double MaxCarbVal
        {

            get { return m_dbMaxCarbVal; }
        }
        /// <summary>
        /// 曲线碳化深度步进值
        /// </summary>
        public double CarbStep
        {
            get { return m_dbCarbStep; }

        }
        /// <summary>
        /// 曲线回弹值步进值
        /// </summary>
        public double ElasticStep
        {
            get { return m_dbElasticStep; }

        }
        /// <summary>
        /// 表行数 ，回弹值个数
        /// </summary>
        public int TableRowCount
        {
            get
            {
                return (int)(((m_dbMaxElasticOfCurve- m_dbMinElasticOfCurve)/m_dbElasticStep)+1.01);
            }

        }
        /// <summary>
        /// 表列数，碳化深度个数
        /// </summary>
        public int TableColCount
        {
            get
            {
               return (int)(((m_dbMaxCarbVal- m_dbMinCarbVal)/m_dbCarbStep)+1.01);
            }

        }

        public CCurveTable()
        {
            Init();
        }

        /// <summary>
        /// 初始化为默认参数
        /// </summary>
        public void Init()
        {
            m_dbMinRecoveryVal = 10.0;//推定强度最小值
            m_dbMaxRecoveryVal = 60.0;//推定强度最大值
            m_dbMinElasticOfCurve = 20;//最小回弹值
            m_dbMaxElasticOfCurve = 60;//最大回弹值
            m_dbMinCarbVal = 0;//最小碳化深度
            m_dbMaxCarbVal = 6;//最大碳化深度
            m_dbCarbStep = 0.5;//碳化深度步进值
            m_dbElasticStep = 0.2;//回弹值步进值
            m_sVer = 100;
            _name = "默认001";
            m_arrCurveData.Clear();
        }
        /// <summary>
        /// 设定回弹表范围参数，从最小到最大的回弹以0.2为步进
        /// </summary>
        /// <param name="dbMinRocoverVal">最小强度推定值</param>
        /// <param name="dbMaxRocoverVal">最大强度推定值</param>
        /// <param name="dbMinElasticVal">最小回弹值</param>
        /// <param name="dbMaxElasticVal">最大回弹值</param>
        public void SetTableParam(double dbMinRocoverVal,double dbMaxRocoverVal,double dbMinElasticVal,double dbMaxElasticVal)
        {
            m_dbMinRecoveryVal=dbMinRocoverVal;//推定强度最小值
            m_dbMaxRecoveryVal=dbMaxRocoverVal;//推定强度最大值
            m_dbMinElasticOfCurve=dbMinElasticVal;//最小回弹值
            m_dbMaxElasticOfCurve=dbMaxElasticVal;//最大回弹值
            
        }
        /// <summary>
        /// 设定碳化深度表范围参数，从最小到最大的回弹以0.5为步进
        /// </summary>
        /// <param name="dbMinCarb"></param>
        /// <param name="dbMaxCarb"></param>
        public void SetTableColParam(double dbMinCarb,double dbMaxCarb)
        {
            m_dbMinCarbVal = dbMinCarb;//最小碳化深度
            m_dbMaxCarbVal = dbMaxCarb;//最大碳化深度       
        }

        /// <summary>
        /// 设定回弹表参数
        /// </summary>
        /// <param name="dbCarbStep">碳化深度步进数</param>
        /// <param name="dbElasticStep">回弹步进树</param>
        public void SetTableStep(double dbCarbStep,double dbElasticStep)
        {
            m_dbCarbStep = dbCarbStep;
            m_dbElasticStep = dbElasticStep;
        }

        /// <summary>
        /// 设定回弹-碳深-强度推定 查询表数值 
        /// </summary>
        /// <param name="nRmIndex">回弹值索引与TableRowCount大小相关</param>
        /// <param name="nCarbIndex">碳化深度索引与TableColCount大小相关</param>
        /// <param name="dbNewVal">设定的推定强度大小</param>
        /// <returns></returns>
        public bool SetRecoveryVal(int nRmIndex,int nCarbIndex,double dbNewVal)
        {
            if (nRmIndex < 0 || nRmIndex >= (TableRowCount) || nCarbIndex < 0 || nCarbIndex >= TableColCount)
                return false;
            //如果回弹值较低，不在回弹值表范围内，返回特殊值
            if (dbNewVal < m_dbMinRecoveryVal)
                dbNewVal = STRENGTH_MIN_MASK;
            //如果回弹值较高，不在回弹值表范围内，返回特殊值
            if (dbNewVal > m_dbMaxRecoveryVal)
                dbNewVal = STRENGTH_MAX_MASK;


            int nSetVal = (int)(dbNewVal * 10 + 0.5);
            int nCurve = TableRowCount * nCarbIndex + nRmIndex + 1 << 1;
            if (nCurve + 1 >= m_arrCurveData.Count)
                return false;
            m_arrCurveData[nCurve] = (byte)nSetVal;
            m_arrCurveData[nCurve + 1] = (byte)(nSetVal >> 8);
            return true;

        }
        /// <summary>
        /// 按回弹值及碳化深度的索引来读取表中的值
        /// </summary>
        /// <param name="nRmIndex">回弹值索引号</param>
        /// <param name="nCarbIndex">碳化深度索引号</param>
        /// <returns>如果返回值等于CCurveTable.STRENGTH_MIN_MASK则回弹值较低，不在回弹值表范围内，如果返回值等于CCurveTable.STRENGTH_MAX_MASK则回弹值较高，不在回弹值表范围内，</returns>
        public double GetRecoveryVal(int nRmIndex, int nCarbIndex)
        {
            if (nRmIndex < 0 || nCarbIndex < 0)
                return STRENGTH_MIN_MASK;
            if (nRmIndex >= TableRowCount || nCarbIndex >= TableColCount)
                return STRENGTH_MAX_MASK;

            int nCurve = nCarbIndex * TableRowCount + nRmIndex + 1 << 1;
            int nVal = m_arrCurveData[nCurve] + (m_arrCurveData[nCurve + 1] << 8);
            // SetRecoveryVal marks a cell below the range 1 and one above it 9999; older tables mark
            // above 999, or 1 past a cell that holds a strength.
            if (nVal == 9999 || nVal == 999 || (nRmIndex > 20 && nVal == 1 && GetRecoveryVal(nRmIndex - 1, nCarbIndex) != STRENGTH_MIN_MASK))
                return STRENGTH_MAX_MASK;
            else
                return nVal * 0.1;
        }

        /// <summary>
        /// 查询表，构成曲线
        /// </summary>
        /// <param name="dbRm">回弹平均值</param>
        /// <param name="dbCarb">碳化深度</param>
        /// <returns>强度值如果返回值等于CCurveTable.STRENGTH_MIN_MASK则回弹值较低，不在回弹值表范围内，如果返回值等于CCurveTable.STRENGTH_MAX_MASK则回弹值较高，不在回弹值表范围内，</returns>
        public double GetRecoverVal(double dbRm, double dbCarb)
        {
            if (dbRm < m_dbMinElasticOfCurve)
                return STRENGTH_MIN_MASK;
            if (dbRm > m_dbMaxElasticOfCurve)
                return STRENGTH_MAX_MASK;

            if (dbCarb > m_dbMaxCarbVal)
                dbCarb = m_dbMaxCarbVal;
            if (dbCarb < m_dbMinCarbVal)
                dbCarb = m_dbMinCarbVal;

            int nCarbIndex = (int)((dbCarb - m_dbMinCarbVal) / m_dbCarbStep);
            dbRm = (dbRm - m_dbMinElasticOfCurve) / m_dbElasticStep;
            int nRmIndex = (int)(dbRm + 0.01);
            double dbRmPlus = dbRm - nRmIndex;

            if (dbRmPlus > 0.01)
            {
                double dbBase = GetRecoveryVal(nRmIndex, nCarbIndex);
                if (dbBase == STRENGTH_MIN_MASK || dbBase == STRENGTH_MAX_MASK)
                    return dbBase;
                double dbBaseP = GetRecoveryVal(nRmIndex + 1, nCarbIndex);
                if (dbBaseP == STRENGTH_MIN_MASK || dbBaseP == STRENGTH_MAX_MASK)
                    return dbBaseP;
                double dbResult = dbBase + (dbBaseP - dbBase) * dbRmPlus;
                return dbResult;
            }

            return GetRecoveryVal(nRmIndex, nCarbIndex);
        }

        //从旧版曲线文件中读取新的曲线数据
        public bool LoadOldCurveTable(string strPathFileName)
        {
            if (string.IsNullOrEmpty(strPathFileName))
                return false;
            
            FileStream fs = new FileStream(strPathFileName, FileMode.Open, FileAccess.Read);
            byte[] byteReadBuff = new byte[1024];
            uint dbVal = 0;
            try
            {                
                fs.Seek(4, SeekOrigin.Begin);            

                fs.Read(byteReadBuff, 0, 2);
                m_sVer = BitConverter.ToUInt16(byteReadBuff, 0);
                fs.Read(byteReadBuff, 0, 4);
                dbVal =BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbMinRecoveryVal=dbVal*0.1;

                fs.Read(byteReadBuff, 0, 4);
                dbVal = BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbMaxRecoveryVal = dbVal * 0.1;

                fs.Read(byteReadBuff, 0, 4);
                dbVal = BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbMinElasticOfCurve = dbVal * 0.1;
                fs.Read(byteReadBuff, 0, 4);
                dbVal = BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbMaxElasticOfCurve = dbVal * 0.1;
                fs.Seek(2, SeekOrigin.Current);
                while (fs.CanRead)
                {
                    int nReadBuffLen = fs.Read(byteReadBuff, 0, 1024);
                    if (nReadBuffLen < 1024)
                    {
                        for (int i = 0; i < nReadBuffLen; i++)
                            m_arrCurveData.Add(byteReadBuff[i]);

                        break;
                    }
                    m_arrCurveData.AddRange(byteReadBuff);


                }

            }
            catch (IOException)
            {
                fs.Close();
                return false;

            }
            fs.Close();            
            return true; ;
        }        

       /// <summary>
       /// 从标定数据转换
       /// </summary>
       /// <param name="arrByteData"></param>
       /// <param name="nImportTag">导入标记内部用0，标定工具导出的全表格式为1</param>
       /// <returns></returns>
        public bool Import(byte[] arrByteData, int nImportTag)
        {
            Init();
            switch (nImportTag)
            {
                case 0: //内部使用
                    
                    if (arrByteData.Length != (2 * TableColCount * TableRowCount + 2))
                        return false;
                    m_arrCurveData.AddRange(arrByteData);

                    break;
                case 1: //标定工具导出的数据
                    
                    break;
            }

            return true;
        }

     

        /// <summary>
        /// 导出为标定工具的全表格式（回弹值20～60，13个碳化深度）
        /// </summary>
        /// <returns></returns>
        public byte[] Export()
        {
            if (m_arrCurveData.Count < 1)
                return null;

            byte[] byRBufData = new byte[2 * 201 * 13 + 2];
           
            List<byte> buff = new List<byte>();
            buff.AddRange(byRBufData);

            double dbEMin = m_dbMinElasticOfCurve;
            double dbEMax = m_dbMaxElasticOfCurve;
            buff[0] = 0x55;

            int nStandardColCount = 201;
            int nCurveLength = 2 * nStandardColCount * 13 + 2;

            int nArrLength = m_arrCurveData.Count;
            int nDataReadIndex = 0;

            int nElasticBegin = 0;
            double dbTemp = (20.0 - dbEMin) / 0.2;
            if (dbTemp > 0)
                nElasticBegin = Convert.ToInt32(dbTemp + 0.0001);
            else
                nElasticBegin = Convert.ToInt32(dbTemp - 0.0001);

            int nElasticEnd = 0;
            dbTemp = (60.0 - dbEMax) / 0.2;
            if (dbTemp > 0)
                nElasticEnd = Convert.ToInt32(dbTemp + 0.0001);
            else
                nElasticEnd = Convert.ToInt32(dbTemp - 0.0001);

            int nWriteCount = 0;
            int nWriteCol = nStandardColCount;

            if (nElasticBegin >= 0)
            {
                nWriteCount = Convert.ToInt32((dbEMax - 20.0) / 0.2 + 1.01);
                nDataReadIndex = nElasticBegin * 2 + 2;
                int nColI = 0;
                int nPrintIndex = 2;
                for (int i = 1; i <= 13; i++)
                {
                    if (nWriteCol > nWriteCount)
                    {
                        nColI = 0;
                        while ((nPrintIndex < nCurveLength) && (nDataReadIndex < nArrLength) && (nColI < nWriteCount))
                        {
                            buff[nPrintIndex] = m_arrCurveData[nDataReadIndex];
                            buff[nPrintIndex + 1] = m_arrCurveData[nDataReadIndex + 1];
                            nPrintIndex += 2;
                            nDataReadIndex += 2;
                            nColI++;
                        }

                        while ((nPrintIndex < nCurveLength) && (nDataReadIndex < nArrLength) && (nColI < nWriteCol))
                        {
                            buff[nPrintIndex] = 0;
                            buff[nPrintIndex + 1] = 0;
                            nPrintIndex += 2;
                            nColI++;
                        }

                        nDataReadIndex += nElasticBegin * 2;
                      
                    }
                    else
                    {
                        int nRowBegin = nDataReadIndex;
                        nColI = 0;
                        while ((nPrintIndex < nCurveLength) && (nDataReadIndex < nArrLength) && (nColI < nWriteCol))
                        {
                            buff[nPrintIndex] = m_arrCurveData[nDataReadIndex];
                            buff[nPrintIndex + 1] = m_arrCurveData[nDataReadIndex + 1];
                            nPrintIndex += 2;
                            nDataReadIndex += 2;
                            nColI++;
                        }
                        nDataReadIndex = nRowBegin + nWriteCount * 2;
                        nDataReadIndex += nElasticBegin * 2;
                       
                    }


                }
            }
            else
            {
                nDataReadIndex = 2;
                int nColI = 0;
                int nZeroI = 0;
                int nPrintIndex = 2;
                int nZeroCount = (-1 * nElasticBegin) * 2;
                for (int i = 1; i <= 13; i++)
                {
                    if (nElasticEnd > 0)
                    {
                        nWriteCount = Convert.ToInt32((dbEMax - dbEMin) / 0.2 + 1.01);
                        nColI = 0;
                        nZeroI = 0;
                        while ((nPrintIndex < nCurveLength) && (nDataReadIndex < nArrLength) && (nColI < nWriteCol) && (nZeroI < nZeroCount))
                        {
                            buff[nPrintIndex] = 0;
                            buff[nPrintIndex + 1] = 0;
                            nPrintIndex += 2;
                            nColI++;
                            nZeroI += 2;
                        }
                        int nReadI = 0;
                        while ((nPrintIndex < nCurveLength) && (nDataReadIndex < nArrLength) && (nReadI < nWriteCount))
                        {
                            buff[nPrintIndex] = m_arrCurveData[nDataReadIndex];
                            buff[nPrintIndex + 1] = m_arrCurveData[nDataReadIndex + 1];
                            nPrintIndex += 2;
                            nDataReadIndex += 2;
                            nColI++;
                            nReadI++;
                        }
                        while ((nPrintIndex < nCurveLength) && (nDataReadIndex < nArrLength) && (nColI < nWriteCol))
                        {
                            buff[nPrintIndex] = 0;
                            buff[nPrintIndex + 1] = 0;
                            nPrintIndex += 2;
                            nColI++;
                        }
                    }
                    else
                    {
                        nWriteCount = Convert.ToInt32((dbEMax - dbEMin) / 0.2 + 1.01);
                        nColI = 0;
                        nZeroI = 0;
                        while ((nPrintIndex < nCurveLength) && (nDataReadIndex < nArrLength) && (nColI < nWriteCol) && (nZeroI < nZeroCount))
                        {
                            buff[nPrintIndex] = 0;
                            buff[nPrintIndex + 1] = 0;
                            nPrintIndex += 2;
                            nColI++;
                            nZeroI += 2;
                        }
                        int nTempIndex = nDataReadIndex;
                        while ((nPrintIndex < nCurveLength) && (nDataReadIndex < nArrLength) && (nColI < nWriteCol))
                        {
                            buff[nPrintIndex] = m_arrCurveData[nDataReadIndex];
                            buff[nPrintIndex + 1] = m_arrCurveData[nDataReadIndex + 1];
                            nPrintIndex += 2;
                            nDataReadIndex += 2;
                            nColI++;
                        }
                        nDataReadIndex = nTempIndex + nWriteCount * 2;
                    }

                }
            }


            return buff.ToArray();           
        }
        
        /// <summary>
        /// 保存曲线表
        /// </summary>
        /// <param name="strPathFileName">保存曲线的全路径</param>
        /// <returns></returns>
        public bool SaveToFile(string strPathFileName)
        {
            if (string.IsNullOrEmpty(strPathFileName))
                return false;
            
            FileStream fs = new FileStream(strPathFileName, FileMode.Create, FileAccess.Write);
             byte[] byteReadBuff=new byte[1024];            
            try
            {

                byteReadBuff = BitConverter.GetBytes(m_sVer);
                fs.Write(byteReadBuff, 0, 2);
                byteReadBuff = BitConverter.GetBytes((UInt32)(Math.Floor(m_dbMinRecoveryVal*10.0+0.5001)));
                fs.Write(byteReadBuff, 0, 4);
                byteReadBuff = BitConverter.GetBytes((UInt32)(Math.Floor(m_dbMaxRecoveryVal * 10.0 + 0.5001)));
                fs.Write(byteReadBuff, 0, 4);
                byteReadBuff = BitConverter.GetBytes((UInt32)(Math.Floor(m_dbMinElasticOfCurve * 10.0 + 0.5001)));
                fs.Write(byteReadBuff, 0, 4);
                byteReadBuff = BitConverter.GetBytes((UInt32)(Math.Floor(m_dbMaxElasticOfCurve * 10.0 + 0.5001)));
                fs.Write(byteReadBuff, 0, 4);
                byteReadBuff = BitConverter.GetBytes((UInt32)(Math.Floor(m_dbMinCarbVal * 10.0 + 0.5001)));
                fs.Write(byteReadBuff, 0, 4);
                byteReadBuff = BitConverter.GetBytes((UInt32)(Math.Floor(m_dbMaxCarbVal * 10.0 + 0.5001)));
                fs.Write(byteReadBuff, 0, 4);
                byteReadBuff = BitConverter.GetBytes((UInt32)(Math.Floor(m_dbCarbStep * 10.0 + 0.5001)));
                fs.Write(byteReadBuff, 0, 4);
                byteReadBuff = BitConverter.GetBytes((UInt32)(Math.Floor(m_dbElasticStep * 10.0 + 0.5001)));
                fs.Write(byteReadBuff, 0, 4);
                fs.Write(m_arrCurveData.ToArray(), 0, m_arrCurveData.Count);


            }
            catch (IOException)
            {
                fs.Close();
                return false;

            }
            fs.Close();
            return true;
        }
        /// <summary>
        /// 读取曲线表
        /// </summary>
        /// <param name="strPathFileName">保存曲线的全路径</param>
        /// <returns></returns>
        public bool LoadFile(string strPathFileName)
        {
            if (string.IsNullOrEmpty(strPathFileName))
                return false;

            FileStream fs = new FileStream(strPathFileName, FileMode.Open, FileAccess.Read);
            byte[] byteReadBuff = new byte[1024];
            uint dbVal = 0;
            try
            {                

                fs.Read(byteReadBuff, 0, 2);
                m_sVer = BitConverter.ToUInt16(byteReadBuff, 0);
                fs.Read(byteReadBuff, 0, 4);
                dbVal =BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbMinRecoveryVal=dbVal*0.1;

                fs.Read(byteReadBuff, 0, 4);
                dbVal = BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbMaxRecoveryVal = dbVal * 0.1;

                fs.Read(byteReadBuff, 0, 4);
                dbVal = BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbMinElasticOfCurve = dbVal * 0.1;
                fs.Read(byteReadBuff, 0, 4);
                dbVal = BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbMaxElasticOfCurve = dbVal * 0.1;

                fs.Read(byteReadBuff, 0, 4);
                dbVal = BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbMinCarbVal = dbVal * 0.1;
                fs.Read(byteReadBuff, 0, 4);
                dbVal = BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbMaxCarbVal = dbVal * 0.1;

                fs.Read(byteReadBuff, 0, 4);
                dbVal = BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbCarbStep = dbVal * 0.1;

                fs.Read(byteReadBuff, 0, 4);
                dbVal = BitConverter.ToUInt32(byteReadBuff, 0);
                m_dbElasticStep = dbVal * 0.1;

                while (fs.CanRead)
                {              
                    int nReadBuffLen = fs.Read(byteReadBuff, 0, 1024);
                    if (nReadBuffLen < 1024)
                    {
                        for (int i = 0; i < nReadBuffLen; i++)
                            m_arrCurveData.Add(byteReadBuff[i]);

                        break;
                    }
                    m_arrCurveData.AddRange(byteReadBuff);


                }

            }
            catch (IOException)
            {
                fs.Close();
                return false;

            }
            fs.Close();
            return true;
        }
        /// <summary>
        /// 克隆函数，克隆本身
        /// </summary>
        /// <returns></returns>
        public CCurveTable Clone()
        {
            CCurveTable table = MemberwiseClone() as CCurveTable;
            table.m_arrCurveData = new List<byte>(m_arrCurveData);
            return table;
        }

       
    }
}
