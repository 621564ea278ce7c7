using System;
using System.Linq;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Notifications;
using DevExpress.ExpressApp.StateMachine;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Validation;
using TrialLicensing;
using XPVisiteMediche.Module;
using Xunit;

namespace XPVisiteMediche.Tests
{
    /// <summary>The framework modules as the program joins them: validation on save, appearance, state machines, cloning, audit trail, notifications.</summary>
    public class ModulesTests : IClassFixture<AppFixture>
    {
        readonly AppFixture app;
        /// <summary>
        /// Each test starts with the licence state activated.
        /// </summary>
        public ModulesTests(AppFixture app) { this.app = app; LicenseManager2.WriteActivated(true); }

        /// <summary>The object (new, or found by the criteria) in a new object space, shown in its detail view in a new window.</summary>
        DetailView Open<T>(Action<T> fill, string existing = null)
        {
            IObjectSpace space = app.App.CreateObjectSpace();
            // When criteria are given, the object is looked up instead of created. The fill action
            // runs on it either way, before the view is made.
            T obj = existing == null ? space.CreateObject<T>() : space.FindObject<T>(CriteriaOperator.Parse(existing));
            fill?.Invoke(obj);
            DetailView view = app.App.CreateDetailView(space, obj, true);
            app.Show(view);
            return view;
        }

        /// <summary>
        /// Returns the message of the ValidationException the save throws, and fails the test if
        /// the save goes through.
        /// </summary>
        static string SaveRefused(DetailView view) { return Assert.Throws<ValidationException>(() => AppFixture.Save(view)).Message; }

        [Fact]
        public void AnEmptyRequiredFieldStopsTheSaveWithTheModelsMessage()
        {
            DetailView view = Open<Aziende>(a => { a.Codice = "RQ1"; a.Cliente = false; });
            Assert.Contains("\"Name\" must not be empty.", SaveRefused(view));
            // The refused save stored nothing.
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.Null(space.FindObject<Aziende>(new BinaryOperator("Codice", "RQ1")));
        }

        [Fact]
        public void TheMessageFollowsTheTemplateSetInTheApplicationModel()
        {
            var template = ((ModelNode)app.App.Model)["Validation"]["ErrorMessageTemplates"]["RuleRequiredField"];
            // This template serves every required-field rule. The finally resets it so later tests
            // see the default text.
            template.SetValue("MessageTemplateMustNotBeEmpty", "Manca {TargetPropertyName}");
            try { Assert.Contains("Manca Name", SaveRefused(Open<Aziende>(null))); }
            finally { template.SetValue<string>("MessageTemplateMustNotBeEmpty", null); }
        }

        [Fact]
        public void ARequiredCollectionIsEmptyWhenItHasNoItem()
        {
            // With IsActive set, the rule on roles applies, and the roles collection is still
            // empty.
            DetailView view = Open<Lavoratore>(l => { l.NomeLavoratore = "Senza Ruolo"; l.UserName = "senzaruolo"; l.IsActive = true; });
            Assert.Contains("An active employee must have at least one role assigned", SaveRefused(view));
        }

        [Fact]
        public void ARequiredFieldWithTargetCriteriaCountsOnlyWhenTheObjectMeetsIt()
        {
            DetailView view = Open<Corso>(c => c.StatoCorso = StatoCorso.Eseguito);
            Assert.Contains("\"DataEsecuzioneCorso\" must not be empty.", SaveRefused(view));
            ((Corso)view.CurrentObject).StatoCorso = StatoCorso.Prenotato;
            // Once the state leaves Eseguito, the date rule drops out. The save is still refused
            // for other rules.
            Assert.DoesNotContain("DataEsecuzioneCorso", SaveRefused(view));
        }

        [Fact]
        public void AValueThatAnotherObjectHasBreaksTheUniqueValueRule()
        {
            // G4 is a code that a stored company already holds.
            DetailView view = Open<Aziende>(a => a.Codice = "G4");
            Assert.Contains("There is an object with the same value specified for \"Codice\".", SaveRefused(view));
        }

        [Fact]
        public void AFalseBoolPropertyBreaksItsRuleWithItsOwnMessage()
        {
            // No role flag is set, so the rule shows its own message.
            DetailView view = Open<Aziende>(a => a.Name = "Nessun Ruolo");
            Assert.Contains("Immetti cliente - fornitore - altro", SaveRefused(view));
        }

