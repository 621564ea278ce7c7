/*
 * Stores a physical place as a persistent record with a name, which is its display value, and a
 * code of up to six characters; both properties are written through XPO's SetPropertyValue.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
namespace XPVisiteMediche.Module {
    [DefaultClassOptions]
    [DefaultProperty("Luogo")]
    public class LuogoFisico : MyFilterAziendaBaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc.
        public LuogoFisico(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        private String _CodiceLuogoF;

        private String _Luogo;
        public String Luogo
        {
        get 
        {
        return _Luogo;
        }
        set 
        {
        // SetPropertyValue writes the field and raises the change notification that XPO uses to
        // mark the object as modified.
        SetPropertyValue(nameof(Luogo), ref _Luogo, value);
        }
        }

        /// <summary>
        /// Size(6) maps the code column to a width of six characters.
        /// </summary>
        [Size(6)]
        public String CodiceLuogoF
        {
        get 
        {
        return _CodiceLuogoF;
        }
        set 
        {
        SetPropertyValue(nameof(CodiceLuogoF), ref _CodiceLuogoF, value);
        }
        }
       
        }
        }
