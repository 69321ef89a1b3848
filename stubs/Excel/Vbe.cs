// Stand-in for the VBA project object model of Office (Microsoft.Vbe.Interop): a workbook's code
// modules are kept as text so that Application.Run can find the macro they define.
using System.Collections.Generic;

namespace Microsoft.Vbe.Interop
{
    public enum vbext_ComponentType { vbext_ct_StdModule = 1 }

    public class VBProject
    {
        public VBComponents VBComponents { get; } = new VBComponents();
    }

    public class VBComponents : List<VBComponent>
    {
        public VBComponent Add(vbext_ComponentType ComponentType)
        {
            var component = new VBComponent { Type = ComponentType, Name = "Module" + (Count + 1) };
            base.Add(component);
            return component;
        }
    }

    public class VBComponent
    {
        public string Name { get; set; }
        public vbext_ComponentType Type { get; set; }
        public CodeModule CodeModule { get; } = new CodeModule();
    }

    public class CodeModule
    {
        public string Code { get; private set; } = "";

        public void AddFromString(string String)
        {
            Code += String;
        }
    }
}
