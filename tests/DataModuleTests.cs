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
            prj.AddPart(part, true);

            var got = prj.GetPartAt(0);
            Assert.Equal("M001", got.PartID);
            Assert.Equal("P1", got.GetArea(0).PrjName);
            Assert.Equal(37.2, got.GetArea(0).AreaStrengthHS, 6);    // Rm 37.5, the middle ten of 30..45

            got.GetArea(0).SetRebondDataAt(15, 255);   // 255 is "no reading"
            prj.CalParts(0, false);
            Assert.Equal(-1, got.GetArea(0).GetRebondDataAt(15));
            Assert.Equal("构件数据不完整,无法计算结论", got.PartConclusion);
        }
    }
}
