/*
 * Enumerates two kinds of limit, whose members take the implicit values 0 and 1 in declaration
 * order.
 */
using System.Windows.Forms;
using DevExpress.Persistent.Base;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Demos;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraEditors;
using XPVisiteMediche.Module.BusinessObjects;
using Quartz.Util;
using System.Security.Cryptography;
using System.Management;

namespace XPVisiteMediche.Module.Win.Licensing
{
    /// <summary>
    /// Being internal, this enum is usable only within its own assembly.
    /// </summary>
    internal enum LicenseLimitType
    {
        /// <summary>
        /// Trial_Days is 0, the enum's default, so an unassigned field of this type reads as
        /// Trial_Days.
        /// </summary>
        Trial_Days,
        Runtime_Minutes
    }



}
