/*
 * Persistent reminder for an SMS: send date, on/off flag, destination number and message text. Two
 * save-time rules check the number and the date, but only while AttivaPromemoriaSMS is true. The
 * number and date editors are custom Windows editors, looked up by full type name.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using System.Xml.Serialization;
using DevExpress.Utils;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp;
namespace XPVisiteMediche.Module
{
    /// <summary>
    /// Both rules run on Save and apply only to enabled reminders. The first rejects numbers
    /// shorter than 12 characters: 3331234567 (10) fails, while 393331234567 (12) passes, and
    /// Size(15) caps the number at 15. The second requires a send date.
    /// </summary>
    [DefaultClassOptions]
    [RuleCriteria("AppuntInvioSMS1", DefaultContexts.Save, "Not (Len(NumeroInvioPromemoriaSMS)<12)", "Numero SMS troppo corto, aggiungere prefisso internazionale 39 per Italia", TargetCriteria = "AttivaPromemoriaSMS==true", SkipNullOrEmptyValues = false)]
     
    [RuleCriteria("AppuntInvioSMS2", DefaultContexts.Save, "Not IsNullOrEmpty(DataInvioPromemoriaSMS) ", "Data promemoria non inserita", TargetCriteria = "AttivaPromemoriaSMS==true", SkipNullOrEmptyValues = false)]



    public class Promemoria : MyFilterAziendaBaseObject
    {
        public Promemoria(Session session) : base(session) {}
        /// <summary>
        /// Do not forget to call the base method when overriding to perform additional actions.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The reminder starts switched on, so both SMS rules apply to every new reminder
            // unless the user turns it off.
            AttivaPromemoriaSMS = true;
        }


        /// <summary>
        /// Format {0:f} shows the date with a short time, and mask G edits it including seconds.
        /// </summary>
        [DevExpress.ExpressApp.Model.ModelDefault("DisplayFormat", "{0:f}"),
        DevExpress.ExpressApp.Model.ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomDateTimeEditor"),
        DevExpress.ExpressApp.Model.ModelDefault("EditMask", "G")]
        public DateTime DataInvioPromemoriaSMS
        {
            get { return _DataInvioPromemoriaSMS; }
            set { SetPropertyValue("DataInvioPromemoriaSMS", ref _DataInvioPromemoriaSMS, value); }
        }
        bool _AttivaPromemoriaSMS;
        string _TestoPromemoriaSMS;
        string _NumeroInvioPromemoriaSMS;
        DateTime _DataInvioPromemoriaSMS;
        public bool AttivaPromemoriaSMS
        {
            get { return _AttivaPromemoriaSMS; }
            set { SetPropertyValue("AttivaPromemoriaSMS", ref _AttivaPromemoriaSMS, value); }
        }   
        [DevExpress.ExpressApp.Model.ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.CustomMRUEditEditor")]
        [Size(15)]
        public string NumeroInvioPromemoriaSMS
        {
            get { return _NumeroInvioPromemoriaSMS; }
            set { SetPropertyValue("NumeroInvioPromemoriaSMS", ref _NumeroInvioPromemoriaSMS, value); }
            
        }
        /// <summary>
        /// The message text is stored in a column of at most 130 characters.
        /// </summary>
        [Size(130)]
        public String TestoPromemoriaSMS
        {
            get { return _TestoPromemoriaSMS; }
            set { SetPropertyValue("TestoPromemoriaSMS", ref _TestoPromemoriaSMS, value); }
        }
    }
}
