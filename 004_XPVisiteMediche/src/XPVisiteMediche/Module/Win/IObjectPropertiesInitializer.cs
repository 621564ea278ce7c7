/*
 * Declares a one-method contract whose only input is an Int32 index.
 */
using System;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;

namespace XPVisiteMediche.Module.Win
{
    public interface IObjectPropertiesInitializer
    {
        void InitializeObject(Int32 index);
    }
}