        [Fact]
        public void AnObjectThatFailsTheCriteriaBreaksTheCriteriaRule()
        {
            DetailView view = Open<Corso>(c => { c.ValevoleAVita = true; c.ScadenzaAttestato = DateTime.Today; });
            Assert.Contains("Se attestato valevole a vita la scadeza non deve essere presente", SaveRefused(view));
        }

        [Fact]
        public void AValueOutsideTheExpressionRangeBreaksTheRangeRule()
        {
            // The end date falls outside the allowed range. Exactly one line must name the range,
            // so the rule fires only once.
            DetailView view = Open<TurniLavoro>(t => { t.StartOn = new DateTime(2018, 1, 10, 9, 0, 0); t.EndOn = new DateTime(2018, 3, 1); });
            string message = SaveRefused(view);
            Assert.Contains("La data deve essere nell' intervallo", message);
            Assert.Single(message.Split('\n'), l => l.Contains("intervallo"));
        }

        [Fact]
        public void ASecondWorkerWithTheSameNameBreaksTheCombinationRule()
        {
            // Admin is already the name of a stored worker.
            DetailView view = Open<Lavoratore>(l => { l.NomeLavoratore = "Admin"; l.UserName = "admin2"; });
            Assert.Contains("Combination of the following properties must be unique: NomeLavoratore.", SaveRefused(view));
        }

        [Fact]
        public void AnAddressThatDoesNotMatchThePatternBreaksTheExpressionRule()
        {
            DetailView view = Open<IndirizziEmail>(i => i.IndirizzoEmail = "non-un-indirizzo");
            Assert.Contains("Indirizzo email non corretto", SaveRefused(view));
            ((IndirizziEmail)view.CurrentObject).IndirizzoEmail = "Posta@Esempio.it";
            // The corrected address saves and can be found stored.
            AppFixture.Save(view);
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.NotNull(space.FindObject<IndirizziEmail>(new BinaryOperator("IndirizzoEmail", "Posta@Esempio.it")));
        }

        [Fact]
        public void APopupsOkChecksTheDialogRulesOfItsObject()
        {
            ListView list = app.App.CreateListView(app.App.CreateObjectSpace(), typeof(OreOrdinarie), true);
            app.Show(list);
            // The action is looked up by id among every controller of the frame.
            var action = list.Frame.Controllers.SelectMany(c => c.Actions).OfType<PopupWindowShowAction>().First(a => a.Id == "CambioRepartopopupAction1");
            Window popup = action.ShowPopupWindow();
            // The popup takes the worker of the selected row, when the list has one.
            ((OreOrdinariePopUpCambioRepartoLavoro)popup.View.CurrentObject).Lavoratore = null;
            // OK runs the dialog's validation, and the cleared worker breaks its required rule.
            var ok = popup.GetController<DialogController>().AcceptAction;
            Assert.Contains("\"Lavoratore\" must not be empty.", Assert.Throws<ValidationException>(() => ok.DoExecute()).Message);
        }

        [Fact]
        public void AStoredCompanysCodeIsDisabledInItsDetailViewAndANewOnesIsNot()
        {
            // AGENZIA GENERICA is stored, so its code is locked. A new company's code is editable.
            ViewItem stored = Open<Aziende>(null, "Name = 'AGENZIA GENERICA'").FindItem("Codice");
            ViewItem created = Open<Aziende>(null).FindItem("Codice");
            Assert.False(stored.Enabled);
            Assert.True(created.Enabled);
        }

        [Fact]
        public void TheDueDateColourFollowsTheVisitsState()
        {
            // An open visit that is past due shows red. Eseguita clears the colour whatever the
            // date, and an open visit due in ten days shows yellow.
            DetailView view = Open<VisitaMedica>(v => v.ScadenzaVisita = DateTime.Today.AddDays(-1));
            ViewItem due = view.FindItem("ScadenzaVisita");
            Assert.Equal(Color.Red, due.BackColor);
            ((VisitaMedica)view.CurrentObject).StatoVisitaMedica = StatoVisitaMedica.Eseguita;
            Assert.True(due.BackColor.IsEmpty);
            ((VisitaMedica)view.CurrentObject).StatoVisitaMedica = StatoVisitaMedica.Aperta;
            ((VisitaMedica)view.CurrentObject).ScadenzaVisita = DateTime.Today.AddDays(10);
            Assert.Equal(Color.Yellow, due.BackColor);
        }

