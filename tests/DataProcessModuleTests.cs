/*
 * Checks the strength calculations of the specifications in DataProcessModule. Part builds inputs
 * where every area holds sixteen equal readings, so an area's Rm is the value given. Project sets
 * the spec and adds the parts; results are read right after, with no separate calculation call.
 * Curve tests fill a byte table from a simple formula and pass it through Import, SaveToFile,
 * LoadFile and spec files before checking lookups. Other tests cover batch statistics, correction
 * modes, the carbonation choice, falling back to the minimum, outliers, a port grade verdict and
 * single-area cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using DataModule;
using DataProcessModule;
using Xunit;

namespace Tests
{
    public class DataProcessModuleTests
    {
        // One area per rebound value (16 equal readings), carbonation entered the way PartForm does.
        static CPartData Part(ISpecification spec, int[] rm, double[] carb = null)
        {
            var part = new CPartData();
            part.DesignClass = DesignClass.C30;
            for (int a = 0; a < rm.Length; a++)
            {
                var area = new CAreaData();
                for (int i = 0; i < 16; i++) area.AddRebound(rm[a]);
                // Depths repeat over the areas by a % carb.Length, so { 1.0, 2.0 } on four areas
                // gives 1, 2, 1, 2; no array means 0 mm everywhere.
                double c = carb == null ? 0.0 : carb[a % carb.Length];
                // CarbCount is set from the spec before the loop fills each of its slots with the
                // same depth.
                area.CarbCount = spec.CarbCount;
                area.CarbAveVal = c;
                for (int i = 0; i < spec.CarbCount; i++) area.SetCarbDataAt(i, c);
                // A negative depth marks an area with no carbonation: the values are set first and
                // then cleared, which the -1 depths in the carbonation test rely on.
                if (c < 0) area.ClearCarb();
                part.AddArea(area);
            }
            part.CarbTestCount = spec.CarbCount;
            return part;
        }

        static CProject Project(ISpecification spec, params CPartData[] parts)
        {
            var prj = new CProject();
            prj.SetMySpec(spec);
            foreach (var p in parts) prj.AddPart(p, false);
            return prj;
        }

        /// <summary>
        /// Five Rm values twice over; with SG2015Spec they give areas from 30.5 MPa (Rm 34) upward,
        /// a mean of 34.3 and a deviation of 2.86.
        /// </summary>
        static readonly int[] Ten = { 34, 35, 36, 37, 38, 34, 35, 36, 37, 38 };

        [Fact]
        public void FormulaSpecComputesAreasPartAndProject()
        {
            var spec = new SG2015Spec();   // 0.02497*Rm^2.016, no curve table
            var part = Part(spec, Ten);
            var prj = Project(spec, part);

            Assert.Equal("JTS 239-2015", part.SpecID);
            // Area 2 has Rm 36, which gives 34.3 MPa by the formula.
            Assert.Equal(34.3, part.GetArea(2).AreaStrengthHS, 6);
            Assert.Equal(30.5, part.PartMin, 6);
            Assert.Equal(34.3, part.PartAve, 6);
            Assert.Equal(2.86, part.PartSD, 6);
            Assert.Equal(29.6, part.PartStren, 6);   // 34.32 - 1.645*2.862

            // Raising area 0 from Rm 34 to 38 and recalculating lifts the mean from 34.3 to 35.1.
            for (int i = 0; i < 16; i++) part.GetArea(0).SetRebondDataAt(i, 38);
            prj.CalProjectResult();
            Assert.Equal(35.1, part.PartAve, 6);
        }

        [Theory]
        [InlineData(typeof(AH2015Spec))] [InlineData(typeof(AH2015HSpec))] [InlineData(typeof(SXHighSpec))]
        [InlineData(typeof(FJ2015Spec))] [InlineData(typeof(GK2000Spec))] [InlineData(typeof(GZ1995Spec))]
        [InlineData(typeof(HighSpec))] [InlineData(typeof(JS2015Spec))] [InlineData(typeof(SC2013HS))]
        [InlineData(typeof(SD2013Spec))] [InlineData(typeof(SD2013HSpec))] [InlineData(typeof(SG2006Spec))]
        [InlineData(typeof(SH2007Spec))] [InlineData(typeof(SY1998Spec))] [InlineData(typeof(SZ2016Spec))]
        [InlineData(typeof(ZJ2016Spec))]
        public void EveryFormulaSpecComputesWithoutCurveTable(Type t)
        {
            // Each spec is built by its parameterless constructor and cast to CSpecification to
            // reach GetCurveTable.
            var spec = (CSpecification)Activator.CreateInstance(t);
            var part = Part(spec, new[] { 44, 45, 46, 44, 45, 46, 44, 45, 46, 45 }, new[] { 1.0 });
            Project(spec, part);
            // No curve at index 0, yet a positive strength: these specs compute from their formula
            // alone.
            Assert.Null(spec.GetCurveTable(0));
            Assert.True(part.GetArea(0).AreaStrengthHS > 0);
            Assert.NotEqual("构件数据不完整,无法计算结论", part.PartConclusion);
        }

        [Fact]
        public void BatchResultFromItsParts()
        {
            var spec = new SG2015Spec();
            var p1 = Part(spec, Ten);
            var p2 = Part(spec, new[] { 36, 36, 36, 36, 36, 36, 36, 36, 36, 36 });
            var prj = Project(spec, p1, p2);
            var batch = new CBatch();
            batch.AddPart(p1);
            batch.AddPart(p2);
            prj.AddBatch(batch);

            // Statistics run over all 20 areas. P2's ten equal values add no spread, so p1's
            // squared deviations, about 9 × 2.86² ≈ 73.7, divided by 19 give the deviation 1.97.
            Assert.Equal(34.3, batch.BatchAve, 6);
            Assert.Equal(30.5, batch.BatchMin, 6);
            Assert.Equal(1.97, batch.BatchStandardDeviation, 6);
            Assert.Equal(31.1, batch.BatchStrenVal, 6);   // 34.3 - 1.645*1.97
            // The values are still computed even though the conclusion says there are too few
            // member parts.
            Assert.StartsWith("批量成员构件少于规程要求", batch.BatchConclusion);

            p2.GetArea(0).SetRebondDataAt(0, 255);       // a missing reading makes p2 ineffective
            prj.CalBatch(batch.ID);
            Assert.Equal("成员构件中存在无效的构件!", batch.BatchConclusion);
            // The estimate is reset to 0 rather than kept from the earlier calculation.
            Assert.Equal(0.0, batch.BatchStrenVal);
        }

        // Mode 1 multiplies the area strength by the core factor, mode 2 adds it, 0 ignores it;
        // an unset factor (NullModify) changes nothing.
        [Theory]
        [InlineData(typeof(SG2015Spec))]   // CSpecification.CalAreaVal
        [InlineData(typeof(AH2015Spec))]   // StengthModifyMode names
        [InlineData(typeof(SY1998Spec))]   // MODIFY_MULITPLY / MODIFY_ADD
        [InlineData(typeof(SXHighSpec))]   // PowerModifyMode names
        public void CorrectionModesNoneMultiplyAdd(Type t)
        {
            // A fresh spec and part for each call, so the mode and factor of one call cannot carry
            // into the next.
            Func<int, double, double> strength = (mode, factor) =>
            {
                var spec = (CSpecification)Activator.CreateInstance(t);
                spec.StengthModifyMode = mode;
                var part = Part(spec, new[] { 36, 36, 36 });
                part.XinModify = factor;
                Project(spec, part);
                return part.GetArea(0).AreaStrengthHS;
            };
            double none = strength(0, 1.1);
            // Compared to one decimal, since none is already rounded to 0.1: 34.3 × 1.1 = 37.73,
            // while the area strength the spec returns carries one decimal.
            Assert.Equal(none * 1.1, strength(CSpecification.MODIFY_MULITPLY, 1.1), 1);
            // Adding 3.0 keeps a single decimal on both sides, so six places can be demanded.
            Assert.Equal(none + 3.0, strength(CSpecification.MODIFY_ADD, 3.0), 6);
            Assert.Equal(none, strength(CSpecification.MODIFY_MULITPLY, CPartData.NullModify), 6);
        }

        [Fact]
        public void CarbonationByPartOrByArea()
        {
            var spec = new SG2015Spec();
            // Close depths: the part's mean (rounded to 0.5) is used for every area.
            var part = Part(spec, new[] { 36, 36, 36, 36 }, new[] { 1.0, 2.0 });
            Project(spec, part);
            Assert.Equal(PartEvaluation.BY_PART, part.PartEva);
            // The depths 1, 2, 1, 2 average 1.5, already on a 0.5 step.
            Assert.Equal(1.5, part.CarbAve, 6);
            Assert.Equal(30.7, part.GetArea(0).AreaStrengthHS, 6);   // 34.27*0.895
            Assert.Equal(30.7, part.GetArea(1).AreaStrengthHS, 6);

            // Depths more than 2 mm apart: each area uses its own.
            part = Part(spec, new[] { 36, 36, 36, 36 }, new[] { 0.0, 3.0 });
            Project(spec, part);
            Assert.Equal(PartEvaluation.BY_AREA, part.PartEva);
            // CarbAve reads -1 when each area keeps its own depth.
            Assert.Equal(-1.0, part.CarbAve, 6);
            // Area 0, at 0 mm, keeps the uncorrected 34.3 MPa.
            Assert.Equal(34.3, part.GetArea(0).AreaStrengthHS, 6);
            Assert.Equal(27.4, part.GetArea(1).AreaStrengthHS, 6);   // 34.27*0.80

            // Under 30% of the areas carry a depth: by area, the rest count as 0 mm.
            part = Part(spec, new[] { 36, 36, 36, 36 }, new[] { 3.0, -1, -1, -1 });
            Project(spec, part);
            Assert.Equal(PartEvaluation.BY_AREA, part.PartEva);
            Assert.StartsWith("碳化深度未录入完整", part.CarbConclusion);
            // Area 1, counted as 0 mm, keeps the uncorrected 34.3 MPa.
            Assert.Equal(34.3, part.GetArea(1).AreaStrengthHS, 6);
        }

        // A curve built from values the test sets: 10.0 MPa at Rm 20, +0.2 per 0.2 Rm, -0.5 per carbonation step.
        static byte[] CurveBytes()
        {
            var t = new CCurveTable();
            // Two bytes per cell plus two leading bytes that stay zero; cells start at offset 2.
            var data = new byte[2 * t.TableRowCount * t.TableColCount + 2];
            for (int c = 0; c < t.TableColCount; c++)
                for (int r = 0; r < t.TableRowCount; r++)
                {
                    // Cells go column by column, so cell (r, c) sits at 2 × (c × rows + r) + 2. v
                    // is in tenths of MPa, so row 80, column 2 gives 100 + 160 − 10 = 250, the
                    // 25.0 MPa expected at Rm 36 and 1 mm.
                    int v = 100 + 2 * r - 5 * c, i = 2 * (c * t.TableRowCount + r) + 2;
                    // Low byte first, then the high byte: little-endian 16-bit values.
                    data[i] = (byte)v;
                    data[i + 1] = (byte)(v >> 8);
                }
            return data;
        }

        [Fact]
        public void CurveFileSavedLoadedAndUsedBySpec()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            var made = new CCurveTable();
            Assert.True(made.Import(CurveBytes(), 0));
            Assert.True(made.SaveToFile(Path.Combine(dir, "a.ct")));

            var curve = new CCurveTable();
            Assert.True(curve.LoadFile(Path.Combine(dir, "a.ct")));
            // The reloaded curve has an upper value of 60.0 and a carbonation step of 0.5 mm,
            // which puts 1 mm in column 2.
            Assert.Equal(60.0, curve.MaxElasticOfCurve, 6);
            Assert.Equal(0.5, curve.CarbStep, 6);

            var spec = new HB2011Spec();            // JGJ/T23-2011: strength only from a curve
            Assert.True(spec.AddCurveTable(curve));
            // The spec is saved with its curve and read into a new instance, so the part below is
            // computed from what the file holds.
            Assert.True(spec.SaveFile(Path.Combine(dir, "spec.dat")));
            var loaded = new HB2011Spec();
            Assert.True(loaded.LoadFile(Path.Combine(dir, "spec.dat")));

            var part = Part(loaded, new[] { 36, 35 }, new[] { 1.0 });
            var prj = Project(loaded, part);
            Assert.Equal("默认001", prj.GetCurveName(0));
            Assert.Equal(25.0, part.GetArea(0).AreaStrengthHS, 6);   // row 80, column 2
            // Rm 35 is row 75: 100 + 150 − 10 = 240, so 24.0 MPa.
            Assert.Equal(24.0, part.GetArea(1).AreaStrengthHS, 6);
            Directory.Delete(dir, true);
        }

        // A file laid out like SaveFile's but with a list of strings where the curve list belongs.
        [Fact]
        public void SpecFileHoldingAnotherTypeIsRefused()
        {
            // GetTempFileName creates an empty file, which File.Create then overwrites.
            string f = Path.GetTempFileName();
            // The objects are serialized one after another into a single stream, as separate
            // records for LoadFile to read in turn.
            using (var fs = File.Create(f))
                foreach (object o in new object[] { "回弹法", "JGJ/T23-2011", false, false, 0, 0.0, 0.0, new List<string> { "默认001" } })
                    new BinaryFormatter().Serialize(fs, o);
            // The test expects LoadFile to throw SerializationException here rather than return
            // false.
            Assert.Throws<SerializationException>(() => new HB2011Spec().LoadFile(f));
            File.Delete(f);
        }

        [Fact]
        public void ShippedCurveCellsOutsideTenToSixtyReadAsMarks()
        {
            var spec = new HB2011Spec();
            // The shipped spec file has to be present in the test output folder.
            Assert.True(spec.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HB2011Spec.spec")));
            CCurveTable curve = spec.GetCurveTable(0);
            Assert.Equal(CCurveTable.STRENGTH_MIN_MASK, curve.GetRecoverVal(24.2, 6.0));   // 9.2 MPa
            Assert.Equal(10.0, curve.GetRecoverVal(25.2, 6.0), 6);
            Assert.Equal(CCurveTable.STRENGTH_MAX_MASK, curve.GetRecoverVal(48.0, 0.0));   // 60.1 MPa
            Assert.Equal(CCurveTable.STRENGTH_MAX_MASK, curve.GetRecoverVal(47.9, 0.0));   // next to the mark

            var part = Part(spec, new[] { 50, 25 }, new[] { 0.0, 6.0 });   // depths 6 mm apart: each area its own
            part.SideState = new TestSurState { angle = (TestAngle)4, side = TestSide.side };   // horizontal, side face: no correction
            Project(spec, part);
            Assert.Equal(CCurveTable.STRENGTH_MAX_MASK, part.GetArea(0).AreaStrengthHS);
            Assert.Equal(CCurveTable.STRENGTH_MIN_MASK, part.GetArea(1).AreaStrengthHS);   // 9.9 MPa
            // One masked area is enough for the part to be reported as below 10.0 MPa and
            // estimated by the minimum.
            Assert.Equal("推定值<10.0(MPa), 按最小值推定", part.PartConclusion);
        }

        [Fact]
        public void OldCurveFileLoads()
        {
            string f = Path.GetTempFileName();
            using (var w = new BinaryWriter(File.Create(f)))
            {
                w.Write(0u);                 // skipped
                w.Write((ushort)100);        // version
                w.Write(100u); w.Write(600u); w.Write(200u); w.Write(600u);   // strength 10-60, Rm 20-60, x10
                w.Write((ushort)0);          // skipped
                w.Write(CurveBytes());
            }
            var curve = new CCurveTable();
            Assert.True(curve.LoadOldCurveTable(f));
            File.Delete(f);
            Assert.Equal(60.0, curve.MaxRecoveryVal, 6);
            // The cell data is the same as for Import, so Rm 36 at 1 mm reads row 80, column 2:
            // 25.0 MPa.
            Assert.Equal(25.0, curve.GetRecoverVal(36.0, 1.0), 6);
        }

        [Fact]
        public void CurveLookupInterpolatesClampsAndMasks()
        {
            var curve = new CCurveTable();
            curve.Import(CurveBytes(), 0);
            Assert.Equal(25.5, curve.GetRecoverVal(36.5, 1.0), 6);    // halfway between rows 82 and 83
            Assert.Equal(20.0, curve.GetRecoverVal(36.0, 9.0), 6);    // depth beyond 6 mm reads the 6 mm column
            // Depth clamps to the last column, but an Rm below 20 or above 60 returns a mask value
            // instead of an edge cell.
            Assert.Equal(CCurveTable.STRENGTH_MIN_MASK, curve.GetRecoverVal(19.9, 0));
            Assert.Equal(CCurveTable.STRENGTH_MAX_MASK, curve.GetRecoverVal(60.1, 0));
        }

        [Fact]
        public void PartFallsBackToMinimumWhenFewAreasOrOutOfRange()
        {
            var spec = new SG2015Spec();
            // With only three areas the estimate is the minimum, 30.5 MPa at Rm 34, and the
            // deviation stays 0.
            var part = Part(spec, new[] { 34, 36, 38 });
            Project(spec, part);
            Assert.Equal(30.5, part.PartStren, 6);
            Assert.Equal(0.0, part.PartSD);
            Assert.Equal("推定值=30.5(MPa), 按最小值推定", part.PartConclusion);

            // A single area below 10 MPa masks the whole part's estimate.
            part = Part(spec, new[] { 19, 35, 36, 37, 38, 34, 35, 36, 37, 38 });   // Rm 19 gives 9.4 < 10
            Project(spec, part);
            Assert.Equal(CCurveTable.STRENGTH_MIN_MASK, part.PartStren);
            Assert.Equal("推定值<10.0(MPa), 按最小值推定", part.PartConclusion);
        }

        [Fact]
        public void PortSpecJudgesAPartAgainstItsDesignGrade()
        {
            var spec = new GK2000Spec();
            var part = Part(spec, new[] { 25, 25, 26, 25, 26 });   // mean 13.8 MPa, far below C30
            Project(spec, part);
            // In all three assertions, this spec's part conclusion begins with a space.
            Assert.StartsWith(" 构件不合格", part.PartConclusion);

            part = Part(spec, new[] { 42, 42, 43, 42, 43 });       // mean 37.7, minimum 37.0
            Project(spec, part);
            Assert.StartsWith(" 构件合格", part.PartConclusion);

            part = Part(spec, new[] { 42, 42, 43, 42, 43 });
            part.DesignClass = DesignClass.UnInput;                 // no grade entered: no verdict
            Project(spec, part);
            Assert.Equal(" 构件标准差=0.99, 平均值/最小值=37.7/37.0", part.PartConclusion);
        }

        // A batch without masked areas gets its estimate and the result line, as a part does.
        [Fact]
        public void PortSpecBatchGetsItsEstimate()
        {
            var spec = new GK2000Spec();
            var part = Part(spec, new[] { 34, 40, 40, 40, 40, 40, 40, 40, 40, 40 });
            var prj = Project(spec, part);
            var batch = new CBatch();
            batch.AddPart(part);
            prj.AddBatch(batch);
            // Areas 24.4 and 9 × 33.5 MPa: 32.6 − 1.645 × 2.88 = 27.86, above the minimum.
            Assert.Equal(27.9, batch.BatchStrenVal, 6);
            // The estimate and the mean/minimum carry one decimal, and the deviation carries two.
            Assert.Equal("推定值 = 27.9(MPa)    标准差 = 2.88  平均值/最小值 = 32.6/24.4", batch.CalConclusion);
        }

        [Fact]
        public void ShandongBatchLeavesOutliersOutOfTheMeanAndTakesFewAreas()
        {
            var spec = new SD2013Spec();
            var p1 = Part(spec, new[] { 35, 36, 37, 35, 36, 37 });
            var p2 = Part(spec, new[] { 36, 35, 37, 36, 35, 25 });   // Rm 25 gives 16.2 MPa, far below the rest
            var prj = Project(spec, p1, p2);
            var batch = new CBatch();
            batch.AddPart(p1);
            batch.AddPart(p2);
            prj.AddBatch(batch);
            // One area is counted as a strong outlier, yet the conclusion still calls the result
            // valid.
            Assert.StartsWith("计算结论有效  高度异常数据:1", batch.BatchConclusion);
            // 375.0 / 11 = 34.09, which rounds to 34.1.
            Assert.Equal(34.1, batch.BatchAve, 6);   // the 11 areas kept sum to 375.0

            var few = Part(spec, new[] { 35, 36, 37 });
            prj = Project(spec, few);
            batch = new CBatch();
            batch.AddPart(few);
            prj.AddBatch(batch);
            // Three areas fall short of the ten the conclusion asks for.
            Assert.Equal("批量成员构件少于规程要求,测区数量应不少于10个！", batch.BatchConclusion);
        }

        // A part with a single area, alone in its batch: no deviation, so nothing may become NaN.
        [Theory]
        [InlineData(typeof(GK2000Spec), 36)] [InlineData(typeof(SG2006Spec), 36)] [InlineData(typeof(SG2015Spec), 36)]
        [InlineData(typeof(SH2007Spec), 36)] [InlineData(typeof(GZ1995Spec), 36)] [InlineData(typeof(SY1998Spec), 36)]
        [InlineData(typeof(ZJ2016Spec), 36)] [InlineData(typeof(HighSpec), 50)] [InlineData(typeof(SXHighSpec), 50)]
        public void OneAreaGivesNoNaN(Type t, int rm)
        {
            var spec = (CSpecification)Activator.CreateInstance(t);
            var part = Part(spec, new[] { rm }, new[] { 1.0 });
            var prj = Project(spec, part);
            var batch = new CBatch();
            batch.AddPart(part);
            prj.AddBatch(batch);

            // A single area leaves n − 1 = 0 for a sample deviation; the test expects 0.0 for both
            // the part and the batch.
            Assert.Equal(0.0, part.PartSD);
            Assert.DoesNotContain("NaN", part.PartConclusion);
            Assert.Equal(0.0, batch.BatchStandardDeviation);
            Assert.False(double.IsNaN(batch.BatchStrenVal));
            // If CalConclusion is null, ?? "" still gives DoesNotContain a string.
            Assert.DoesNotContain("NaN", batch.CalConclusion ?? "");
        }
    }
}
