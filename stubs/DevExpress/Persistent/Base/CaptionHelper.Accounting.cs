// Stand-in for the application framework's caption helper (DevExpress.Persistent.Base.CaptionHelper).
// A stand-in: a member's caption is taken as the model takes it, from [XafDisplayName] or
// [DisplayName] on the property, else the member's name.
using System;
using DevExpress.ExpressApp.DC;

namespace DevExpress.Persistent.Base
{
    public static class CaptionHelper
    {
        public static string GetMemberCaption(Type objectType, string memberName)
        {
            var property = objectType.GetProperty(memberName);
            if (property == null) return memberName;
            var xafDisplayName = (XafDisplayNameAttribute)Attribute.GetCustomAttribute(property, typeof(XafDisplayNameAttribute), true);
            var displayName = (DevExpress.Xpo.DisplayNameAttribute)Attribute.GetCustomAttribute(property, typeof(DevExpress.Xpo.DisplayNameAttribute), true);
            return xafDisplayName?.DisplayName ?? displayName?.DisplayName ?? memberName;
        }
    }
}
