/*
 * One imported part of a series hammer with the per-part flags read from its data header
 * (specification id, GB8170 rounding, calculating after modification).
 */
namespace DeviceModule
{
    public class IntermediateData
    {
        public int SpecId { get; set; }

        public bool IsModifiedByGB8170 { get; set; }

        public bool IsCalculatingAfterModifed { get; set; }

        public DataModule.CPartData _partdata;
    }
}
