/*
 * Copies the current part's basic information (test date, pour date, design grade, persons,
 * instrument and the other text fields) to the parts after it.
 */
using DataModule;

namespace MainApp
{
    /// <summary>
    /// Copies the test and pour dates, design grade, persons and text slots of one part onto chosen
    /// later parts. The constructor lists the parts after the source, and the base dialog's OK
    /// calls CopyTo for each ticked row.
    /// </summary>
    public class CopyForm : CopyTargetsDlg
    {
        private CPartData Source;
        private CProject MyPrj;
        /// <summary>
        /// Project index of the first listed part, so list row i maps to part First + i.
        /// </summary>
        private int First;

        public CopyForm(CPartData part, CProject prj)
        {
            Source = part;
            MyPrj = prj;
            // Example: a source at index 2 gives First 3, so parts 3, 4 and onward are listed.
            First = prj.GetPartIndex(part) + 1;
            labelTitle.Text = "将\"" + (string.IsNullOrEmpty(part.PartName) ? part.PartID : part.PartName) + "\"的设置复制到:";
            for (int i = First; i < prj.PartCount; i++)
            {
                CPartData target = prj.GetPartAt(i);
                TargetList.Items.Add(string.IsNullOrEmpty(target.PartName) ? "构件:" + target.PartID : target.PartName);
            }
        }

        protected override void CopyTo(int index)
        {
            CPartData target = MyPrj.GetPartAt(First + index);
            target.TestTime = Source.TestTime;
            target.PourTime = Source.PourTime;
            target.DesignClass = Source.DesignClass;
            for (int i = 0; i < Source.GetPersonCount(); i++)
                target.SetPersons(i, Source.GetPersons(i, true));
            // The bound is inclusive, so slots 0 to 20 are copied: 21 strings.
            for (int i = 0; i <= (int)ePartStrings.Content; i++)
                target.SetStrings(i, Source.GetStrings(i));
        }
    }
}
