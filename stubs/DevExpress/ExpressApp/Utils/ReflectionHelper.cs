// Stand-in for the application framework's reflection helper (DevExpress.ExpressApp.Utils.ReflectionHelper).
// A stand-in: an object's display text is its default member's: the declared [DefaultProperty], else the
// first property named, or whose name holds, Name, Title, Subject, Caption, Description, Benennung, Nombre,
// Nome (in this order); else the object's own text.
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp.Utils
{
    public static class ReflectionHelper
    {
        static readonly string[] defaultMemberNames = { "Name", "Title", "Subject", "Caption", "Description", "Benennung", "Nombre", "Nome" };

        /// <summary>The text a reference editor, a list cell or a lookup shows for the object.</summary>
        public static string GetObjectDisplayText(object obj)
        {
            if (!(obj is PersistentBase)) return Convert.ToString(obj);
            var properties = obj.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToList();
            string declared = ((DefaultPropertyAttribute)Attribute.GetCustomAttribute(obj.GetType(), typeof(DefaultPropertyAttribute)))?.Name;
            var member = properties.FirstOrDefault(p => p.Name == declared)
                ?? defaultMemberNames.Select(n => properties.FirstOrDefault(p => p.Name == n) ?? properties.FirstOrDefault(p => p.Name.Contains(n))).FirstOrDefault(p => p != null);
            return member == null ? Convert.ToString(obj) : GetObjectDisplayText(member.GetValue(obj));
        }
    }
}
