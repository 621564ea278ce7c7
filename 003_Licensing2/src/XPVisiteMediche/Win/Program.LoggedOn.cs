using DevExpress.ExpressApp;
using XPVisiteMediche.Module;

namespace XPVisiteMediche.Win
{
    static partial class Program
    {
        /// <summary>
        /// After logon: the ledger codes of the global settings, the ledger functions for criteria,
        /// the logged-on worker and secrecy level, the web session and the company and its group
        /// become this session's global values.
        /// </summary>
        static void winApplication_LoggedOn(object sender, LogonEventArgs e)
        {
            CustomLogonParameters parameters = (CustomLogonParameters)GetLogonParameters(e);
            IObjectSpace objectSpace = (IObjectSpace)CreateObjectSpace2(sender);
            try
            {
                // The ledger values are set before the criteria functions are registered.
                object settings = GetGlobalSettings(objectSpace);
                MyGlobalValues.MastroCliente.Value = (string)GetClientLedger(settings);
                MyGlobalValues.MastroFornitore.Value = (string)GetSupplierLedger(settings);
                MyGlobalValues.MastroAltri.Value = (string)GetOtherLedger(settings);
                MyGlobalValues.CodiceMastroFinanziario.Value = (string)GetFinancialLedgerCode(settings);
                MyGlobalValues.CodiceMastroCosti.Value = (string)GetCostLedgerCode(settings);
                MyGlobalValues.CodiceMastroRicavi.Value = (string)GetRevenueLedgerCode(settings);
                MyMastroClientiFunction.Register();
                MyMastroFornitoriFunction.Register();
                MyMastroAltriFunction.Register();
                MyCodiceMastroFinanziarioFunction.Register();
                MyCodiceMastroCostiFunction.Register();
                MyCodiceMastroRicaviFunction.Register();
                MyCreateDateFunction.Register();

                // Matched on UserName from the logon parameters. With no match, the user OID and
                // secrecy level keep their earlier values.
                Lavoratore user = objectSpace.FindObject<Lavoratore>(new DevExpress.Data.Filtering.BinaryOperator("UserName", GetUserName(parameters)));
                if (user != null)
                {
                    MyGlobalValues.CurrentUserOID.Value = GetOid(user);
                    object level = GetSecurityLevel(user);
                    // No security level counts as level 0.
                    MyGlobalValues.LivelloSecretazione.Value = level == null ? 0 : GetLevel(level);
                }
                // A non-web user gets current web session -1.
                if (!MyGlobalValues.UtenteWeb.Value) SetCurrentWebSession(-1);

                object company = GetCompany(parameters);
                // With no company, the company and group values keep their earlier values.
                if (company != null)
                {
                    MyGlobalValues.CodiceAzienda.Value = GetOid(company);
                    MyGlobalValues.CodAzBreve.Value = (string)TrimString(GetCompanyCode(company));
                    MyGlobalValues.CodiceAziendaDescriz.Value = (string)GetCompanyName(company);
                    object group = GetCompanyGroup(company);
                    // No group gives Guid.Empty and an empty description.
                    MyGlobalValues.GruppoAzienda.Value = group == null ? System.Guid.Empty : GetOid(group);
                    MyGlobalValues.GruppoAziendaDescriz.Value = group == null ? string.Empty : (string)GetGroupDescription(group);
                }
                CommitChanges2(objectSpace);
            }
            finally
            {
                // The object space is disposed even when a step throws; the commit runs only if
                // every step succeeded.
                DisposeObject(objectSpace);
            }
        }
    }
}