        [Fact]
        public void TheAttachmentViewHidesTheSaveAction()
        {
            DetailView attachment = Open<AllegatiEmail>(null);
            DetailView company = Open<Aziende>(null);
            Assert.False(attachment.Frame.GetController<ModificationsController>().SaveAction.Active);
            Assert.True(company.Frame.GetController<ModificationsController>().SaveAction.Active);
        }

        [Fact]
        public void EachCourseTransitionMovesTheStateAndOnlyAnExecutedCourseKeepsItsDate()
        {
            DetailView view = Open<Corso>(null);
            var course = (Corso)view.CurrentObject;
            var stateMachine = view.Frame.GetController<StateMachineController>();
            foreach (StatoCorso from in Enum.GetValues(typeof(StatoCorso)))
                foreach (StatoCorso to in Enum.GetValues(typeof(StatoCorso)).Cast<StatoCorso>().Where(s => s != from))
                {
                    // Every ordered pair of distinct states is tried. The date is reset before
                    // each move, and only a move into Eseguito keeps it; any other target sets it
                    // to DateTime.MinValue.
                    course.StatoCorso = from;
                    course.DataEsecuzioneCorso = DateTime.Today;
                    // There is one state machine for the type, and its items are the target states
                    // by caption.
                    ChoiceActionItem item = stateMachine.ChangeStateAction.Items.Single().Items.Single(i => i.Caption == to.ToString());
                    stateMachine.ChangeStateAction.DoExecute(item);
                    Assert.Equal(to, course.StatoCorso);
                    Assert.Equal(to == StatoCorso.Eseguito ? DateTime.Today : DateTime.MinValue, course.DataEsecuzioneCorso);
                }
        }

        [Fact]
        public void EachVisitTransitionMovesTheStateAndOnlyAnExecutedVisitKeepsItsDate()
        {
            DetailView view = Open<VisitaMedica>(null);
            var visit = (VisitaMedica)view.CurrentObject;
            var stateMachine = view.Frame.GetController<StateMachineController>();
            foreach (StatoVisitaMedica from in Enum.GetValues(typeof(StatoVisitaMedica)))
                foreach (StatoVisitaMedica to in Enum.GetValues(typeof(StatoVisitaMedica)).Cast<StatoVisitaMedica>().Where(s => s != from))
                {
                    visit.StatoVisitaMedica = from;
                    visit.DataEsecuzioneVisitaMedica = DateTime.Today;
                    stateMachine.ChangeStateAction.DoExecute(stateMachine.ChangeStateAction.Items.Single().Items.Single(i => i.Caption == to.ToString()));
                    Assert.Equal(to, visit.StatoVisitaMedica);
                    Assert.Equal(to == StatoVisitaMedica.Eseguita ? DateTime.Today : DateTime.MinValue, visit.DataEsecuzioneVisitaMedica);
                }
        }

        [Fact]
        public void CloneCopiesACloneableObjectIntoANewUnsavedOneWithoutItsNonCloneableCode()
        {
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var reason = space.CreateObject<CausaliRegistrazionePN>();
                reason.CodiceCausaleReg = "CL1";
                reason.DescrizioneCausaleRegistrazione = "Vendita al banco";
                // Committed first, so the clone starts from a stored object.
                space.CommitChanges();
            }
            DetailView view = Open<CausaliRegistrazionePN>(null, "CodiceCausaleReg = 'CL1'");
            SingleChoiceAction clone = view.Frame.GetController<DevExpress.ExpressApp.CloneObject.CloneObjectViewController>().CloneObjectAction;
            clone.DoExecute(clone.Items.Single());
            DetailView copyView = (DetailView)app.App.ShowViewStrategy.Windows.Last().View;
            var copy = (CausaliRegistrazionePN)copyView.CurrentObject;
            Assert.NotSame(view.CurrentObject, copy);
            Assert.True(copyView.ObjectSpace.IsNewObject(copy));
            Assert.Equal("Vendita al banco", copy.DescrizioneCausaleRegistrazione);
            // The code is not copied.
            Assert.Null(copy.CodiceCausaleReg);
            // Aziende is not cloneable, so the action is inactive there.
            Assert.False(Open<Aziende>(null).Frame.GetController<DevExpress.ExpressApp.CloneObject.CloneObjectViewController>().CloneObjectAction.Active);
        }

