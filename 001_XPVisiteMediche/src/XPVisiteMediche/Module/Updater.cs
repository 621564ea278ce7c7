/*
 * Runs after the database schema is updated. It migrates the data bindings of user-made reports,
 * fills empty global account settings, and seeds lookup tables, a default company group and
 * company, an administrator, and the roles "LPU" and "Anagrafiche". Each seeding block first looks
 * for one existing record and skips the whole block if it finds it, so running it again adds no
 * duplicates. The order matters: the company group comes before the company, and the company and
 * administrator role come before the Admin user that points to them. The report changes are
 * committed first; everything else is committed at the end.
 */
using System;
using System.Linq;
using System.Text;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.XtraReports.Import;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using FileSystemData.BusinessObjects;
namespace XPVisiteMediche.Module {
	/// <summary>
	/// Database updater for this module. It has no state of its own; all work goes through the
	/// inherited ObjectSpace.
	/// </summary>
	public class Updater : ModuleUpdater {
		public Updater(IObjectSpace objectSpace, Version currentDBVersion) : base(objectSpace, currentDBVersion) {
		}
		/// <summary>
		/// Does no work of its own before the schema update; all seeding needs the new schema and
		/// is done in UpdateDatabaseAfterUpdateSchema.
		/// </summary>
		public override void UpdateDatabaseBeforeUpdateSchema(){
			base.UpdateDatabaseBeforeUpdateSchema();
		}
		/// <summary>
		/// Each block checks for one record, such as 'RICAVI' or '3 mesi', and not the full set. If
		/// that record was deleted while its siblings remain, the whole group is created again next
		/// to them.
		/// </summary>
		public override void UpdateDatabaseAfterUpdateSchema() {
			base.UpdateDatabaseAfterUpdateSchema();
			
			// These locals carry records from one block to the next: the group feeds the company,
			// and the company and role feed the Admin user.
			TipiDocumento tmpTipoDocPadre = null;
			GruppoAziende DefaultCustomerCategory = null;
			Aziende DefaultCustomer = null;
			EmployeeRole DefaultRole = null;

			// Every stored report is loaded, and each one that can be converted is saved back, so
			// the old bindings are replaced in storage.
			IList<ReportDataV2> reports=this.ObjectSpace.GetObjects<DevExpress.Persistent.BaseImpl.ReportDataV2>();
				foreach (ReportDataV2 rpt1 in reports) {

					// Predefined reports are skipped and left untouched.
					if(rpt1.IsPredefined) continue;

					// here we get the report from the reportstorage system
					XtraReport rep = (XtraReport)(ReportDataProvider.ReportsStorage.LoadReport(rpt1)) ;

					// here we create the binding converter of DevExpress
					BindingsConverter converter = new BindingsConverter(rep);

			
					// Reports whose bindings the converter cannot handle are left as stored rather
					// than saved half-converted.
					if( !converter.CanConvert() ) continue;


					// here we convert the binding into framework compatables 
					converter.Convert();


					// The converted layout is written back into the same ReportDataV2 record it
					// was loaded from.
					ReportDataProvider.ReportsStorage.SaveReport(rpt1, rep);

				}

			// The converted reports are committed here, apart from the seeding below, which gets
			// its own final commit.
			ObjectSpace.CommitChanges();
			
			ImpostazioniGlobali.GetInstance(ObjectSpace);
			ObjectSpace.FindObject<TipoCorso>(CriteriaOperator.Parse(@"1=1"));
			
			// Null or empty strings are replaced with fixed defaults, and any value already set is
			// kept. The same test and default are used for MastroFornitori and MastroAltri on the
			// next two lines.
			if(ImpostazioniGlobali.GetInstance(ObjectSpace).MastroClienti == null || ImpostazioniGlobali.GetInstance(ObjectSpace).MastroClienti == "") ImpostazioniGlobali.GetInstance(ObjectSpace).MastroClienti = "220.1.1";
			if(ImpostazioniGlobali.GetInstance(ObjectSpace).MastroFornitori == null || ImpostazioniGlobali.GetInstance(ObjectSpace).MastroFornitori == "") ImpostazioniGlobali.GetInstance(ObjectSpace).MastroFornitori = "210.1.1";
			if(ImpostazioniGlobali.GetInstance(ObjectSpace).MastroAltri == null || ImpostazioniGlobali.GetInstance(ObjectSpace).MastroAltri == "") ImpostazioniGlobali.GetInstance(ObjectSpace).MastroAltri = "310.1.1";
			
			#region SETUP AZIENDE
			//Carico i tipi Documento
			tmpTipoDocPadre = (TipiDocumento)ObjectSpace.FindObject<TipiDocumento>(CriteriaOperator.Parse(@"Name = 'TIPI DOCUMENTO' or Name = 'TIPODOCUMENTO'"));
			
			// The root and its four children are created only if neither root name exists. An
			// existing tree under either name is not extended with missing children.
			if (tmpTipoDocPadre == null)
			{
				tmpTipoDocPadre = ObjectSpace.CreateObject<TipiDocumento>();
				tmpTipoDocPadre.Name = "TIPI DOCUMENTO";
				tmpTipoDocPadre.Save();
				
				// Each child's Parent is set to the root, so the document types form a two-level
				// tree under "TIPI DOCUMENTO". The variable td is reused for each new child.
				TipiDocumento td = ObjectSpace.CreateObject<TipiDocumento>();
				td.Name =  "CONTRATTO LAVORO";
				td.Parent = tmpTipoDocPadre;
				td.Save();
				
				td = ObjectSpace.CreateObject<TipiDocumento>();
				td.Name =  "FATTURA";
				td.Parent = tmpTipoDocPadre;
				td.Save();
				
				td = ObjectSpace.CreateObject<TipiDocumento>();
				td.Name =  "CARICHI";
				td.Parent = tmpTipoDocPadre;
				td.Save();
				
				td = ObjectSpace.CreateObject<TipiDocumento>();
				td.Name =  "NOTA";
				td.Parent = tmpTipoDocPadre;
				td.Save();
			}
			#endregion SETUP AZIENDE
			
			#region guardiano
			// The criterion 1=1 matches any record, so the four levels are created only when the
			// table is empty.
			if(ObjectSpace.FindObject<LivelloSecretazione>(CriteriaOperator.Parse(@"1=1")) == null)
			{
				LivelloSecretazione LivelloSegrSegr = ObjectSpace.CreateObject<LivelloSecretazione>();
				// Livello runs from 1 for "SEGRETO" to 4 for "No Secr".
				LivelloSegrSegr.Livello = 1;
				LivelloSegrSegr.Descrizione = "SEGRETO";
				
				LivelloSecretazione LivelloRiservSegr = ObjectSpace.CreateObject<LivelloSecretazione>();
				LivelloRiservSegr.Livello =2;
				LivelloRiservSegr.Descrizione = "RISERVATO";
				
				LivelloSecretazione LivelloConfSegr = ObjectSpace.CreateObject<LivelloSecretazione>();
				LivelloConfSegr.Livello = 3;
				LivelloConfSegr.Descrizione = "CONFIDENZIALE";
				
				LivelloSecretazione LivelloNoSecr = ObjectSpace.CreateObject<LivelloSecretazione>();
				LivelloNoSecr.Livello = 4;
				LivelloNoSecr.Descrizione = "No Secr";
				LivelloNoSecr.Save();
			}
			#endregion guardiano
			
			//Voci Pianidei conti
			if (ObjectSpace.FindObject<PianoDeiContiGruppi>(CriteriaOperator.Parse(@"Name = 'RICAVI'")) == null)
			{
				// One variable is reused for seven groups. Each CreateObject registers a new
				// object in the ObjectSpace, which the final CommitChanges persists.
				PianoDeiContiGruppi PianoDeiContiGruppo = ObjectSpace.CreateObject<PianoDeiContiGruppi>();
				PianoDeiContiGruppo.Name="RICAVI";
				PianoDeiContiGruppo = ObjectSpace.CreateObject<PianoDeiContiGruppi>();
				PianoDeiContiGruppo.Name="COSTI";
				PianoDeiContiGruppo = ObjectSpace.CreateObject<PianoDeiContiGruppi>();
				PianoDeiContiGruppo.Name="ATTIVITA";
				PianoDeiContiGruppo = ObjectSpace.CreateObject<PianoDeiContiGruppi>();
				PianoDeiContiGruppo.Name="PASSIVITA";
				PianoDeiContiGruppo = ObjectSpace.CreateObject<PianoDeiContiGruppi>();
				PianoDeiContiGruppo.Name="PATRIMONIO NETTO";
				PianoDeiContiGruppo = ObjectSpace.CreateObject<PianoDeiContiGruppi>();
				PianoDeiContiGruppo.Name="CONTI D'ORDINE";
				PianoDeiContiGruppo = ObjectSpace.CreateObject<PianoDeiContiGruppi>();
				PianoDeiContiGruppo.Name="RISULTATO D'ESERCIZIO";
			}
			
			//Voci Frequenze Visite
			if(ObjectSpace.FindObject<FrequenzaVisita>(CriteriaOperator.Parse(@"TipoFrequenzaVisita = '3 mesi'"))==null)
			{
				// Three frequencies are added: "Mensile", "3 mesi" and "Annuale". The guard looks
				// for "3 mesi".
				FrequenzaVisita freqvisit = ObjectSpace.CreateObject<FrequenzaVisita>();
				freqvisit.TipoFrequenzaVisita = "Mensile";
				freqvisit = ObjectSpace.CreateObject<FrequenzaVisita>();
				freqvisit.TipoFrequenzaVisita = "3 mesi";
				freqvisit = ObjectSpace.CreateObject<FrequenzaVisita>();
				freqvisit.TipoFrequenzaVisita = "Annuale";
				freqvisit.Save();
			}
			
			// This record is looked up by Descrizione, so the fallback group is the one described
			// as 'DA DEFINIRE'.
			DefaultCustomerCategory=(GruppoAziende)ObjectSpace.FindObject<GruppoAziende>(CriteriaOperator.Parse(@"Descrizione = 'DA DEFINIRE'"));
			if(DefaultCustomerCategory==null)
			{
				DefaultCustomerCategory = ObjectSpace.CreateObject<GruppoAziende>();
				DefaultCustomerCategory.Descrizione="DA DEFINIRE";
				DefaultCustomerCategory.Save();
			}
			
			// The lookup is by Name, but the record created below sets both Name and Descrizione
			// to "AGENZIA GENERICA", so the next run finds it.
			DefaultCustomer=(Aziende)ObjectSpace.FindObject<Aziende>(CriteriaOperator.Parse(@"Name = 'AGENZIA GENERICA'"));
			if(DefaultCustomer==null)
			{
				DefaultCustomer = ObjectSpace.CreateObject<Aziende>();
				DefaultCustomer.Descrizione="AGENZIA GENERICA";
				DefaultCustomer.Name="AGENZIA GENERICA";
				DefaultCustomer.Codice="G4";
				// A new default company joins the group found or created just above. An existing
				// company keeps whatever group it already has.
				DefaultCustomer.GruppoAzienda = DefaultCustomerCategory;
				DefaultCustomer.NostroClienteDaGestire = true;
				DefaultCustomer.Save();
			}

			//Voci DPI
			if(ObjectSpace.FindObject<TipoVestiarioDPI>(CriteriaOperator.Parse("Tipo = 'Intimo a maniche lunghe'"))==null)
			{
				// Eight TipoVestiarioDPI entries are created. The guard checks only "Intimo a
				// maniche lunghe".
				TipoVestiarioDPI tmpTipoVestiarioDPI = ObjectSpace.CreateObject<TipoVestiarioDPI>();
				tmpTipoVestiarioDPI.Tipo = "Intimo a maniche lunghe";
				tmpTipoVestiarioDPI = ObjectSpace.CreateObject<TipoVestiarioDPI>();
				tmpTipoVestiarioDPI.Tipo = "Calzature di lavoro";
				tmpTipoVestiarioDPI = ObjectSpace.CreateObject<TipoVestiarioDPI>();
				tmpTipoVestiarioDPI.Tipo = "Guanti monouso";
				tmpTipoVestiarioDPI = ObjectSpace.CreateObject<TipoVestiarioDPI>();
				tmpTipoVestiarioDPI.Tipo = "Grembiule";
				tmpTipoVestiarioDPI = ObjectSpace.CreateObject<TipoVestiarioDPI>();
				tmpTipoVestiarioDPI.Tipo = "Fartuccia";
				tmpTipoVestiarioDPI = ObjectSpace.CreateObject<TipoVestiarioDPI>();
				tmpTipoVestiarioDPI.Tipo = "Curriculum";
				tmpTipoVestiarioDPI = ObjectSpace.CreateObject<TipoVestiarioDPI>();
				tmpTipoVestiarioDPI.Tipo = "Piani formativi";
				tmpTipoVestiarioDPI = ObjectSpace.CreateObject<TipoVestiarioDPI>();
				tmpTipoVestiarioDPI.Tipo = "Protocolli sanitari";
				tmpTipoVestiarioDPI.Save();
			}
			
			//Voci Contrattuali
			if(ObjectSpace.FindObject<LivelloInquadramento>(CriteriaOperator.Parse("TipoLivelloInquadramento = 'Qualifica'"))==null)
			{
				// The levels are created in this order: "Qualifica", "Quadro", "Dirigente", then
				// "1° Livello" through "6° Livello". The guard checks for "Qualifica".
				LivelloInquadramento tmpLivelloInquadramento = ObjectSpace.CreateObject<LivelloInquadramento>();
				tmpLivelloInquadramento.TipoLivelloInquadramento = "Qualifica";
				tmpLivelloInquadramento = ObjectSpace.CreateObject<LivelloInquadramento>();
				tmpLivelloInquadramento.TipoLivelloInquadramento = "Quadro";
				tmpLivelloInquadramento = ObjectSpace.CreateObject<LivelloInquadramento>();
				tmpLivelloInquadramento.TipoLivelloInquadramento = "Dirigente";
				tmpLivelloInquadramento = ObjectSpace.CreateObject<LivelloInquadramento>();
				tmpLivelloInquadramento.TipoLivelloInquadramento = "1° Livello";
				tmpLivelloInquadramento = ObjectSpace.CreateObject<LivelloInquadramento>();
				tmpLivelloInquadramento.TipoLivelloInquadramento = "2° Livello";
				tmpLivelloInquadramento = ObjectSpace.CreateObject<LivelloInquadramento>();
				tmpLivelloInquadramento.TipoLivelloInquadramento = "3° Livello";
				tmpLivelloInquadramento = ObjectSpace.CreateObject<LivelloInquadramento>();
				tmpLivelloInquadramento.TipoLivelloInquadramento = "4° Livello";
				tmpLivelloInquadramento = ObjectSpace.CreateObject<LivelloInquadramento>();
				tmpLivelloInquadramento.TipoLivelloInquadramento = "5° Livello";
				tmpLivelloInquadramento = ObjectSpace.CreateObject<LivelloInquadramento>();
				tmpLivelloInquadramento.TipoLivelloInquadramento = "6° Livello";
				tmpLivelloInquadramento.Save();
			}

			// The administrator role is found by the security system's standard administrator
			// name. It is created with IsAdministrative set, so its members get full access
			// without listing permissions.
			DefaultRole=(EmployeeRole)ObjectSpace.FindObject<EmployeeRole>(new BinaryOperator("Name", SecurityStrategy.AdministratorRoleName));
			if(DefaultRole==null)
			{
				DefaultRole = ObjectSpace.CreateObject<EmployeeRole>();
				DefaultRole.Name = SecurityStrategy.AdministratorRoleName;
				DefaultRole.IsAdministrative = true;
				DefaultRole.Save();
			}
			
			// The Admin user is created only if no Lavoratore has UserName "Admin", and it links
			// to records resolved earlier in this method.
			if(ObjectSpace.FindObject<Lavoratore>(new BinaryOperator("UserName", "Admin")) == null)
			{
				Lavoratore AdminUser = ObjectSpace.CreateObject<Lavoratore>();
				AdminUser.UserName = "Admin";
				AdminUser.NomeLavoratore = "Admin";
				// The default company is used for both Company and CodiceAzienda. AncoraInForza
				// and IsActive are set so the account starts as active.
				AdminUser.Company = DefaultCustomer;
				AdminUser.CodiceAzienda = DefaultCustomer;
				AdminUser.AncoraInForza = true;
				AdminUser.IsActive = true;
				AdminUser.SetPassword("");
				AdminUser.EmployeeRoles.Add(DefaultRole);
			}

			// LPU starts from AllowAllByDefault, so the entries below mostly take rights away and
			// limit the remaining ones to the user's own record.
			if(ObjectSpace.FindObject<EmployeeRole>(new BinaryOperator("Name", "LPU"))==null)
			{
				EmployeeRole LpuRole = ObjectSpace.CreateObject<EmployeeRole>();
				LpuRole.Name = "LPU";
				LpuRole.PermissionPolicy = SecurityPermissionPolicy.AllowAllByDefault;

				// The type-level deny on EmployeeRole is stated first, and a Read allow on the
				// same type follows further down.
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<EmployeeRole>(LpuRole, "Create;Read;Write", SecurityPermissionState.Deny);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<Lavoratore>(LpuRole, SecurityOperators.Read, SecurityPermissionState.Allow);
				// Lavoratore read access is granted for the whole type and also for the current
				// user's own record.
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddObjectPermission<Lavoratore>(LpuRole, SecurityOperators.Read, "ID == CurrentUserId()", SecurityPermissionState.Allow);
				// Each password member gets an Allow entry where ID equals the current user and a
				// Deny entry otherwise. The pattern repeats for StoredPassword below.
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddMemberPermission<Lavoratore>(LpuRole, SecurityOperators.Write, "ChangePasswordOnFirstLogon", "ID == CurrentUserId()", SecurityPermissionState.Allow);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddMemberPermission<Lavoratore>(LpuRole, SecurityOperators.Write, "ChangePasswordOnFirstLogon", "ID != CurrentUserId()", SecurityPermissionState.Deny);
				// The member CorsiNonEffettuatiEvidenza is denied for writing on every Lavoratore,
				// since the criterion is null.
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddMemberPermission<Lavoratore>(LpuRole, SecurityOperators.Write, "CorsiNonEffettuatiEvidenza", null, SecurityPermissionState.Deny);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddMemberPermission<Lavoratore>(LpuRole, SecurityOperators.Write, "StoredPassword", "ID == CurrentUserId()", SecurityPermissionState.Allow);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddMemberPermission<Lavoratore>(LpuRole, SecurityOperators.Write, "StoredPassword", "ID != CurrentUserId()", SecurityPermissionState.Deny);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<EmployeeRole>(LpuRole, SecurityOperators.Read, SecurityPermissionState.Allow);
				// Reading the permission-policy objects themselves (type, member and object
				// permissions) is denied to this role.
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<DevExpress.Persistent.BaseImpl.PermissionPolicy.PermissionPolicyTypePermissionObject>(LpuRole, "Read", SecurityPermissionState.Deny);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<DevExpress.Persistent.BaseImpl.PermissionPolicy.PermissionPolicyMemberPermissionsObject>(LpuRole, "Read", SecurityPermissionState.Deny);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<DevExpress.Persistent.BaseImpl.PermissionPolicy.PermissionPolicyObjectPermissionsObject>(LpuRole, "Read", SecurityPermissionState.Deny);
				// Documenti is readable where the related company's Name equals the current user's
				// name.
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddObjectPermission<Documenti>(LpuRole, SecurityOperators.Read, "[IDAzienda.Name] = CurrentUserName()", SecurityPermissionState.Allow);
				// Global settings and secrecy levels are unreadable for LPU.
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<ImpostazioniGlobali>(LpuRole, "Read", SecurityPermissionState.Deny);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<LivelloSecretazione>(LpuRole, "Read", SecurityPermissionState.Deny);
				
				LpuRole.Save();
			}

			// Anagrafiche is created only if no role already uses that name.
			if(ObjectSpace.FindObject<EmployeeRole>(new BinaryOperator("Name", "Anagrafiche"))==null)
			{
				EmployeeRole AnagraficheRole = ObjectSpace.CreateObject<EmployeeRole>();
				// With DenyAllByDefault, this role gets only the rights granted explicitly below.
				AnagraficheRole.PermissionPolicy = SecurityPermissionPolicy.DenyAllByDefault;
				AnagraficheRole.Name = "Anagrafiche";

				// Read is allowed on every Lavoratore and again on the user's own record. Writing
				// is allowed only on the user's own ChangePasswordOnFirstLogon and StoredPassword.
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<Lavoratore>(AnagraficheRole, SecurityOperators.Read, SecurityPermissionState.Allow);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddObjectPermission<Lavoratore>(AnagraficheRole, SecurityOperators.Read, "ID == CurrentUserId()", SecurityPermissionState.Allow);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddMemberPermission<Lavoratore>(AnagraficheRole, SecurityOperators.Write, "ChangePasswordOnFirstLogon", "ID == CurrentUserId()", SecurityPermissionState.Allow);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddMemberPermission<Lavoratore>(AnagraficheRole, SecurityOperators.Write, "StoredPassword", "ID == CurrentUserId()", SecurityPermissionState.Allow);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<EmployeeRole>(AnagraficheRole, SecurityOperators.Read, SecurityPermissionState.Allow);
				// FileSystemLinkObject, FileSystemStoreObject and XpoServerId get Create, Read and
				// Write, with no delete listed.
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<FileSystemLinkObject>(AnagraficheRole, "Create;Read;Write", SecurityPermissionState.Allow);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<FileSystemStoreObject>(AnagraficheRole, "Create;Read;Write", SecurityPermissionState.Allow);
				DevExpress.ExpressApp.Security.PermissionSettingHelper.AddTypePermission<XpoServerId>(AnagraficheRole, "Create;Read;Write", SecurityPermissionState.Allow);

				AnagraficheRole.Save();
			}

			// This single commit persists all objects created or changed since the report commit
			// above, including those never passed to Save.
			ObjectSpace.CommitChanges();
		}
		
