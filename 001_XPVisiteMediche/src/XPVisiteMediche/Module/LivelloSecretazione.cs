/*
 * Defines a persistent XPO business object that pairs an integer level with a text description.
 * Both property setters write through SetPropertyValue, so XPO tracks each change for saving.
 */
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;

namespace XPVisiteMediche.Module
{
 [DefaultClassOptions]
 [DefaultProperty("Descrizione")]
    public class LivelloSecretazione : BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://documentation.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppBaseObjecttopic.aspx).
        /// <summary>
        /// The Session passed here is the one XPO uses to load and save this object.
        /// </summary>
        public LivelloSecretazione(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        private string _Descrizione;
        private int _Livello;
        public int Livello
        {
            get
            {
                return _Livello;
            }
            set
            {
                // SetPropertyValue stores the value and raises the change notification XPO uses to
                // mark the object modified.
                SetPropertyValue("Livello", ref _Livello, value);
            }
        }
        public string Descrizione
        {
            get
            {
                return _Descrizione;
            }
            set
            {
                SetPropertyValue("Descrizione", ref _Descrizione, value);
            }
        }
    }
}
