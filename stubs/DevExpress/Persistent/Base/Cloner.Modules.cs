// Stand-in for the application framework's object cloner (DevExpress.Persistent.Base.Cloner).
// A stand-in: a new object of the target class in the source's session, with the source's stored
// values copied member by member, except the key and members marked NonCloneable.
using System;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo;

namespace DevExpress.Persistent.Base
{
    public class Cloner
    {
        public object CloneTo(object sourceObject, Type targetType)
        {
            var source = (PersistentBase)sourceObject;
            var target = (PersistentBase)Activator.CreateInstance(targetType, source.Session);
            var targetInfo = target.ClassInfo;
            foreach (var member in source.ClassInfo.PersistentProperties.Where(m => !m.IsKey))
            {
                var property = sourceObject.GetType().GetProperty(member.Name, BindingFlags.Public | BindingFlags.Instance);
                var to = targetInfo.FindMember(member.Name);
                if (property == null || property.GetSetMethod() == null || property.IsDefined(typeof(NonCloneableAttribute), true) || to == null || to.IsReadOnly) continue;
                to.SetValue(target, member.GetValue(source));
            }
            return target;
        }
    }
}
