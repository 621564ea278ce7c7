/*
 * Defines a disposable contract that receives a LongOperation whose progress it shows.
 */
using System;
using DevExpress.ExpressApp.Demos;

namespace XPVisiteMediche.Module.Win
{
    public interface IProgressControl : IDisposable
    {
        void ShowProgress(LongOperation longOperation);
    }
}
