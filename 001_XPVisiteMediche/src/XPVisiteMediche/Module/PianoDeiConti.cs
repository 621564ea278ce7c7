/*
 * Common base of the four account-tree levels: groups, ledgers, accounts and detail accounts. Each
 * subclass supplies Parent and Children, and the explicit ITreeNode members pass them through so
 * tree views can walk the hierarchy. The display code, the name and the balances are formulas that
 * branch on the object's exact type, so one set of properties serves every level.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.Model;

namespace XPVisiteMediche.Module
{
    [ImageName("pianoconti")]
    [NavigationItem]
    public abstract class PianoDeiConti : MyFilterAziendaBaseObject, ITreeNode, IMyRefreshListViewEvent
    {

        public PianoDeiConti(DevExpress.Xpo.Session session) : base(session)
        {
        }
        

        private string name;

        /// <summary>
        /// An account in a configured ledger shows its code plus the company description. Other
        /// accounts show code plus Name, ledgers show CodiceMastro plus Name, and groups and detail
        /// accounts show only Name. For example, CodiceConto "00012" with Name "Cassa" gives "00012
        /// Cassa".
        /// </summary>
        [PersistentAlias("Iif(IsExactType(this,'Conti') &&  (PadRight(<Conti>Mastri.CodiceMastro,3)==MastroClienti() || PadRight(<Conti>Mastri.CodiceMastro,3)==MastroFornitori() || PadRight(<Conti>Mastri.CodiceMastro,3)==MastroAltri() ),<Conti>CodiceConto+' '+<Conti>ClientiFornitori.Descrizione,  IsExactType(this,'Conti') ,<Conti>CodiceConto+' '+Name,  IsExactType(this,'Mastri'),<Mastri>CodiceMastro+' '+Name,Name)")]
        public string Codice1
        {
            get
            {
                return Convert.ToString(EvaluateAlias("Codice1"));
            }
        }
    /// <summary>
    /// Movements posted to this object. The non-ledger branch of Saldo sums this collection.
    /// </summary>
    [Aggregated, Association("Conti-MovimentoIncassoPagamento", typeof(MovimentoIncassoPagamento))]
        public XPCollection<MovimentoIncassoPagamento> IncassiPagamenti
        {
            get
            {
                return GetCollection<MovimentoIncassoPagamento>("IncassiPagamenti");
            }
        }

        /// <summary>
        /// Only movements with DataIncassoPagamento set count, each adding ImportoEntrata minus
        /// ImportoUscita, so entrata 100 and uscita 30 give 70. Accounts in the three configured
        /// ledgers sum every such movement whose entry's subject is this account's company,
        /// wherever it was posted. Other accounts sum their own IncassiPagamenti, and all other
        /// levels return 0.
        /// </summary>
        [PersistentAlias(" Iif(IsExactType(this,'Conti') &&  (PadRight(<Conti>Mastri.CodiceMastro,3)==MastroClienti() || PadRight(<Conti>Mastri.CodiceMastro,3)==MastroFornitori() || PadRight(<Conti>Mastri.CodiceMastro,3)==MastroAltri() ), [<MovimentoIncassoPagamento>][DataIncassoPagamento is not null && ^.ClientiFornitori==MovimentoPrimaNota.SoggettoClienteFornit.ClientiFornitori].sum(ImportoEntrata-ImportoUscita) ,IsExactType(this,'Conti'),IncassiPagamenti[DataIncassoPagamento is not null].sum(ImportoEntrata-ImportoUscita),0)")]
        public decimal Saldo
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("Saldo"));
            }
        }


        /// <summary>
        /// Nonzero only for detail accounts. It sums the movements with a payment date whose
        /// DettaglioConto is this object, using the same sign rule as Saldo.
        /// </summary>
        [PersistentAlias(" Iif(IsExactType(this,'ContiDettaglio') ,   [<MovimentoIncassoPagamento>][DataIncassoPagamento is not null && DettaglioConto==^.this].sum(ImportoEntrata-ImportoUscita) ,0)")]
        public decimal SaldoDettaglio
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("SaldoDettaglio"));
            }
        }
       protected abstract ITreeNode Parent { get; }
       protected abstract IBindingList Children { get;}
        IBindingList ITreeNode.Children
        {
            get
            {
                return Children;
            }
        }

        string ITreeNode.Name
        {
            get { return Name; }
        }

        ITreeNode ITreeNode.Parent
        {
            get
            {
                return Parent;
            }
        }

        public string Name
        {
            get
            {
               // Keep this check in step with the Codice1 alias: both must pick the same three
               // ledgers. If such an account has no linked company, its own name is shown.
               if (this is Conti && ((Conti)this).Mastri != null && ((Conti)this).ClientiFornitori != null && (((Conti)this).Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.MastroCliente.Value.PadRight(3) || ((Conti)this).Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.MastroFornitore.Value.PadRight(3) || ((Conti)this).Mastri.CodiceMastro.PadRight(3) == MyGlobalValues.MastroAltri.Value.PadRight(3)))
                    return ((Conti)this).ClientiFornitori.Descrizione;
                return name;
            }
            set
            {
                SetPropertyValue("Name", ref name, value);
            }

        }


       

    }
}
