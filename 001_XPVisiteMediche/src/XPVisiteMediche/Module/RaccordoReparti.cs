/*
 * Maps a department code from outside the application to one of its own Reparto records, persisted
 * through XPO. Each record pairs an external code, unique across the table, and its description
 * with the linked Reparto. The description is the default property, so it is the text used to show
 * a record.
 */
using System.Drawing;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Editors;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
	[System.ComponentModel.DefaultProperty("DescrizRepartoEsterno")]
    [ImageName("raccordo")]
    public class RaccordoReparti : MyFilterAziendaBaseObject
    {
 


        public RaccordoReparti(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }


        private Reparto _RepartoCollegato;
        private string _DescrizRepartoEsterno;
        private string _RepartoEsterno;

        /// <summary>
        /// The column holds 10 characters, and the unique index covers this column alone, so saving
        /// a second record with the same external code is rejected by the database.
        /// </summary>
        [DevExpress.Xpo.Size(10)]
        [DevExpress.Xpo.Indexed(Unique = true)]
        public string RepartoEsterno
        {
            get
            {
                return _RepartoEsterno;
            }
            set
            {
                SetPropertyValue(nameof(RepartoEsterno), ref _RepartoEsterno, value);
            }
        }

        /// <summary>
        /// Sized to 25 characters; as the default property, this text is what lookups and captions
        /// show for the record.
        /// </summary>
        [DevExpress.Xpo.Size(25)]
        public string DescrizRepartoEsterno
        {
            get
            {
                return _DescrizRepartoEsterno;
            }
            set
            {
                SetPropertyValue(nameof(DescrizRepartoEsterno), ref _DescrizRepartoEsterno, value);
            }
        }

        /// <summary>
        /// No validation rule is set here, so a code can be saved before it is linked to a
        /// department.
        /// </summary>
        public Reparto RepartoCollegato
        {
            get
            {
                return _RepartoCollegato;
            }
            set
            {
                SetPropertyValue(nameof(RepartoCollegato), ref _RepartoCollegato, value);
            }
        }

    }
}