        [Fact]
        public void AnAuditedChangeOfADocumentIsReadBackFromItsAuditTrail()
        {
            Guid oid;
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var document = space.CreateObject<Documenti>();
                document.Protocollo = 9101;
                document.DescrizioneDocumento = "Contratto";
                space.CommitChanges();
                oid = document.Oid;
            }
            DetailView view = Open<Documenti>(null, "Oid = '" + oid + "'");
            // The values are set through the view, so the save records them as edits.
            AppFixture.SetValue(view, "DataDocumento", new DateTime(2024, 5, 6));
            AppFixture.SetValue(view, "DescrizioneDocumento", "Contratto firmato");
            AppFixture.Save(view);
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var trail = space.GetObjectByKey<Documenti>(oid).AuditTrail.Cast<DevExpress.Persistent.BaseImpl.AuditDataItemPersistent>().ToList();
                var change = trail.Single(a => a.PropertyName == "DataDocumento");
                Assert.Equal("ObjectChanged", change.OperationType);
                // NewValue holds the date as text in the current culture.
                Assert.Equal(Convert.ToString(new DateTime(2024, 5, 6)), change.NewValue);
                Assert.Equal("Admin", change.UserName);
                // The description changed too but has no entry, because it is not audited.
                Assert.DoesNotContain(trail, a => a.PropertyName == "DescrizioneDocumento");
            }
        }

        [Fact]
        public void ADueReminderIsShownAndCanBePostponedOrDismissed()
        {
            Guid due, later;
            Assert.Null(app.Logon("Admin", "", "AGENZIA GENERICA"));
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var a = space.CreateObject<Appuntamenti>();
                a.Subject = "Promemoria scaduto";
                // The alarm went off a minute ago, so this one is due. The second alarm rings
                // tomorrow and must not show.
                a.StartOn = DateTime.Now.AddMinutes(10);
                a.AlarmTime = DateTime.Now.AddMinutes(-1);
                var b = space.CreateObject<Appuntamenti>();
                b.Subject = "Promemoria futuro";
                b.StartOn = DateTime.Now.AddDays(2);
                b.AlarmTime = DateTime.Now.AddDays(1);
                space.CommitChanges();
                due = a.Oid; later = b.Oid;
            }
            var notifications = app.MainWindow.GetController<NotificationsController>();
            DetailView view = notifications.CreateNotificationsView();
            var shown = ((NotificationsObject)view.CurrentObject).Notifications.Cast<Appuntamenti>().ToList();
            Assert.Contains(shown, n => n.Oid == due);
            Assert.DoesNotContain(shown, n => n.Oid == later);

            app.Show(view);
            var dialog = view.Frame.GetController<NotificationsDialogViewController>();
            // Postponing by one hour moves the alarm about 60 minutes ahead. The check allows a
            // minute either side.
            dialog.PostponeAction.DoExecute(dialog.PostponeAction.Items.First(i => i.Id == "1Hours"));
            using (IObjectSpace space = app.App.CreateObjectSpace())
            {
                var postponed = space.GetObjectByKey<Appuntamenti>(due);
                Assert.True(postponed.IsPostponed);
                Assert.InRange(postponed.AlarmTime.Value, DateTime.Now.AddMinutes(59), DateTime.Now.AddMinutes(61));
                // The alarm is made due again so the dismiss below has a notification to act on.
                postponed.AlarmTime = DateTime.Now.AddMinutes(-1);
                space.CommitChanges();
            }
            view = notifications.CreateNotificationsView();
            app.Show(view);
            // Dismiss clears the alarm time.
            view.Frame.GetController<NotificationsDialogViewController>().DismissAction.DoExecute();
            using (IObjectSpace space = app.App.CreateObjectSpace())
                Assert.Null(space.GetObjectByKey<Appuntamenti>(due).AlarmTime);
            // The view can be null when nothing is due, so the check falls back to an empty list.
            Assert.DoesNotContain(((NotificationsObject)notifications.CreateNotificationsView()?.CurrentObject)?.Notifications.Cast<Appuntamenti>() ?? new Appuntamenti[0], n => n.Oid == due);
        }
    }
}