		/// <summary>
		/// Looks up the PermissionPolicyRole named "Default" and creates it if it is missing, then
		/// returns it. The caller still has to commit.
		/// </summary>
		private DevExpress.Persistent.BaseImpl.PermissionPolicy.PermissionPolicyRole CreateDefaultRole() {
			DevExpress.Persistent.BaseImpl.PermissionPolicy.PermissionPolicyRole defaultRole = ObjectSpace.FindObject<PermissionPolicyRole>(new BinaryOperator("Name", "Default"));
            // A new role is given read access to its own user record and write access to its own
            // two password members. It also gets recursive read access on roles and model
            // differences, which reaches their derived types too.
            if (defaultRole == null) {
                defaultRole = ObjectSpace.CreateObject<PermissionPolicyRole>();
                defaultRole.Name = "Default";

                defaultRole.AddObjectPermission<PermissionPolicyUser>(SecurityOperators.Read, "ID == CurrentUserId()", SecurityPermissionState.Allow);
                defaultRole.AddMemberPermission<PermissionPolicyUser>(SecurityOperators.Write, "ChangePasswordOnFirstLogon", "ID == CurrentUserId()", SecurityPermissionState.Allow);
                defaultRole.AddMemberPermission<PermissionPolicyUser>(SecurityOperators.Write, "StoredPassword", "ID == CurrentUserId()", SecurityPermissionState.Allow);
                defaultRole.AddTypePermissionsRecursively<PermissionPolicyRole>(SecurityOperators.Read, SecurityPermissionState.Allow);
                defaultRole.AddTypePermissionsRecursively<ModelDifference>(SecurityOperators.Read, SecurityPermissionState.Allow);
                defaultRole.AddTypePermissionsRecursively<ModelDifferenceAspect>(SecurityOperators.Read, SecurityPermissionState.Allow);
            }
            // Returns the existing role unchanged if one was found, or the newly created and
            // configured role otherwise.
            return defaultRole;
        }
    }
}
