// Stand-in for members of the application framework's actions (DevExpress.ExpressApp.Actions:
// ActionBase.TypeOfView, SingleChoiceAction.ImageMode). A stand-in written from the program's calls.
using System;

namespace DevExpress.ExpressApp.Actions
{
    public abstract partial class ActionBase
    {
        /// <summary>The class of view the action is meant for, as the designer sets it.</summary>
        public Type TypeOfView { get; set; }
    }

    public partial class SingleChoiceAction
    {
        public ImageMode ImageMode { get; set; }
    }
}
