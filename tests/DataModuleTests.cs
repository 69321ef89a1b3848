using DataModule;
using Xunit;

namespace Tests
{
    public class DataModuleTests
    {
        [Fact]
        public void ProjectKeepsPartsAreasAndReadings()
        {
            var prj = new CProject();
            prj.PrjName = "P1";
            var part = new CPartData();
            prj.AddPartFromDB(part);
            var area = new CAreaData();
            for (int i = 0; i < 16; i++) area.AddRebound(30 + i);
            part.AddArea(area);

            var got = prj.GetPartAt(0).GetArea(0);
            Assert.Equal("P1", got.PrjName);
            Assert.Equal(45, got.GetRebondDataAt(15));
            Assert.True(got.IsEffective);

            got.SetRebondDataAt(15, 255);          // 255 is "no reading"
            Assert.Equal(-1, got.GetRebondDataAt(15));
            Assert.False(got.IsEffective);
            Assert.Null(prj.GetPartAt(1));
        }
    }
}
