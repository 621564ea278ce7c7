/*
 * Persists a filter criterion written against a chosen business type. The type is stored as its
 * full name in ObjectTypeName and turned back into a Type through XafTypesInfo by ObjectType.
 * Setting ObjectType clears Criterion, because a criterion built on one type's properties need not
 * fit another. CriteriaOptions ties the criteria editor for Criterion to ObjectType, and
 * CriterionString returns the same text read-only.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using BelbenoFramework.Module;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    [ImageName("Action_Filter")]
    [System.ComponentModel.LicenseProviderAttribute(typeof(LicenseProviders.LicenseKeyProvider))]
    public class FilteringCriterion : MyFilterAziendaBaseObject
    {

        private string _ObjectTypeName;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static FilteringCriterion()
        {
            // Runs once, before the type is first used; throws if no valid license is granted.
            LicenseManager.Validate(typeof(FilteringCriterion));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilteringCriterion(Session session) : base(session)
        {
        }

        /// <summary>
        /// Delayed: the value is read from the database only when the getter is first used, not
        /// when the rest of the object loads.
        /// </summary>
        [Delayed]
        public string Description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetDelayedPropertyValue<string>("Description");
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetDelayedPropertyValue<string>("Description", value);
            }
        }

        /// <summary>
        /// Hidden from the designer; this string is the stored form of ObjectType.
        /// </summary>
        [MemberDesignTimeVisibility(false)]
        public string ObjectTypeName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ObjectTypeName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetPropertyValue<string>("ObjectTypeName", ref _ObjectTypeName, value);
            }
        }


        public Type ObjectType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // A null name means no type has been chosen yet.
                if (ObjectTypeName == null)
                    return null;
                return XafTypesInfo.Instance.FindTypeInfo(ObjectTypeName).Type;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Example: assigning typeof(Foo.Bar) stores "Foo.Bar", and assigning null stores
                // null.
                String newName = (value != null) ? value.FullName : null;
                string objectName = ObjectTypeName;
                try
                {
                    if (newName != ObjectTypeName)
                        ObjectTypeName = newName;
                }
                catch (Exception)
                {
                    // If assigning the new name throws, the previous name is put back and the
                    // exception is not rethrown.
                    ObjectTypeName = objectName;
                }

                // Cleared on every set, even when the type is unchanged or the name was restored.
                Criterion = string.Empty;
            }
        }

        /// <summary>
        /// CriteriaOptions makes the criteria editor offer ObjectType's properties; Size(-1) lifts
        /// the length limit; ImmediatePostData posts each edit at once.
        /// </summary>
        [CriteriaOptions("ObjectType")]
        [Size(-1)]
        [ImmediatePostData]
        public string Criterion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetPropertyValue<string>("Criterion");
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetPropertyValue<string>("Criterion", value);
            }
        }

        public string CriterionString
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Same text as Criterion, with no setter.
                return Criterion;
            }
        }
    }
}
