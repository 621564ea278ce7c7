/*
 * A persisted lookup type whose only data is the string Tipo, saved through the XPO Session passed
 * to the constructor; DefaultProperty makes Tipo the text shown for each instance.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Reflection;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    [DefaultProperty("Tipo")]
    public class TipoVestiarioDPI : MyFilterGruppoAziendeBaseObject
    {
        public TipoVestiarioDPI(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private string _Tipo;
        /// <summary>
        /// Size(20) limits the Tipo database column to 20 characters.
        /// </summary>
        [Size(20)]
        public string Tipo
        {
            get
            {
                return _Tipo;
            }
            set
            {
                // SetPropertyValue stores the value and raises change notification so the Session
                // tracks the edit.
                SetPropertyValue("Tipo", ref _Tipo, value);
            }
        }
    }

}
