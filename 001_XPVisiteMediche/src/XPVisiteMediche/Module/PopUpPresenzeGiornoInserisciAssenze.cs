/*
 * Holds the input of a non-persisted dialog object: a Lavoratore, a DataInizio–DataFine range and
 * a TipoAssenza, each required under the DialogOK validation context. GetInstance creates a new
 * instance for the given Session, and AfterConstruction then preselects Ferie as the absence type.
 * A hidden boolean property drives a warning rule that asks the user to confirm when
 * CALHelperClass.CALDaysBetween reports more than 35 between the two dates.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module
{
    [ImageName("registra")]
    [DefaultClassOptions]
    [NonPersistent]
    public class PopUpPresenzeGiornoInserisciAssenze : BaseObject
    {
        public PopUpPresenzeGiornoInserisciAssenze(DevExpress.Xpo.Session session) : base(session) { }

        public static PopUpPresenzeGiornoInserisciAssenze GetInstance(Session session)
        {
           return new PopUpPresenzeGiornoInserisciAssenze(session);
        }



        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Sets the starting value on the new object, so the dialog opens with Ferie selected
            // and the user can still change it before confirming.
            TipoAssenza = TipoPrestazionePresenze.Ferie;
        }


        Lavoratore _Lavoratore;
        [RuleRequiredField("RuleRequiredFieldLavoratore", "DialogOK")]        
        public Lavoratore Lavoratore
        {
            get { return _Lavoratore; }
            set { SetPropertyValue<Lavoratore>("Lavoratore", ref _Lavoratore, value); }
        }



        
        /// <summary>
        /// Hidden from the UI and used only by the rule below. Because ResultType is Warning, a
        /// false value shows the confirmation question in DialogOK rather than a plain error, and
        /// UsedProperties links the message to the two date fields.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("WarningImportiNulli1", "DialogOK", "Confermi periodo maggiore di 35 giorni ?",
        SkipNullOrEmptyValues = false,
        UsedProperties = "DataInizio,DataFine",
        ResultType = ValidationResultType.Warning)]        
        [NonPersistent]
        public bool GiorniTraDate
        {
            get
            {
                // Example: a result of 36 returns false and raises the warning, while exactly 35
                // returns true, so 35 itself passes without a prompt.
                if (CALHelperClass.CALDaysBetween(DataInizio, DataFine) > 35)
                {                    
                    return false;
                }
                return true;                
            }            
        }




        DateTime _DataInizio;
        [RuleRequiredField("RuleRequiredFieldDI", "DialogOK")]        
        public DateTime DataInizio
        {
            get { return _DataInizio; }
            set { SetPropertyValue<DateTime>("DataInizio", ref _DataInizio, value); }
        }

        DateTime _DataFine;
        [RuleRequiredField("RuleRequiredFieldDF", "DialogOK")]
        public DateTime DataFine
        {
            get { return _DataFine; }
            set { SetPropertyValue<DateTime>("DataFine", ref _DataFine, value); }
        }


        TipoPrestazionePresenze _TipoAssenza;
        [RuleRequiredField("RuleRequiredFieldTipoAssenza", "DialogOK")]
        public TipoPrestazionePresenze TipoAssenza
        {
            get { return _TipoAssenza; }
            set { SetPropertyValue<TipoPrestazionePresenze>("TipoAssenza", ref _TipoAssenza, value); }
        }
    }
}
