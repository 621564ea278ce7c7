/*
 * Checks a user's logon against the chosen company and publishes the session context into
 * MyGlobalValues. The logon window fills one CustomLogonParameters object, exposed through
 * LogonParameters, and Authenticate then reads it. Authenticate checks the user name, the password
 * and the company match in that order. It then loads the Lavoratore with that user name and sets
 * its OID, confidentiality level, web flag and web session, followed by the company and group
 * globals. Logoff resets the company globals and swaps in a fresh parameters object.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;
using grigliaModuloErmesNetGlobal;

namespace XPVisiteMediche.Module
{
    public class CustomAuthentication : AuthenticationBase, IAuthenticationStandard
    {
        /// <summary>
        /// The one parameters instance shared by the logon UI and Authenticate; it is replaced on
        /// Logoff so the next logon starts empty.
        /// </summary>
        CustomLogonParameters logonParameters;
        public CustomAuthentication()
        {
            logonParameters = new CustomLogonParameters();
        }
        
        /// <summary>
        /// Only the company and group ids are reset here; CodAzBreve, the descriptions and
        /// CurrentUserOID keep the values the last Authenticate set.
        /// </summary>
        public override void Logoff()
        {
            base.Logoff();
            MyGlobalValues.CodiceAzienda.Value = System.Guid.Empty;
            MyGlobalValues.GruppoAzienda.Value = System.Guid.Empty;
            logonParameters = new CustomLogonParameters();
        }
        public override void ClearSecuredLogonParameters()
        {
            logonParameters.Password = "";
            base.ClearSecuredLogonParameters();
        }

        public override object Authenticate(IObjectSpace objectSpace)
        {
            // Any failed check throws before the globals below are touched.
            CustomLogonParameters currentLogonParameters = logonParameters;
            if (String.IsNullOrEmpty(currentLogonParameters.UserName))
            {
                throw new ArgumentNullException("UserName");
            }
            if (!currentLogonParameters.Employee.ComparePassword(currentLogonParameters.Password))
            {
                // The password is blanked before throwing, so the redisplayed logon form does not
                // keep it.
                currentLogonParameters.Password = "";
                throw new AuthenticationException(currentLogonParameters.Employee.UserName, "Nome utente non valido.");
            }
            // If the employee has no company, any chosen company passes. Otherwise a chosen
            // company with name "A" and an employee company named "B" is refused as a different
            // company. A chosen company with an empty name and an employee company with a name is
            // refused as a different group. No chosen company with an employee company is refused
            // as a nonexistent company.
            if (currentLogonParameters.Company != null)
            {
                if (currentLogonParameters.Employee.Company != null)
                {
                    // filtro per azienda vera e propria
                    if (!String.IsNullOrEmpty(currentLogonParameters.Company.Name) && currentLogonParameters.Company.Name != currentLogonParameters.Employee.Company.Name)
                    {
                        throw new AuthenticationException(currentLogonParameters.Employee.UserName, "Utente non autorizzato in questa azienda.");
                    }
                    if (String.IsNullOrEmpty(currentLogonParameters.Company.Name) && !String.IsNullOrEmpty(currentLogonParameters.Employee.Company.Name))
                    {
                        throw new AuthenticationException(currentLogonParameters.Employee.UserName, "Utente non autorizzato in questo gruppo.");
                    }
                }
            }
            else if (currentLogonParameters.Employee.Company != null)
            {
                throw new AuthenticationException(currentLogonParameters.Employee.UserName, "Azienda inesistente.");
            }
            // The Lavoratore is found by UserName in this objectSpace, separately from the
            // Employee object; item may be null, and then the company globals are still set and
            // null is returned.
            Lavoratore item = 
                objectSpace.FindObject<Lavoratore>(new BinaryOperator("UserName", currentLogonParameters.UserName));
            if (item != null)
            {
                MyGlobalValues.CurrentUserOID.Value = item.Oid;
                if (item.LivelloSecretazione != null)
                {
                    MyGlobalValues.LivelloSecretazione.Value =
                         item.LivelloSecretazione.Livello;
                }
                else
                {
                    MyGlobalValues.LivelloSecretazione.Value = 0;
                }
                // Only the exact name "Admin" is flagged as a web user. For it, a non-empty
                // password text is matched against UtenteEsternoWeb.NomeUtente, and that record's
                // SessioneWeb becomes the current web session. Every other user gets session -1.
                if (item.UserName == "Admin")
                {
                    MyGlobalValues.UtenteWeb.Value = true;
                    if (!String.IsNullOrEmpty(currentLogonParameters.Password))
                    {
                        UtenteEsternoWeb webU = objectSpace.FindObject<UtenteEsternoWeb>(new BinaryOperator("NomeUtente", currentLogonParameters.Password));
                        if (webU == null)
                        {
                            currentLogonParameters.Password = "";
                            throw new AuthenticationException(currentLogonParameters.Employee.UserName, "Utente inesistente 3.");
                        }
                        CALHelperClass.CALSetCurrentWebSession(webU.SessioneWeb);
                    }
                }
                else
                {
                    MyGlobalValues.UtenteWeb.Value = false;
                    CALHelperClass.CALSetCurrentWebSession(-1);
                }
                // Commits whatever is pending in objectSpace after the lookups above.
                objectSpace.CommitChanges();
            }
            if (currentLogonParameters.Company != null)
            {
                MyGlobalValues.CodiceAzienda.Value = currentLogonParameters.Company.Oid;
                // Codice is trimmed, so it must be non-null here or Trim throws.
                MyGlobalValues.CodAzBreve.Value = currentLogonParameters.Company.Codice.Trim();
                MyGlobalValues.CodiceAziendaDescriz.Value = currentLogonParameters.Company.Name;
                // A company without a group clears the group id and description, so values from an
                // earlier logon do not linger.
                if (currentLogonParameters.Company.GruppoAzienda != null)
                {
                    MyGlobalValues.GruppoAzienda.Value = currentLogonParameters.Company.GruppoAzienda.Oid;
                    MyGlobalValues.GruppoAziendaDescriz.Value = currentLogonParameters.Company.GruppoAzienda.Descrizione;
                }
                else
                {
                    MyGlobalValues.GruppoAzienda.Value = Guid.Empty;
                    MyGlobalValues.GruppoAziendaDescriz.Value = string.Empty;
                }
            }
            else
            {
                MyGlobalValues.CodiceAzienda.Value = Guid.Empty;
                MyGlobalValues.GruppoAzienda.Value = Guid.Empty;
                MyGlobalValues.CodAzBreve.Value = string.Empty;
                MyGlobalValues.CodiceAziendaDescriz.Value = string.Empty;
                MyGlobalValues.GruppoAziendaDescriz.Value = string.Empty;
            }
            return item;
        }

        public override System.Collections.Generic.IList<System.Type> GetBusinessClasses()
        {
            // Registers the parameters type so the logon window can show it.
            return new Type[] { typeof(CustomLogonParameters) };
        }

        public override bool AskLogonParametersViaUI
        {
            get { return true; }
        }

        public override object LogonParameters
        {
            get { return logonParameters; }
        }

        public override bool IsLogoffEnabled
        {
            get { return true; }
        }
    }
}
