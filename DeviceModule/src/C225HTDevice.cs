/*
 * Wraps one rebound hammer model as a single shared instance that reads the test members held in
 * the base class's part list, lets callers mark them as selected, and turns the raw bytes fetched
 * for each selected member into part, area, rebound and carbonation records. The index-based
 * getters cast each list entry to PartInforList_225 and throw when the index is out of range.
 * GetPartInforAt and SetPartInforAt instead return null or do nothing. ImportSelParts clears
 * _intermediateData and builds a CPartData shell for each selected member. It then hands that
 * shell to ImportPart, which calls GetPartData to fill _byteArrData, decodes it into the shell and
 * adds the result to _intermediateData. DelSelParts deletes the selected members by id and reports
 * how many succeeded.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Net.NetworkInformation;
using System.IO.Ports;
using System.Net.Sockets;
namespace DeviceModule
{
    public class C225HTDevice:CSeriesHammerDevice
    {
         /// <summary>
         /// Double-checked locking: volatile makes a fully built instance visible to other threads
         /// that pass the unlocked null check.
         /// </summary>
         private static volatile C225HTDevice instance = null; 
        private static object syncRoot = new Object();
        /// <summary>
        /// Private, so getInstance is the only way to create the object; the two numbers go
        /// straight to the base constructor.
        /// </summary>
        private C225HTDevice()
            : base(1664, 384)
        { 

        }
        public static C225HTDevice getInstance()  
        {  
        if (instance == null)  
        {  
            lock (syncRoot)  
            {  
                // The second check inside the lock stops two threads that both saw null from each
                // creating an instance.
                if (instance == null)   
                    instance = new C225HTDevice();  
            }  
        }   
        return instance;  
    }  

        public bool GetSelectedFromPartInforAt(int nIndex)
        {
            try
            {
                // checkedIndex throws before the cast; the cast itself throws InvalidCastException
                // if the entry is not a PartInforList_225, and every getter below follows the same
                // pattern.
                checkedIndex(nIndex);
                return ((PartInforList_225)_partInforList[nIndex]).IsSelected;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DateTime GetModifyTimeFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_225)_partInforList[nIndex]).ModifyTime;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public uint GetPartIdFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_225)_partInforList[nIndex]).PartInfor.partId;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public uint GetCreateTimeFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_225)_partInforList[nIndex]).PartInfor.createTime;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取测区数
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public UInt16 GetAreaCountFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_225)_partInforList[nIndex]).PartInfor.areaCount;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public float GetStrengthFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_225)_partInforList[nIndex]).PartInfor.strength;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public float GetMinStrengthFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_225)_partInforList[nIndex]).PartInfor.minStrength;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public float GetAverageStrengthFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_225)_partInforList[nIndex]).PartInfor.averageStrength;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public float GetStandardDeviationFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_225)_partInforList[nIndex]).PartInfor.standardDeviation;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取规程
        /// </summary>
        /// <param name="nIndex">构件在设备中的索引</param>
        /// <returns></returns>
        public byte GetSpecInfoFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_225)_partInforList[nIndex]).PartInfor.specInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public Int16 GetDmFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_225)_partInforList[nIndex]).PartInfor.dm;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void checkedIndex(int index)
        {
            // Valid indexes are 0 to Count-1, so with Count 3 only 0, 1 and 2 pass, and an empty
            // list rejects every index.
            if (index < 0 || index >(_partInforList.Count - 1))
            {
                throw new Exception("索引越界");
            }

        }
        public PartInforList_225 GetPartInforAt(int nIndex)
        {
            // Unlike the getters above, an out-of-range index yields null rather than an
            // exception.
            if (nIndex < 0 || nIndex > (_partInforList.Count - 1)) return null;
            return (PartInforList_225)_partInforList[nIndex];
        }

        public void SetPartInforAt(int nIndex, bool Selected)
        {
            // Out-of-range indexes are ignored silently, so a stale index from the UI changes
            // nothing.
            if (nIndex < 0 || nIndex >= _partInforList.Count) return;
            PartInforList_225 part = (PartInforList_225)_partInforList[nIndex];
            part.IsSelected = Selected;
            _partInforList[nIndex] = part;
        }
        /// <summary>
        /// 读取构件前测量构件中的测区数
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public override UInt16 getAreaCount(uint ID)
        {
            // Linear scan that returns the area count of the first member whose id matches; 0 is
            // returned when no member matches.
            foreach (CommandDataInformation message in _partInforList)
            {
                if (((PartInforList_225)message).PartInfor.partId == ID)
                {
                    return ((PartInforList_225)message).PartInfor.areaCount;

                }
            }
            return 0;
        }
        /// <summary>
        /// 删除选中的构件
        /// </summary>
        public override void DelSelParts()
        {
            // With no members the method returns without showing any tip.
            if (GetPartCount() < 1) return;
            int nSum = 0;
            int nDelSuc = 0;
            // GetPartCount is re-read on every pass rather than cached.
            for (int i = 0; i < GetPartCount(); i++)
            {
                if (GetSelectedFromPartInforAt(i))
                {
                    nSum += 1;
                    if (DeletePartByPartID(GetPartIdFromPartInforAt(i)))
                        nDelSuc += 1;
                }
            }
            // When nothing is selected, both counts are 0 and the success tip reports 0 deleted
            // members.
            if (nDelSuc == nSum)
                ShowTip("删除成功", String.Format("总共删除{0}个构件", nSum), true);
            else
                ShowTip("删除失败", String.Format("总共{0}个构件删除失败", nSum - nDelSuc), true);
        }
        /// <summary>
        /// 导入选中的构件
        /// </summary>
        public override void ImportSelParts()
        {
            if (GetPartCount() < 1) return;

            int nSum = 0;
            // Cleared first so that only members decoded in this run reach the consumer of
            // _intermediateData.
            _intermediateData.Clear();
            for (int i = 0; i < GetPartCount(); i++)
            {
                if (!GetSelectedFromPartInforAt(i)) continue;
                DataModule.CPartData part = new DataModule.CPartData();
                // D3 pads the id to at least three digits, e.g. id 7 gives 构件:007 and id 1234
                // gives 构件:1234; with PartNameSet the serial number and a hyphen come before the
                // digits.
                string partName = String.Format("构件:{0:D3}", GetPartIdFromPartInforAt(i));
                if (PartNameSet)
                    partName = String.Format("构件:{0}-{1:D3}", DeviceSN, GetPartIdFromPartInforAt(i));

                part.PartName = partName;
                part.TestTime = GetModifyTimeFromPartInforAt(i);
                part.PartStatus = DataModule.PartState.H;

                // Pour time is set to 28 days before the member's modify time.
                part.PourTime = GetModifyTimeFromPartInforAt(i).AddDays(-28);
                // String slots 10 and 11 receive the serial number and device name, and slots 16
                // and 17 get the fixed text 80.
                part.SetStrings(10, DeviceSN);
                part.SetStrings(16, "80");

                part.SetStrings(17, "80");


                part.SetStrings(11, DeviceName);

                // On success ImportPart has already decoded the readings into this same part
                // object and queued it in _intermediateData.
                if (ImportPart(GetPartIdFromPartInforAt(i), part))
                {
                    nSum += 1;
                }
                else
                {
                    ShowTip(String.Format("导入构件：{0}失败", GetPartIdFromPartInforAt(i)), "", true);
                }

            }
            // This tip always reports success with the count of imported members, even when some
            // members failed above.
            ShowTip("导入构件", String.Format("导入检测数据成功,总共导入{0}个构件", nSum), true);
        }
        public override bool ImportPart(uint ID, DataModule.CPartData partdata)
        {

            // GetPartData must fill _byteArrData for this id; on failure nothing is written to
            // partdata or queued.
            if (!GetPartData(ID))
            {
                return false;
            }
            // Layout read below: seconds since 1970 at offset 4, area count at 8, spec at 10,
            // calculation mode at 11, angle code at 12, side at 13, pump flag at 14, flags at 16
            // and 17, carbonation count at 18, then rebound readings from offset 19.
            byte[] arr = _byteArrData.ToArray();
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0);
            uint ii = BitConverter.ToUInt32(arr, 4);
            DateTime tii = start.AddSeconds(ii);

            IntermediateData obj = new IntermediateData();
            obj.SpecId = arr[10];
            // BitConverter.ToBoolean treats any nonzero byte as true.
            obj.IsModifiedByGB8170 = BitConverter.ToBoolean(arr, 16);
            obj.IsCalculatingAfterModifed = BitConverter.ToBoolean(arr, 17);
            partdata.CalMode = (int)arr[11];


            DataModule.TestSurState sta = new DataModule.TestSurState();
            // Only the listed codes map to specific angles; any other byte falls back to A__0, the
            // same as 0x00.
            switch (arr[12])
            {
                case 0xA6:
                    sta.angle = DataModule.TestAngle.A166;
                    break;
                case 0xC4:
                    sta.angle = DataModule.TestAngle.A196;
                    break;
                case 0xD3:
                    sta.angle = DataModule.TestAngle.A211;
                    break;
                case 0xE2:
                    sta.angle = DataModule.TestAngle.A226;
                    break;
                case 0x00:
                    sta.angle = DataModule.TestAngle.A__0;
                    break;
                case 0x1E:
                    sta.angle = DataModule.TestAngle.A___30;
                    break;
                case 0x2D:
                    sta.angle = DataModule.TestAngle.A___45;
                    break;
                case 0x3C:
                    sta.angle = DataModule.TestAngle.A_60;
                    break;
                case 0x5A:
                    sta.angle = DataModule.TestAngle.A_90;
                    break;
                default:
                    sta.angle = DataModule.TestAngle.A__0;
                    break;

            }
            sta.side = (DataModule.TestSide)arr[13];
            // A side byte outside the range B_Down to D_Side is replaced by A_Front.
            if (sta.side < DataModule.TestSide.B_Down || sta.side > DataModule.TestSide.D_Side)
                sta.side = DataModule.TestSide.A_Front;
            partdata.SideState = sta;
            partdata.IsPump = BitConverter.ToBoolean(arr, 14);
            // BitConverter reads in the machine's byte order, which is little-endian on x86
            // Windows.
            UInt16 areaCount = BitConverter.ToUInt16(arr, 8);
            for (UInt16 j = 0; j < areaCount; j++)
            {
                DataModule.CAreaData dat = new DataModule.CAreaData();
                dat.AreaName = String.Format("测区{0}", (j + 1));
                for (int i = 0; i < 16; i++)
                    dat.SetRebondDataAt(i, arr[j * 16 + i + (22 - 3)]);

                partdata.AddArea(dat);
            }

            int carbcount = arr[18];

            Int32 sumset = 0;
            // Carbonation data follows straight after the readings, e.g. 10 areas put the first
            // carbonation value at 19 + 160 = 179.
            int index = areaCount * 16 + 22 - 3;
            for (UInt16 i = 0; i < areaCount; i++)
            {
                DataModule.CAreaData dat = partdata.GetArea(i);
                // Only a count of exactly 3 gives an area three carbonation slots; any other count
                // is treated as one.
                if (carbcount == 3)
                    dat.CarbCount = 3;
                else
                    dat.CarbCount = 1;

                for (int j = 0; j < carbcount; j++)
                {
                    int da = BitConverter.ToInt16(arr, index);

                    // Raw values are hundredths: 150 becomes 1.50, and values that are negative or
                    // 1000 and above leave the slot unset.
                    if (da < 1000 && da >= 0)
                    {
                        dat.SetCarbDataAt(j, da * 0.01);
                        sumset += da;
                    }
                    index += 2;
                }

                //处理碳化值的显示
                if (dat.CarbCount == 1)
                {
                    // With one measurement, slots 1 and 2 are filled with CarbAveVal as it stands
                    // before the recalculation below.
                    dat.SetCarbDataAt(1, dat.CarbAveVal);
                    dat.SetCarbDataAt(2, dat.CarbAveVal);
                }


                // The average is recomputed from the slots just filled.
                dat.CarbAveVal = dat.CalAveCarb();

                // Each area's carbonation block is 22 bytes whatever the count; with 3 values, 6
                // bytes are read and 16 skipped, so with 10 areas the second area starts at 201.
                index += 22 - 2 * carbcount;

            }
            // partdata is the object ImportSelParts passed in, so the names and strings set there
            // travel with the decoded data.
            obj._partdata = partdata;

            _intermediateData.Add(obj);

            return true;
        }
    }
}
