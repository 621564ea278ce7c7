using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace XPVisiteMediche.Module.Win
{
    public partial class MovimentoIncassoPagamentoSaldiLVViewController2
    {
        public MovimentoIncassoPagamentoSaldiLVViewController2()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.ListView;
            valoriSaldo = new Dictionary<Guid, decimal>();
        }

        /// <summary>
        /// Rebuilds the balances: the list keeps the movements of the chosen account and of the chosen
        /// kind (entries, exits or both), then the running totals are computed and shown.
        /// </summary>
        private void MostraSaldi()
        {
            ListView listView = (ListView)View;
            // A movement matches when the account is on either side.
            CriteriaOperator conto = ContoScelto == null ? null : CriteriaOperator.Parse("MovimentoSuConto = ? Or DettaglioConto = ?", ContoScelto, ContoScelto);
            // 1 keeps entries only, 2 exits only; any other value keeps both.
            CriteriaOperator tipo = TipoSelezioneMovimenti == 1 ? CriteriaOperator.Parse("ImportoEntrata <> 0") : TipoSelezioneMovimenti == 2 ? CriteriaOperator.Parse("ImportoUscita <> 0") : null;
            // ReferenceEquals is used because CriteriaOperator overloads ==. Only non-null parts
            // are combined, and when both are null the filter is cleared.
            listView.CollectionSource.Criteria["Saldi"] = ReferenceEquals(conto, null) ? tipo : ReferenceEquals(tipo, null) ? conto : conto & tipo;
            StartLongOperation();
            listView.Refresh();
        }

        private void FiltraContoAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            // Any other popup result keeps the earlier account. The account is brought into the
            // view's object space first.
            if (e.PopupWindowViewCurrentObject is PianoDeiConti)
                ContoScelto = ((ListView)View).ObjectSpace.GetObject(e.PopupWindowViewCurrentObject);
            MostraSaldi();
        }
    }
}
