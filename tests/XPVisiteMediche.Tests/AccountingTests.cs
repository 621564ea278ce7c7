/*
 * Tests of the program's accounting: each test creates and commits its data in its own object
 * space, then opens list or detail views as the program does, runs the controllers' actions by id
 * and checks the views and objects that result. Windows opened by an action are read through
 * LastWindowView right after the action runs. Chart and Ledger find existing rows before creating
 * new ones, so several tests can share the same chart of accounts. Settings such as the financial
 * ledger code sit in MyGlobalValues and outlive a test, so tests that depend on them set them
 * first.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Validation;
using TrialLicensing;
using XPVisiteMediche.Module;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraGrid.Columns;
using Xunit;

namespace XPVisiteMediche.Tests
{
    /// <summary>Cash closing, deposit slips, journal entries and payments, through the program's controllers.</summary>
    public class AccountingTests : LoggedOnTests
    {
        public AccountingTests(AppFixture app) : base(app) { }

        /// <summary>
        /// The view of the window added most recently. A test must read it right after the action
        /// that opens the window, before any other window is shown.
        /// </summary>
        View LastWindowView { get { return app.App.ShowViewStrategy.Windows.Last().View; } }

        /// <summary>Shows a list view of the type in a new window, as the program does, with the given current object.</summary>
        ListView OpenList(Type type, object current)
        {
            // Each list gets its own object space. Its changes stay apart from the caller's space
            // until they are committed there.
            IObjectSpace space = app.App.CreateObjectSpace();
            // The third argument makes the list a root view, as a list opened from the navigation
            // would be.
            ListView list = app.App.CreateListView(space, type, true);
            app.Show(list);
            // The object usually comes from another space, which has been committed or disposed,
            // so it is fetched again into the list's space before it is made current.
            if (current != null) list.CurrentObject = space.GetObject(current);
            return list;
        }

        static Mastri Ledger(IObjectSpace space, string code)
        {
            // Ledger codes are kept padded to three characters. The lookup pads the same way, so
            // "FIN" matches "FIN" and "BA" is looked up as "BA ". A new ledger is not committed
            // here; the caller commits it with its other changes.
            var ledger = space.FindObject<Mastri>(new BinaryOperator("CodiceMastro", code.PadRight(3)));
            if (ledger != null) return ledger;
            ledger = space.CreateObject<Mastri>();
            ledger.CodiceMastro = code.PadRight(3);
            ledger.Name = "Mastro " + code;
            return ledger;
        }

        /// <summary>A cash account with a cash sub-account and a card sub-account, a bank account, and the two reasons of a deposit slip.</summary>
        static void Chart(IObjectSpace space)
        {
            // An existing takings reason means an earlier call already built the chart. The method
            // then returns without making a second cash account, bank account or pair of reasons.
            if (space.FindObject<CausaliRegistrazionePN>(new BinaryOperator("Utilizzo", UtilizzoCausaliPN.Incassi)) != null) return;
            Mastri financial = Ledger(space, "FIN");
            var cashAccount = space.CreateObject<Conti>(); cashAccount.Mastri = financial; cashAccount.CodiceConto = "CASSA"; cashAccount.Name = "Cassa";
            var bank = space.CreateObject<Conti>(); bank.Mastri = financial; bank.CodiceConto = "BANCA"; bank.Name = "Banca"; bank.Collegamento2 = CollegamentoContiPN.Banca1;
            // The cash account has two sub-accounts, one for cash and one for card payments.
            // Reason lines and payment rows point to these sub-accounts.
            var cash = space.CreateObject<ContiDettaglio>(); cash.Conti = cashAccount; cash.Collegamento = CollegamentoContiPN.Contanti;
            var card = space.CreateObject<ContiDettaglio>(); card.Conti = cashAccount; card.Collegamento = CollegamentoContiPN.ConadCard;
            foreach (var use in new[] { UtilizzoCausaliPN.Incassi, UtilizzoCausaliPN.Vendite })
            {
                var reason = space.CreateObject<CausaliRegistrazionePN>();
                reason.Utilizzo = use;
                reason.DescrizioneCausaleRegistrazione = use.ToString();
                // The takings reason gets one line for each sub-account of the cash account. The
                // sales reason gets only the cash line here.
                foreach (var detail in use == UtilizzoCausaliPN.Incassi ? new[] { cash, card } : new[] { cash })
                {
                    var line = space.CreateObject<CausaliRigheIncPag>();
                    line.ContoMovimento = cashAccount;
                    line.DettaglioConto = detail;
                    reason.CausaliRigheIncPag.Add(line);
                }
                // The sales reason's second line is on the bank and has no sub-account. The
                // deposit test tells its two rows apart by that: the row with a sub-account is
                // money leaving the cash account, and the row without one is money entering the
                // bank.
                if (use == UtilizzoCausaliPN.Vendite)
                {
                    var line = space.CreateObject<CausaliRigheIncPag>();
                    line.ContoMovimento = bank;
                    reason.CausaliRigheIncPag.Add(line);
                }
            }
            space.CommitChanges();
        }

        /// <summary>
        /// A saved reason line and a saved payment row are reread in a fresh space. Reading their
        /// filtered sub-account lists must keep the stored card sub-account, offer it among the
        /// choices and leave the space unmodified.
        /// </summary>
        [Fact]
        public void ASavedReasonLineOrPaymentRowKeepsItsSubAccountWhenItsLookupIsReadAndOffersOnlyItsAccountsSubAccounts()
        {
            Guid lineOid, rowOid;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Chart(space);
                // The card line is chosen, not the cash one, so that the check proves the second
                // sub-account of the account survives.
                var line = space.FindObject<CausaliRigheIncPag>(CriteriaOperator.Parse("DettaglioConto.Collegamento = ?", CollegamentoContiPN.ConadCard));
                var row = space.CreateObject<MovimentoIncassoPagamento>();
                row.MovimentoSuConto = line.ContoMovimento;
                row.DettaglioConto = line.DettaglioConto;
                space.CommitChanges();
                lineOid = line.Oid; rowOid = row.Oid;
            }
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var line = space.GetObjectByKey<CausaliRigheIncPag>(lineOid);
                var offered = line.ContiDettaglioFiltrati1;
                Assert.Equal(CollegamentoContiPN.ConadCard, line.DettaglioConto.Collegamento);
                Assert.Contains(line.DettaglioConto, offered);
                var row = space.GetObjectByKey<MovimentoIncassoPagamento>(rowOid);
                offered = row.ContiDettaglioFiltrati;
                Assert.Equal(CollegamentoContiPN.ConadCard, row.DettaglioConto.Collegamento);
                Assert.Contains(row.DettaglioConto, offered);
                Assert.False(space.IsModified);
            }
            // This space is never committed. The bank line's account is switched to a ledger only
            // in memory, and a ledger gets no sub-account choices.
            var bankLine = app.App.CreateObjectSpace().FindObject<CausaliRigheIncPag>(CriteriaOperator.Parse("ContoMovimento.CodiceConto = 'BANCA'"));
            bankLine.ContoMovimento = ((Conti)bankLine.ContoMovimento).Mastri;
            Assert.Empty(bankLine.ContiDettaglioFiltrati1);
        }

        static ChiusuraCasse Closing(IObjectSpace space, DateTime when, int fifties, Lavoratore cashier)
        {
            var closing = space.CreateObject<ChiusuraCasse>();
            closing.DataChiusura = when;
            closing.OperatoreCassa = OperatoreCassa.Op01;
            closing.Cassetto = Cassetto.Cassa01;
            closing.Banconote50 = fifties;
            // The counted total is always three more than the fifty-euro notes. For 2 notes it is
            // 103 against 100 in notes, which the cashier message test expects as the amount and a
            // difference of -3.
            closing.TotaleCassaQuadratura = 50 * fifties + 3;
            closing.Lavoratore = cashier;
            return closing;
        }

        /// <summary>
        /// Two closings on the same day (3 and 2 fifties) and one on the next day (7 fifties) lead
        /// to a slip of 5 fifties from the first day's two closings, dated at the later closing,
        /// 20:00. That slip is then registered as takings of 250 and as a bank deposit of 250.
        /// </summary>
        [Fact]
        public void TheDaysClosingsGiveADepositSlipThatIsRegisteredAsTakingsAndAsABankDeposit()
        {
            ChiusuraCasse first;
            var day = new DateTime(2026, 3, 2);
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Chart(space);
                first = Closing(space, day.AddHours(13.5), 3, null);
                Closing(space, day.AddHours(20), 2, null);
                Closing(space, day.AddDays(1), 7, null);
                space.CommitChanges();
            }

            ListView closings = OpenList(typeof(ChiusuraCasse), first);
            // The action id is passed as the assertion message, so a failure names the action that
            // did not run.
            Assert.True(Action<SimpleAction>(closings.Frame, "StampaDistintaBancaSimpleAction1").DoExecute(), "StampaDistintaBancaSimpleAction1");
            var slipView = (DetailView)LastWindowView;
            var slip = (StampaDistintaVersamento)slipView.CurrentObject;
            Assert.Equal(5, slip.Banconote50);
            Assert.Equal(2, slip.ChiusureCassa.Count);
            Assert.Equal(day.AddHours(20), slip.DataChiusura);
            Type refreshed = null;
            MyRefreshListViewEventHandler listener = t => refreshed = t;
            // The event is static, so the listener is attached only around the save and removed
            // after it. Otherwise it would keep catching refreshes raised later in the run.
            MyEventClass.MyRefreshListViewEvent += listener;
            AppFixture.Save(slipView);
            MyEventClass.MyRefreshListViewEvent -= listener;
            Assert.False(slipView.ObjectSpace.IsModified);
            Assert.Equal(typeof(ChiusuraCasse), refreshed);

            ListView slips = OpenList(typeof(StampaDistintaVersamento), slip);
            Assert.NotNull(slips.CurrentObject);
            Assert.True(Action<SimpleAction>(slips.Frame, "RegistraMovimentosimpleAction1").DoExecute(), "RegistraMovimentosimpleAction1");
            var takingsView = (DetailView)LastWindowView;
            var takings = (MovimentoPrimaNota)takingsView.CurrentObject;
            Assert.Equal(UtilizzoCausaliPN.Incassi, takings.CausaleRegistrazione.Utilizzo);
            var row = takings.IncassiPagamenti.Single(r => !r.IsDeleted);
            Assert.Equal(CollegamentoContiPN.Contanti, row.DettaglioConto.Collegamento);
            Assert.Equal(250m, row.ImportoEntrata);
            Assert.Equal(day.AddHours(20), row.DataIncassoPagamento);
            // Before the takings entry is saved, the slip in the database still has no journal
            // entry recorded (0). After the save it holds the entry's Protocollo.
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.Equal(0, space.GetObjectByKey<StampaDistintaVersamento>(slip.Oid).PNGenerata);
            // The global financial ledger code is set to the code of the chart's ledger before the
            // takings entry is saved.
            MyGlobalValues.CodiceMastroFinanziario.Value = "FIN";
            AppFixture.Save(takingsView);
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.Equal(takings.Protocollo, space.GetObjectByKey<StampaDistintaVersamento>(slip.Oid).PNGenerata);

            // The slip is made current again, fetched into the slips list's own object space,
            // before the bank deposit action runs on it.
            slips.CurrentObject = slips.ObjectSpace.GetObject(slip);
            Assert.True(Action<SimpleAction>(slips.Frame, "RegistraVersamentoBancasimpleAction1").DoExecute(), "RegistraVersamentoBancasimpleAction1");
            var deposit = (MovimentoPrimaNota)LastWindowView.CurrentObject;
            Assert.Equal(UtilizzoCausaliPN.Vendite, deposit.CausaleRegistrazione.Utilizzo);
            // The deposit has exactly one row with a sub-account and one without. Cash goes out by
            // 250 and the bank takes in 250, following the two lines of the sales reason.
            Assert.Equal(250m, deposit.IncassiPagamenti.Single(r => r.DettaglioConto != null).ImportoUscita);
            Assert.Equal(250m, deposit.IncassiPagamenti.Single(r => r.DettaglioConto == null).ImportoEntrata);
        }

        /// <summary>
        /// The slips list is opened before the slip exists. Navigating to it again must return the
        /// same view, now listing the new slip. Registering the slip must then sum the card takings
        /// of both closings of the day: 10 + 5.5 = 15.5.
        /// </summary>
        [Fact]
        public void ASlipsListChosenAgainInTheNavigationReadsTheClosingsOfASlipSavedMeanwhile()
        {
            var day = new DateTime(2026, 4, 6);
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Chart(space);
                Closing(space, day.AddHours(13), 3, null).ConadCard = 10m;
                Closing(space, day.AddHours(20), 5, null).ConadCard = 5.5m;
                space.CommitChanges();
            }
            ListView slips = app.Navigate("StampaDistintaVersamento_ListView");
            ListView closings = app.Navigate("ChiusuraCasse_ListView");
            // The slip is made from the 20:00 closing. The 13:00 closing of the same day is still
            // expected to count in the card total.
            closings.CurrentObject = closings.Objects.Cast<ChiusuraCasse>().Single(c => c.DataChiusura == day.AddHours(20));
            Action<SimpleAction>(closings.Frame, "StampaDistintaBancaSimpleAction1").DoExecute();
            var slip = (StampaDistintaVersamento)LastWindowView.CurrentObject;
            AppFixture.Save((DetailView)LastWindowView);

            Assert.Same(slips, app.Navigate("StampaDistintaVersamento_ListView"));
            slips.CurrentObject = slips.Objects.Cast<StampaDistintaVersamento>().Single(s => s.Oid == slip.Oid);
            Action<SimpleAction>(slips.Frame, "RegistraMovimentosimpleAction1").DoExecute();
            var rows = ((MovimentoPrimaNota)LastWindowView.CurrentObject).IncassiPagamenti.Where(r => !r.IsDeleted).ToList();
            Assert.Equal(15.5m, rows.Single(r => r.DettaglioConto.Collegamento == CollegamentoContiPN.ConadCard).ImportoEntrata);
        }

        /// <summary>
        /// A slip with no closings and 4 twenty-euro notes gives takings of 4 × 20 = 80. The card
        /// row from the takings reason is dropped, so only one live row is left.
        /// </summary>
        [Fact]
        public void ARegisteredSlipWithoutCardTakingsDropsTheCardRow()
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Chart(space);
                var slip = space.CreateObject<StampaDistintaVersamento>();
                slip.DataChiusura = new DateTime(2026, 4, 1);
                slip.Banconote20 = 4;
                space.CommitChanges();
                ListView slips = OpenList(typeof(StampaDistintaVersamento), slip);
                Action<SimpleAction>(slips.Frame, "RegistraMovimentosimpleAction1").DoExecute();
            }
            var entry = (MovimentoPrimaNota)LastWindowView.CurrentObject;
            // Rows dropped from the entry stay in the collection marked as deleted, so only those
            // not deleted are counted.
            var row = entry.IncassiPagamenti.Single(r => !r.IsDeleted);
            Assert.Equal(80m, row.ImportoEntrata);
        }

        /// <summary>
        /// The closing is tied to the worker of the Admin user. Sending the message must create one
        /// Messaggi addressed to that worker only. Its text must hold the closing date, the counted
        /// total 103 and, at its end, the difference -3.
        /// </summary>
        [Fact]
        public void TheCashierGetsAMessageWithTheClosingsDifference()
        {
            Guid cashierOid;
            ChiusuraCasse closing;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var cashier = space.FindObject<Lavoratore>(new BinaryOperator("UserName", "Admin"));
                cashierOid = cashier.Oid;
                closing = Closing(space, new DateTime(2026, 5, 6, 19, 0, 0), 2, cashier);
                space.CommitChanges();
            }
            ListView closings = OpenList(typeof(ChiusuraCasse), closing);
            Assert.True(Action<SimpleAction>(closings.Frame, "InviaMessaggioAction1").DoExecute());
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                // The message is found by the drawer name Closing always sets, so that it does not
                // need the message's own key.
                var message = space.GetObjects<Messaggi>().Single(m => m.TestoMessaggio.Contains("Cassa01"));
                Assert.Equal(cashierOid, message.Messaggio.Single().Oid);
                Assert.Contains(new DateTime(2026, 5, 6).ToShortDateString(), message.TestoMessaggio);
                // Amounts are turned to text in the current culture, the same way the expected
                // text is built.
                Assert.Contains((103m).ToString(), message.TestoMessaggio);
                Assert.EndsWith(": è : " + (-3m).ToString(), message.TestoMessaggio);
            }
        }

        /// <summary>
        /// With no worker on the closing, the action shows a notice view instead of writing a
        /// message, and the number of messages stays as it was.
        /// </summary>
        [Fact]
        public void AClosingWithoutCashierShowsTheNoticeInsteadOfAMessage()
        {
            ChiusuraCasse closing;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                closing = Closing(space, new DateTime(2026, 5, 7), 1, null);
                space.CommitChanges();
            }
            int messages;
            using (IObjectSpace space = app.App.CreateObjectSpace()) messages = space.GetObjects<Messaggi>().Count;
            ListView closings = OpenList(typeof(ChiusuraCasse), closing);
            Action<SimpleAction>(closings.Frame, "InviaMessaggioAction1").DoExecute();
            Assert.IsType<MessageBoxTextMessage>(LastWindowView.CurrentObject);
            using (IObjectSpace space = app.App.CreateObjectSpace()) Assert.Equal(messages, space.GetObjects<Messaggi>().Count);
        }

        /// <summary>A company of the given role, with its account under the role's ledger.</summary>
        static Aziende Company(IObjectSpace space, string name, Action<Aziende> role)
        {
            var company = space.CreateObject<Aziende>();
            company.Descrizione = name;
            company.Name = name;
            role(company);
            return company;
        }

        /// <summary>
        /// One company is both customer and supplier, and another is supplier only. The customer
        /// search must offer the first and not the second. Choosing the same company through the
        /// customer search and then the supplier search must give accounts under the customer and
        /// supplier ledgers. The new-party popup must set the entry's party to the account of the
        /// company it creates.
        /// </summary>
        [Fact]
        public void AJournalEntryFindsItsCustomerSupplierOrOtherPartyAndANewOne()
        {
            MovimentoPrimaNota entry;
            Aziende customer, supplier;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                // The three role ledgers are committed before the companies are created, so the
                // companies' accounts can be placed under ledgers that already exist in the
                // database.
                Ledger(space, MyGlobalValues.MastroCliente.Value); Ledger(space, MyGlobalValues.MastroFornitore.Value); Ledger(space, MyGlobalValues.MastroAltri.Value);
                space.CommitChanges();
                customer = Company(space, "Cliente e fornitore", c => { c.Cliente = true; c.Fornitore = true; });
                supplier = Company(space, "Solo fornitore", c => c.Fornitore = true);
                entry = space.CreateObject<MovimentoPrimaNota>();
                entry.DescrizioneOperazione = "Prova";
                space.CommitChanges();
            }
            // This space is not disposed, because the detail view shown on it is still used by the
            // rest of the test.
            IObjectSpace entrySpace = app.App.CreateObjectSpace();
            DetailView view = app.App.CreateDetailView(entrySpace, entrySpace.GetObject(entry));
            app.Show(view);

            var search = Action<PopupWindowShowAction>(view.Frame, "RicercaClienteAction");
            Window popup = search.ShowPopupWindow();
            var found = ((ListView)popup.View).Objects.Cast<Aziende>().Select(a => a.Oid).ToList();
            Assert.Contains(customer.Oid, found);
            Assert.DoesNotContain(supplier.Oid, found);
            popup.View.CurrentObject = ((ListView)popup.View).Objects.Cast<Aziende>().First(a => a.Oid == customer.Oid);
            search.DoExecute(popup);
            var account = ((MovimentoPrimaNota)view.CurrentObject).SoggettoClienteFornit;
            Assert.Equal(customer.Oid, account.ClientiFornitori.Oid);
            Assert.Equal(MyGlobalValues.MastroCliente.Value.PadRight(3), account.Mastri.CodiceMastro);

            search = Action<PopupWindowShowAction>(view.Frame, "RicercaFornitoreAction");
            popup = search.ShowPopupWindow();
            popup.View.CurrentObject = ((ListView)popup.View).Objects.Cast<Aziende>().First(a => a.Oid == customer.Oid);
            search.DoExecute(popup);
            account = ((MovimentoPrimaNota)view.CurrentObject).SoggettoClienteFornit;
            Assert.Equal(MyGlobalValues.MastroFornitore.Value.PadRight(3), account.Mastri.CodiceMastro);

            var create = Action<PopupWindowShowAction>(view.Frame, "NuovoCliForShowAction1");
            popup = create.ShowPopupWindow();
            var added = (Aziende)popup.View.CurrentObject;
            added.Descrizione = added.Name = "Nuovo soggetto";
            added.Codice = "N01";
            // A null criterion takes any existing company group.
            added.GruppoAzienda = added.Session.FindObject<GruppoAziende>(null);
            added.AltriSoggetti = true;
            popup.GetController<DialogController>().AcceptAction.DoExecute();
            account = ((MovimentoPrimaNota)view.CurrentObject).SoggettoClienteFornit;
            Assert.Equal(added.Oid, account.ClientiFornitori.Oid);
            Assert.Equal("Nuovo soggetto", account.Name);
        }

        /// <summary>
        /// The due date is a plain DateTime, so a payment without one is given DateTime.MinValue.
        /// The payment date may be null. The entry and its payment are created in the caller's
        /// space and committed there.
        /// </summary>
        static MovimentoIncassoPagamento Payment(IObjectSpace space, DateTime due, DateTime? paid)
        {
            var entry = space.CreateObject<MovimentoPrimaNota>();
            entry.DescrizioneOperazione = "Rata";
            var payment = space.CreateObject<MovimentoIncassoPagamento>();
            payment.ScadenzaIncassoPagamento = due;
            payment.DataIncassoPagamento = paid;
            payment.ImportoEntrata = 10m;
            entry.IncassiPagamenti.Add(payment);
            return payment;
        }

        /// <summary>
        /// A payment due on 30 June with no payment date gets 30 June as its payment date. A
        /// payment with no due date that was paid on 15 June gets 15 June as its due date, and its
        /// payment date is left as it was.
        /// </summary>
        [Fact]
        public void CopyDatesFillsTheMissingPaymentOrDueDate()
        {
            MovimentoIncassoPagamento due, paid;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                due = Payment(space, new DateTime(2026, 6, 30), null);
                paid = Payment(space, DateTime.MinValue, new DateTime(2026, 6, 15));
                space.CommitChanges();
            }
            ListView list = OpenList(typeof(MovimentoIncassoPagamento), due);
            Action<SimpleAction>(list.Frame, "CopiaDataAction1").DoExecute();
            Assert.Equal(new DateTime(2026, 6, 30), ((MovimentoIncassoPagamento)list.CurrentObject).DataIncassoPagamento);
            list.CurrentObject = list.ObjectSpace.GetObject(paid);
            Action<SimpleAction>(list.Frame, "CopiaDataAction1").DoExecute();
            Assert.Equal(new DateTime(2026, 6, 15), ((MovimentoIncassoPagamento)list.CurrentObject).ScadenzaIncassoPagamento);
            Assert.Equal(new DateTime(2026, 6, 15), ((MovimentoIncassoPagamento)list.CurrentObject).DataIncassoPagamento);
        }

        /// <summary>
        /// With no current row, the open action must add no window. With a payment current, it must
        /// open the payment's journal entry rather than the payment itself.
        /// </summary>
        [Fact]
        public void OpeningAPaymentFromTheListOpensItsJournalEntry()
        {
            MovimentoIncassoPagamento payment;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                payment = Payment(space, new DateTime(2026, 7, 1), null);
                space.CommitChanges();
            }
            ListView list = app.Navigate("MovimentoIncassoPagamento_ListView");
            SimpleAction open = list.Frame.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction;
            int windows = app.App.ShowViewStrategy.Windows.Count;
            list.CurrentObject = null;
            open.DoExecute();
            Assert.Equal(windows, app.App.ShowViewStrategy.Windows.Count);
            list.CurrentObject = list.ObjectSpace.GetObject(payment);
            open.DoExecute();
            var opened = (MovimentoPrimaNota)LastWindowView.CurrentObject;
            Assert.Equal(payment.MovimentoPrimaNota.Oid, opened.Oid);
        }

        /// <summary>
        /// Two movements on one account, +100 in and 30 out, give running balances of 100 and 70 in
        /// the list, which must allow sorting on no column. Filtering the list to outgoing
        /// movements ("U") leaves only the -30 row.
        /// </summary>
        [Fact]
        public void TheBalanceColumnShowsTheRunningTotalOfTheChosenAccountsMovements()
        {
            Conti account;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                account = space.CreateObject<Conti>();
                account.Mastri = Ledger(space, "SAL");
                account.CodiceConto = "S0001";
                account.Name = "Conto saldi";
                var entry = space.CreateObject<MovimentoPrimaNota>();
                entry.DescrizioneOperazione = "Saldi";
                foreach (var amounts in new[] { new[] { 100m, 0m }, new[] { 0m, 30m } })
                {
                    var movement = space.CreateObject<MovimentoIncassoPagamento>();
                    movement.MovimentoSuConto = account;
                    movement.ImportoEntrata = amounts[0];
                    movement.ImportoUscita = amounts[1];
                    entry.IncassiPagamenti.Add(movement);
                }
                space.CommitChanges();
            }
            ((ModelNode)app.App.Model.Views.First(v => v.Id == "MovimentoIncassoPagamento_ListView")).SetValue("EditorType", typeof(GridListEditor));
            ListView list = OpenList(typeof(MovimentoIncassoPagamento), null);
            var filter = Action<PopupWindowShowAction>(list.Frame, "FiltraContoAction");
            Window popup = filter.ShowPopupWindow();
            popup.View.CurrentObject = ((ListView)popup.View).Objects.Cast<PianoDeiConti>().First(c => c.Oid == account.Oid);
            filter.DoExecute(popup);

            var grid = ((GridListEditor)list.Editor).GridView;
            GridColumn saldo = grid.Columns["_RiepilogoValoriSaldo"];
            Assert.All(grid.Columns, c => Assert.Equal(DevExpress.Utils.DefaultBoolean.False, c.OptionsColumn.AllowSort));
            Assert.Equal(new object[] { 100m, 70m }, Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRowCellValue(i, saldo)));
            // The same balances are also checked as text in the list's grid rows. The row for new
            // entries is skipped.
            Assert.Equal(new[] { "100", "70" }, list.Grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["_RiepilogoValoriSaldo"].Value));

            var kind = Action<SingleChoiceAction>(list.Frame, "TipoMovimentoAction");
            kind.DoExecute(kind.Items.First(i => (string)i.Data == "U"));
            Assert.Equal(new object[] { -30m }, Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRowCellValue(i, saldo)));
        }

        /// <summary>Types the text into the grid's cell as a user does, and leaves the cell.</summary>
        static void Type(System.Windows.Forms.DataGridView grid, int row, string column, string text)
        {
            // Making the cell current first selects the cell that BeginEdit opens. The assertion
            // fails the test here if the grid is disabled or the cell refuses editing, instead of
            // the typed text being lost without notice.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Assert.True(grid.Enabled && grid.BeginEdit(true));
            grid.EditingControl.Text = text;
            // Ending the edit commits the text to the cell or rejects it. The test relies on a
            // value that cannot be parsed leaving the old one in place.
            grid.EndEdit();
        }

        /// <summary>
        /// A reason with one blank line fills the new entry's grid with one row once the reason is
        /// chosen. Typing "x" over 250 must leave 250. Typing into the row for new entries must add
        /// a second row. After saving, the rows reread in order of due date must be (250 in, 31
        /// July) and (40 out, 31 August).
        /// </summary>
        [Fact]
        public void TheRowsAJournalEntryGetsFromItsReasonTakeTheAmountsAndDatesTypedIntoTheirCellsAndItsNewRowAddsOne()
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var reason = space.CreateObject<CausaliRegistrazionePN>();
                // The tag from the base class makes the reason's text unique, so picking it in the
                // combo box finds exactly this test's reason.
                reason.DescrizioneCausaleRegistrazione = reason.DescrizioneOperazione = "Rate " + tag;
                reason.CausaliRigheIncPag.Add(space.CreateObject<CausaliRigheIncPag>());
                space.CommitChanges();
            }
            DetailView view = app.New(app.Navigate("MovimentoPrimaNota_ListView"));
            var reasons = (System.Windows.Forms.ComboBox)view.GetItems<DevExpress.ExpressApp.Editors.PropertyEditor>().Single(p => p.PropertyName == "CausaleRegistrazione").Control;
            Assert.True(reasons.Enabled);
            reasons.SelectedItem = reasons.Items.Cast<CausaliRegistrazionePN>().Single(r => r.DescrizioneCausaleRegistrazione == "Rate " + tag);
            var grid = view.GetItems<DevExpress.ExpressApp.Editors.ListPropertyEditor>().Single(p => p.PropertyName == "IncassiPagamenti").ListView.Grid;
            Type(grid, 0, "ImportoEntrata", "250");
            Type(grid, 0, "ScadenzaIncassoPagamento", "2026-07-31");
            Type(grid, 0, "ImportoEntrata", "x");
            Assert.Equal("250", grid.Rows[0].Cells["ImportoEntrata"].Value);
            Type(grid, 1, "ImportoUscita", "40");
            Type(grid, 1, "ScadenzaIncassoPagamento", "2026-08-31");
            AppFixture.Save(view);
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.Equal(new[] { (250m, 0m, new DateTime(2026, 7, 31)), (0m, 40m, new DateTime(2026, 8, 31)) },
                    space.GetObject((MovimentoPrimaNota)view.CurrentObject).IncassiPagamenti.OrderBy(r => r.ScadenzaIncassoPagamento).Select(r => (r.ImportoEntrata, r.ImportoUscita, r.ScadenzaIncassoPagamento)));
        }

        /// <summary>
        /// Every text editor of a new cash closing must move on with Enter. The test finds the
        /// first two editors that sit in neighbouring table rows, focuses the lower one and sends
        /// Up. Focus must then go to the upper one.
        /// </summary>
        [Fact]
        public void OnACashClosingEnterAndTheArrowsMoveBetweenTheAmounts()
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            DetailView view = app.App.CreateDetailView(space, space.CreateObject<ChiusuraCasse>());
            app.Show(view);
            var edits = view.GetItems<WinPropertyEditor>().Select(p => p.Control).OfType<DevExpress.XtraEditors.TextEdit>().ToList();
            Assert.True(edits.Count > 2);
            Assert.All(edits, e => Assert.True(e.EnterMoveNextControl));
            var table = (System.Windows.Forms.TableLayoutPanel)edits[0].Parent;
            int i = Enumerable.Range(0, edits.Count - 1).First(k => table.GetRow(edits[k + 1]) == table.GetRow(edits[k]) + 1);
            edits[i + 1].Select();
            // OnKeyDown is protected on Control, so it is called through reflection to raise the
            // key as the control itself would.
            typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(edits[i + 1], new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Up) });
            Assert.Same(edits[i], edits[i].FindForm().ActiveControl);
        }

        /// <summary>
        /// The chart list must hold the revenue group node and the customer ledger. Opening the
        /// customer's account must open the company that owns it, while opening any other account
        /// opens the account itself.
        /// </summary>
        [Fact]
        public void TheChartOfAccountsListsItsNodesAndOpeningACustomersAccountOpensTheCompany()
        {
            Aziende customer;
            Conti other;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Ledger(space, MyGlobalValues.MastroCliente.Value);
                space.CommitChanges();
                customer = Company(space, "Cliente da aprire", c => c.Cliente = true);
                // The account code carries the tag, so it differs from the accounts that earlier
                // tests left in the database.
                other = space.CreateObject<Conti>(); other.Mastri = Ledger(space, "FIN"); other.CodiceConto = "ALTRO" + tag;
                space.CommitChanges();
            }
            ListView chart = app.Navigate("PianoDeiConti_ListView");
            var nodes = chart.Objects.Cast<PianoDeiConti>().ToList();
            Assert.Contains(nodes, n => n is PianoDeiContiGruppi && n.Name == "RICAVI");
            Assert.Contains(nodes, n => n is Mastri && ((Mastri)n).CodiceMastro == MyGlobalValues.MastroCliente.Value.PadRight(3));
            SimpleAction open = chart.Frame.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction;
            chart.CurrentObject = nodes.Single(n => n.Oid == customer.Conti.Single().Oid);
            open.DoExecute();
            Assert.Equal(customer.Oid, ((Aziende)LastWindowView.CurrentObject).Oid);
            chart.CurrentObject = nodes.Single(n => n.Oid == other.Oid);
            open.DoExecute();
            Assert.Equal(other.Oid, ((Conti)LastWindowView.CurrentObject).Oid);
        }

        /// <summary>
        /// The New action must be hidden while no row is current. Once a row is current, it must
        /// offer the four node classes, checked in order of name. A new account given a code and a
        /// ledger must be saved under that ledger.
        /// </summary>
        [Fact]
        public void NewOnTheChartOffersItsNodeClassesWhileOneRowIsSelectedAndANewAccountSavesWithItsLedger()
        {
            Mastri ledger;
            using (IObjectSpace space = app.App.CreateObjectSpace()) { ledger = Ledger(space, "FIN"); space.CommitChanges(); }
            ListView chart = app.Navigate("PianoDeiConti_ListView");
            SingleChoiceAction create = chart.Frame.GetController<NewObjectViewController>().NewObjectAction;
            chart.CurrentObject = null;
            Assert.False(create.Available);
            chart.CurrentObject = chart.Objects[0];
            Assert.Equal(new[] { typeof(Conti), typeof(ContiDettaglio), typeof(Mastri), typeof(PianoDeiContiGruppi) }, create.Items.Select(i => (Type)i.Data).OrderBy(t => t.Name));
            Assert.True(create.DoExecute(create.Items.Single(i => (Type)i.Data == typeof(Conti))));
            var detail = (DetailView)LastWindowView;
            // The code takes only four characters of the tag, so "N" plus the tag fits the account
            // code field.
            AppFixture.SetValue(detail, "CodiceConto", "N" + tag.Substring(0, 4));
            AppFixture.SetValue(detail, "Mastri", detail.ObjectSpace.GetObject(ledger));
            AppFixture.Save(detail);
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.Equal(ledger.Oid, space.FindObject<Conti>(new BinaryOperator("CodiceConto", "N" + tag.Substring(0, 4))).Mastri.Oid);
        }

        /// <summary>
        /// The settings view must show the single settings object. A financial ledger code saved
        /// there must read back as BAN when the view is opened again. After a fresh logon, an entry
        /// on a BAN account must be refused while it has no reason and must save once it has one.
        /// </summary>
        [Fact]
        public void TheFinancialLedgerSavedInTheSettingsIsReadBackAndAnEntryOnItSavesAfterLogon()
        {
            DetailView settings = app.OpenSettings();
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.Equal(ImpostazioniGlobali.GetInstance(space).Oid, ((ImpostazioniGlobali)settings.CurrentObject).Oid);
            AppFixture.SetValue(settings, "CodiceMastroFinanziario", "BAN");
            AppFixture.Save(settings);
            Assert.Equal("BAN", app.OpenSettings().GetItems<DevExpress.ExpressApp.Editors.PropertyEditor>().Single(p => p.PropertyName == "CodiceMastroFinanziario").PropertyValue);

            // The test expects null from Logon for a logon that succeeds.
            Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA"));
            IObjectSpace entrySpace = app.App.CreateObjectSpace();
            var bank = entrySpace.CreateObject<Conti>(); bank.Mastri = Ledger(entrySpace, "BAN"); bank.CodiceConto = "B0001"; bank.Name = "Banca";
            var reason = entrySpace.CreateObject<CausaliRegistrazionePN>(); reason.DescrizioneCausaleRegistrazione = "Giroconto";
            var entry = entrySpace.CreateObject<MovimentoPrimaNota>();
            entry.DataRegistrazione = DateTime.Today; entry.DescrizioneOperazione = "Giroconto";
            var row = entrySpace.CreateObject<MovimentoIncassoPagamento>();
            row.MovimentoSuConto = bank; row.DataIncassoPagamento = DateTime.Today; row.ImportoEntrata = 10m;
            entry.IncassiPagamenti.Add(row);
            DetailView view = app.App.CreateDetailView(entrySpace, entry);
            app.Show(view);
            // without its reason the entry is refused by the rules, its payment row's among them
            Assert.Throws<ValidationException>(() => AppFixture.Save(view));
            entry.CausaleRegistrazione = reason;
            AppFixture.Save(view);
            Assert.False(entrySpace.IsModified);
        }

        /// <summary>
        /// The settings are committed before the logon, so the ledger codes set at logon are the
        /// ones written here. The criteria functions must then give the supplier and other ledgers
        /// padded to three characters, and the financial, cost and revenue codes as they were
        /// stored.
        /// </summary>
        [Fact]
        public void TheLedgerFunctionsGiveTheCodesSetAtLogon()
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var settings = ImpostazioniGlobali.GetInstance(space);
                settings.CodiceMastroFinanziario = "FIN"; settings.CodiceMastroCosti = "COS"; settings.CodiceMastroRicavi = "RIC";
                space.CommitChanges();
            }
            Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA"));
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                Ledger(space, MyGlobalValues.MastroCliente.Value);
                space.CommitChanges();
                var customer = Company(space, "Cliente Codice", c => c.Cliente = true);
                var account = customer.Conti.Single();
                account.CodiceConto = "C0001";
                // Codice1 joins the account code and the company name with one space: "C0001" and
                // "Cliente Codice" give "C0001 Cliente Codice".
                Assert.Equal("C0001 Cliente Codice", account.Codice1);
                Assert.Equal(MyGlobalValues.MastroFornitore.Value.PadRight(3), account.Evaluate(CriteriaOperator.Parse("MastroFornitori()")));
                Assert.Equal(MyGlobalValues.MastroAltri.Value.PadRight(3), account.Evaluate(CriteriaOperator.Parse("MastroAltri()")));
                Assert.Equal("FIN", account.Evaluate(CriteriaOperator.Parse("CodiceMastroFinanziario()")));
                Assert.Equal("COS", account.Evaluate(CriteriaOperator.Parse("CodiceMastroCosti()")));
                Assert.Equal("RIC", account.Evaluate(CriteriaOperator.Parse("CodiceMastroRicavi()")));
                Assert.Equal(new DateTime(2018, 1, 1), account.Evaluate(CriteriaOperator.Parse("MyCreateDate()")));
            }
        }
    }
}
