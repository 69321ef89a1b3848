using System;
using DataModule;
using DataProcessModule;

namespace VersionModule
{
    /// <summary>Looks a specification up by the name or ID a data file carries.</summary>
    public delegate CSpecification GetSpecDelegate(string name);
    public delegate CSpecification GetDefaultSpecDelegate();

    /// <summary>Project header as the older data files carry it.</summary>
    public struct STRUCTPROJECT
    {
        public string Prj_Name, Prj_Address, Entrust_Unit, Entrust_SN, Design_Unit, Build_Unit, Witness_Unit,
            Construction_Unit, Supervision_Unit, Supervision_Unit2, Tester_Unit, Sample_SN, Contract_NO;
        public DateTime? WTData, CreateData;
    }

    /// <summary>A reader of one kind of data file: ReadFile first, then the rest copy into a project.</summary>
    public interface VersionConversion
    {
        void ReadFile(string FileName);
        void FillProject(CProject prj);
        void SetProjectInfor(CProject prj);
        void SetSpec(CProject project, GetSpecDelegate getspec, GetDefaultSpecDelegate getDefault);
        void SetStuProject(STRUCTPROJECT stuproject);
        string GetProjectName();
    }

    public class VersionFactory
    {
        /// <summary>The reader for a file suffix: "ela", "hta", "bin" or "elax"; null for others.</summary>
        public VersionConversion produce(string postFix)
        {
            switch (postFix)
            {
                case "ela": return new ElaVersion();
                case "hta": return HtaVersion.getInstance();
                case "bin":
                case "elax": return new BinVersion();
                default: return null;
            }
        }
    }
}
