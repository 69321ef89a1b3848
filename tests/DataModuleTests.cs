/*
 * Runs CProject and CBatch with SG2015Spec's formula. One test follows sixteen readings to an area
 * strength and shows that a 255 reading leaves the part without a conclusion. The other checks the
 * batch's second estimate on parts built by MainAppDataTests.AddPart.
 */
using DataModule;
using DataProcessModule;
using Xunit;

namespace Tests
{
    public class DataModuleTests
    {
        [Fact]
        public void ProjectComputesAPartFromTheReadingsItKeeps()
        {
            var prj = new CProject();
            prj.PrjName = "P1";
            prj.SetMySpec(new SG2015Spec());        // a formula spec: 0.02497*Rm^2.016
            var part = new CPartData();
            var area = new CAreaData();
            for (int i = 0; i < 16; i++) area.AddRebound(30 + i);
            part.AddArea(area);
            // With true the part is computed at once: no CalParts call comes before the strength
            // check, and the part receives ID M001.
            prj.AddPart(part, true);

            var got = prj.GetPartAt(0);
            Assert.Equal("M001", got.PartID);
            Assert.Equal("P1", got.GetArea(0).PrjName);
            Assert.Equal(37.2, got.GetArea(0).AreaStrengthHS, 6);    // Rm 37.5, the middle ten of 30..45

            got.GetArea(0).SetRebondDataAt(15, 255);   // 255 is "no reading"
            prj.CalParts(0, false);
            // After recalculation the 255 reading is stored as -1.
            Assert.Equal(-1, got.GetArea(0).GetRebondDataAt(15));
            Assert.Equal("构件数据不完整,无法计算结论", got.PartConclusion);
        }

        [Fact]
        public void BatchSecondEstimateIsTheMeanOfThePartMinimums()
        {
            var prj = new CProject();
            prj.SetMySpec(new SG2015Spec());
            var batch = new CBatch();
            foreach (int rm in new[] { 34, 36 })   // Rm 34 gives 30.5 MPa, Rm 36 gives 34.3 MPa
                batch.AddPart(MainAppDataTests.AddPart(prj, null, rm));
            prj.AddBatch(batch);

            Assert.Equal(36.9.ToString("N1"), batch.GetFcu2());   // 1.14 * (30.5 + 34.3) / 2 parts
        }
    }
}
