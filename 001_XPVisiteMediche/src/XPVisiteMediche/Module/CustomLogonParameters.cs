using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;

namespace XPVisiteMediche.Module
{
    /// <summary>
    /// What the logon window asks: user name, company and password. The employee is the worker
    /// whose user name was typed, looked up in the logon window's object space.
    /// </summary>
    public class CustomLogonParameters : IObjectSpaceLink
    {
        public string UserName { get; set; }
        public Aziende Company { get; set; }
        [PasswordPropertyText(true)]
        public string Password { get; set; }

        [Browsable(false)]
        public Lavoratore Employee
        {
            get { return ObjectSpace == null ? null : ObjectSpace.FindObject<Lavoratore>(new BinaryOperator("UserName", UserName)); }
        }

        [Browsable(false)]
        public IObjectSpace ObjectSpace { get; set; }
    }
}
