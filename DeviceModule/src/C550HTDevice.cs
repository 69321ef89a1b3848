/*
 * Wraps a second hammer model as a single shared instance that reads its test members from the
 * base class's part list, exposes them through index-based getters cast to PartInforList_550, and
 * deletes or imports the selected ones. ImportSelParts builds a CPartData shell for each selected
 * member, including the curve as calculation mode. It then calls ImportPart, which picks a
 * byte-layout reader from _currentCommandVersion. Both readers call GetPartData to fill
 * _byteArrData before decoding. Unlike the other model, the readers only fill the shell, and
 * ImportSelParts itself queues each successful part in _intermediateData.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Net.NetworkInformation;
using System.IO.Ports;
using System.Net.Sockets;
namespace DeviceModule
{
    public class C550HTDevice:CSeriesHammerDevice
    {
          /// <summary>
          /// Double-checked locking with volatile, so other threads never see a partly built
          /// instance.
          /// </summary>
          private static volatile C550HTDevice instance = null; 
        private static object syncRoot = new Object();
        /// <summary>
        /// Private, so getInstance is the only way to create the object; the two numbers go
        /// straight to the base constructor.
        /// </summary>
        private C550HTDevice()
            : base(1664, 368)
        { 

        }
        public static C550HTDevice getInstance()  
        {  
        if (instance == null)  
        {  
            lock (syncRoot)  
            {  
                if (instance == null)   
                    instance = new C550HTDevice();  
            }  
        }   
        return instance;  
    }  

        public bool GetSelectedFromPartInforAt(int nIndex)
        {
            try
            {
                // Throws for an out-of-range index; the cast throws if the entry is not a
                // PartInforList_550, and every getter below follows this pattern.
                checkedIndex(nIndex);
                return ((PartInforList_550)_partInforList[nIndex]).IsSelected;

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
                return ((PartInforList_550)_partInforList[nIndex]).ModifyTime;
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
                return ((PartInforList_550)_partInforList[nIndex]).PartInfor.partId;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public UInt16 GetAreaCountFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_550)_partInforList[nIndex]).PartInfor.areaCount;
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
                return ((PartInforList_550)_partInforList[nIndex]).PartInfor.strength;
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
                return ((PartInforList_550)_partInforList[nIndex]).PartInfor.minStrength;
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
                return ((PartInforList_550)_partInforList[nIndex]).PartInfor.averageStrength;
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
                return ((PartInforList_550)_partInforList[nIndex]).PartInfor.standardDeviation;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public byte GetSpecFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_550)_partInforList[nIndex]).PartInfor.spec;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public byte GetCurveFromPartInforAt(int nIndex)
        {
            try
            {
                checkedIndex(nIndex);
                return ((PartInforList_550)_partInforList[nIndex]).PartInfor.curve;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void checkedIndex(int index)
        {
            // Valid indexes are 0 to Count-1; an empty list rejects every index.
            if (index < 0 || index >(_partInforList.Count - 1))
            {
                throw new Exception("索引越界");
            }

        }
        public PartInforList_550 GetPartInforAt(int nIndex)
        {
            // Returns null for a bad index instead of throwing.
            if (nIndex < 0 || nIndex > (_partInforList.Count - 1)) return null;
            return (PartInforList_550)_partInforList[nIndex];
            
        }

        public void SetPartInforAt(int nIndex, bool Selected)
        {
            // Out-of-range indexes are ignored without any error.
            if (nIndex < 0 || nIndex >= _partInforList.Count) return;
            PartInforList_550 part = (PartInforList_550)_partInforList[nIndex];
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
            // Returns the area count of the first member with a matching id, or 0 when none
            // matches.
            foreach (CommandDataInformation message in _partInforList)
            {
                if (((PartInforList_550)message).PartInfor.partId == ID)
                {
                    return ((PartInforList_550)message).PartInfor.areaCount;

                }
            }
            return 0;
        }
        /// <summary>
        /// 删除选中的构件
        /// </summary>
        public override void DelSelParts()
        {
            // With no members the method returns without a tip.
            if (GetPartCount() < 1) return;
            int nSum = 0;
            int nDelSuc = 0;
            for (int i = 0; i < GetPartCount(); i++)
            {
                if (GetSelectedFromPartInforAt(i))
                {
                    nSum += 1;
                    if (DeletePartByPartID(GetPartIdFromPartInforAt(i)))
                        nDelSuc += 1;
                }
            }
            // With nothing selected, both counts are 0 and the success tip reports 0.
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
            // Cleared so that only members imported in this run are queued.
            _intermediateData.Clear();
            for (int i = 0; i < GetPartCount(); i++)
            {
                if (!GetSelectedFromPartInforAt(i)) continue;
                DataModule.CPartData part = new DataModule.CPartData();
                // D3 pads ids to three digits, e.g. 7 gives 构件:007; PartNameSet puts the serial
                // number and a hyphen first.
                string partName = String.Format("构件:{0:D3}", GetPartIdFromPartInforAt(i));
                if (PartNameSet)
                    partName = String.Format("构件:{0}-{1:D3}", DeviceSN, GetPartIdFromPartInforAt(i));

                part.PartName = partName;
                part.TestTime = GetModifyTimeFromPartInforAt(i);
                part.PartStatus = DataModule.PartState.H;

                // Pour time is set to 28 days before the modify time; ImportPart_V2 later replaces
                // it with the time stored on the device.
                part.PourTime = GetModifyTimeFromPartInforAt(i).AddDays(-28);
                // String slots 10 and 11 take the serial number and device name, and slots 16 and
                // 17 the fixed text 83.
                part.SetStrings(10, DeviceSN);
                part.SetStrings(16, "83");

                part.SetStrings(17, "83");


                part.SetStrings(11, DeviceName);
                // ImportPart_V1 keeps this curve value, while ImportPart_V2 resets CalMode to 0.
                part.CalMode = (int)GetCurveFromPartInforAt(i);
                if (ImportPart(GetPartIdFromPartInforAt(i), part))
                {
                    nSum += 1;
                    // Queued here only after a successful import, because neither reader adds to
                    // _intermediateData.
                    IntermediateData obj = new IntermediateData();
                    obj._partdata = part;
                    _intermediateData.Add(obj);
                }
                else
                {
                    ShowTip(String.Format("导入构件：{0}失败", GetPartIdFromPartInforAt(i)), "", true);
                }

            }

            // This tip always reports success with the count, even if some members failed.
            ShowTip("导入构件", String.Format("导入检测数据成功,总共导入{0}个构件", nSum), true);
        }
        /// <summary>
        /// 兼容原来版本的导入构件
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="part"></param>
        /// <returns></returns>
        public bool ImportPart_V1(uint ID, DataModule.CPartData part)
        {

            // GetPartData must fill _byteArrData; on failure the part is left without areas.
            if (!GetPartData(ID))
            {
                return false;
            }
            DataModule.CPartData data = part;
            // In this layout the area count is at offset 4, and reading i of area j is at 6 + 16j
            // + i, e.g. area 1, reading 0 is at 22.
            UInt16 areaCount = BitConverter.ToUInt16(_byteArrData.ToArray(), 4);
            for (UInt16 j = 0; j < areaCount; j++)
            {
                DataModule.CAreaData dat = new DataModule.CAreaData();
                dat.AreaName = String.Format("测区{0}", (j + 1));
                for (int i = 0; i < 16; i++)
                    dat.SetRebondDataAt(i, _byteArrData[j * 16 + i + (10 - 4)]);
                data.AddArea(dat);
            }
            return true;
        }
        /// <summary>
        /// 专门为550构件设备提供的导入构件
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="partdata"></param>
        /// <returns></returns>
        public bool ImportPart_V2(uint ID, DataModule.CPartData partdata)
        {

            if (!GetPartData(ID))
            {
                return false;
            }
            // Same header offsets as the other model's reader: seconds at 4, area count at 8, pump
            // flag at 14, carbonation count at 18, readings from 19.
            byte[] arr = _byteArrData.ToArray();
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0);
            uint ii = BitConverter.ToUInt32(arr, 4);
            DateTime tii = start.AddSeconds(ii);
            // The base DateTime has unspecified kind, so ToLocalTime treats it as UTC and shifts
            // it to the local time zone.
            partdata.PourTime = tii.ToLocalTime();

            // Overrides the curve value that ImportSelParts placed in CalMode.
            partdata.CalMode = 0;
            partdata.IsPump = BitConverter.ToBoolean(arr, 14);
            UInt16 areaCount = BitConverter.ToUInt16(arr, 8);
            for (UInt16 j = 0; j < areaCount; j++)
            {
                DataModule.CAreaData dat = new DataModule.CAreaData();
                dat.AreaName = String.Format("测区{0}", (j + 1));
                // Reading i of area j is at 19 + 16j + i.
                for (int i = 0; i < 16; i++)
                    dat.SetRebondDataAt(i, arr[j * 16 + i + (22 - 3)]);

                partdata.AddArea(dat);
            }

            int carbcount = arr[18];

            Int32 sumset = 0;
            // Carbonation values follow the readings, e.g. 10 areas start them at offset 179.
            int index = areaCount * 16 + 22 - 3;
            for (UInt16 i = 0; i < areaCount; i++)
            {
                DataModule.CAreaData dat = partdata.GetArea(i);
                // Three slots only for a count of exactly 3; any other count gives one slot.
                if (carbcount == 3)
                    dat.CarbCount = 3;
                else
                    dat.CarbCount = 1;

                for (int j = 0; j < carbcount; j++)
                {
                    int da = BitConverter.ToInt16(arr, index);

                    // Hundredths: 250 becomes 2.50, and negative values or values of 1000 and
                    // above are left out.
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
                    // A single value is spread to slots 1 and 2 using CarbAveVal as it stands
                    // before the recalculation.
                    dat.SetCarbDataAt(1, dat.CarbAveVal);
                    dat.SetCarbDataAt(2, dat.CarbAveVal);
                }


                dat.CarbAveVal = dat.CalAveCarb();

                // Each area's block is 10 bytes, e.g. with 3 values, 6 bytes are read and 4
                // skipped, so the second of 10 areas starts at 189.
                index += 10 - 2 * carbcount;

            }

            return true;
        }
        public override bool ImportPart(uint ID, DataModule.CPartData part)
        {

            bool result = false;
            // Only versions 1 and 2 have readers; any other version leaves result false, so
            // ImportSelParts shows a failure tip for the member.
            switch (_currentCommandVersion)
            {
                case 1://旧的版本
                    result = ImportPart_V1(ID, part);
                    break;
                case 2:
                    result = ImportPart_V2(ID, part);//新的版本
                    break;
            }

            return result;
        }
    }
}
