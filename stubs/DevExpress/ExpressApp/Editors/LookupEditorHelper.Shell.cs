// Stand-in for the application framework's lookup editor helper and the members it rests on
// (DevExpress.ExpressApp.Editors: LookupEditorHelper, PropertyEditor.MemberInfo;
// DevExpress.ExpressApp.DC: IMemberInfo.MemberTypeInfo; DevExpress.ExpressApp.Actions:
// ActionBase.Model). A stand-in written from the program's calls: the helper keeps the application,
// the object space and the type of the objects to look up; an action's model node carries its image.
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;

namespace DevExpress.ExpressApp.Editors
{
    public class LookupEditorHelper
    {
        public LookupEditorHelper(XafApplication application, IObjectSpace objectSpace, ITypeInfo lookupObjectTypeInfo, IModelMemberViewItem model)
        {
            Application = application; ObjectSpace = objectSpace; LookupObjectTypeInfo = lookupObjectTypeInfo; Model = model;
        }
        public XafApplication Application { get; }
        public IObjectSpace ObjectSpace { get; private set; }
        public ITypeInfo LookupObjectTypeInfo { get; }
        public IModelMemberViewItem Model { get; }
        public void SetObjectSpace(IObjectSpace objectSpace) { ObjectSpace = objectSpace; }
    }

    public partial class PropertyEditor
    {
        public IMemberInfo MemberInfo { get { return Model.ModelMember?.MemberInfo; } }
    }
}

namespace DevExpress.ExpressApp.DC
{
    public partial interface IMemberInfo
    {
        ITypeInfo MemberTypeInfo { get; }
    }
}

namespace DevExpress.ExpressApp.Actions
{
    public abstract partial class ActionBase
    {
        IModelAction model;
        /// <summary>The action's model node; its image is the action's own until set otherwise.</summary>
        public IModelAction Model
        {
            get
            {
                if (model == null) { model = (IModelAction)ModelNode.CreateNode(typeof(IModelAction), Id); model.ImageName = ImageName; }
                return model;
            }
        }
    }
}
