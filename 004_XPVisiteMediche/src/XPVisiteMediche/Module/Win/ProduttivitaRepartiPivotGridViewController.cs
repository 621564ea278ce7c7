using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraPivotGrid;
using DevExpress.ExpressApp.PivotGrid.Win;
using DevExpress.Utils;
using XPVisiteMediche.Module;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraPivotGrid.Data;

namespace XPVisiteMediche.Module.Win {
    /// <summary>
    /// Applies only to list views of ProduttivitaReparti, as set in InitializeComponent, so the
    /// framework activates it just for those views.
    /// </summary>
    public class ProduttivitaRepartiPivotGridViewController : ViewControllerListView {
        /// <summary>
        /// Taken from the list editor in OnViewControlsCreated; stays null until then, and the
        /// summary handler reads its Fields to find the innermost row level.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGrid;
        /// <summary>
        /// Reused as a scratch reference while fields are built, so after setup it holds only the
        /// last field assigned through it (Campo14); no handler compares against it.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField legajo;
        /// <summary>
        /// Each numbered member keeps the one field instance that a handler checks by reference.
        /// legajo1 is FiscalCom, whose custom summary pivotGrid_CustomSummary computes.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField legajo1;
        /// <summary>
        /// Totale field; the drill-down loops read it as the numerator for FiscalCom and as the
        /// denominator for ProduttivitaReparto.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField legajo3;
        /// <summary>
        /// Categoria field; the FiscalCom ratio uses its drill-down sum as the divisor.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField legajo4;
        /// <summary>
        /// The second PeriodoProduttivita field; the FiscalCom summary reads its drill-down value
        /// to choose the period for the database query.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField legajo6;
        /// <summary>
        /// ProduttivitaReparto field, whose custom summary is the SancitiFSE percentage of Totale.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField legajo7;
        private DevExpress.XtraPivotGrid.PivotGridField legajo8;
        /// <summary>
        /// RepartoEsecutore field; pivotGrid_CustomAppearance colours its positive data cells.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField legajo9;
        private DevExpress.XtraPivotGrid.PivotGridField legajo10;
        /// <summary>
        /// SancitiAiCittad field, read as a bool flag in the FiscalCom drill-down.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField legajo11;
        private DevExpress.XtraPivotGrid.PivotGridField legajo12;
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Runs InitializeComponent first so the target view settings are in place before actions
        /// are registered.
        /// </summary>
        public ProduttivitaRepartiPivotGridViewController() {
            this.InitializeComponent();
            this.RegisterActions(this.components);
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        /// <summary>
        /// Fires after the view's controls exist, which is the first point where the
        /// PivotGridControl can be reached through the list editor.
        /// </summary>
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
            if (this.View is ListView) {
                // A ListView may use another editor; the cast yields null then, and no grid setup
                // happens.
                PivotGridListEditor listEditor = ((ListView)this.View).Editor as PivotGridListEditor;
                if (listEditor != null) {
                    this.pivotGrid = listEditor.PivotGridControl;
                    // Both handlers compare e.DataField against the members assigned below, so the
                    // layout built in this method is what gives them meaning.
                    pivotGrid.CustomSummary += new PivotGridCustomSummaryEventHandler(pivotGrid_CustomSummary);
                    pivotGrid.CustomAppearance += new PivotCustomAppearanceEventHandler(pivotGrid_CustomAppearance);

                    // BeginUpdate and EndUpdate bracket the rebuild so the grid recalculates once
                    // instead of after each Add.
                    pivotGrid.BeginUpdate();
                    // Far places row totals after the detail rows they summarise.
                    pivotGrid.OptionsView.RowTotalsLocation = PivotRowTotalsLocation.Far;
                    pivotGrid.OptionsCustomization.AllowPrefilter = true;
                    // Clearing removes the fields the editor generated from the object's
                    // properties, leaving only the layout defined here.
                    pivotGrid.Fields.Clear();

                    // 
                    // Periodo
                    // 
                    this.legajo = new PivotGridField("PeriodoProduttivita", PivotArea.FilterArea);
                    this.legajo.Caption = "Periodo";
                    this.legajo.FilterValues.Clear();
                    // With FilterType Included, only rows whose period equals the enum member with
                    // underlying value 1 are shown at first; the user can change this in the
                    // filter area.
                    this.legajo.FilterValues.Add((PeriodoProduttivita)1);
                    this.legajo.FilterValues.FilterType = PivotFilterType.Included;
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Legajo
                    // 
                    this.legajo = new PivotGridField("Legajo", PivotArea.FilterArea);
                    this.legajo.Caption = "Legajo";
                    pivotGrid.Fields.Add(this.legajo);
                    this.legajo = new PivotGridField("Legajo", PivotArea.RowArea);
                    this.legajo.Caption = "Legajo";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Istruttoria
                    // 
                    this.legajo10 = new PivotGridField("Istruttoria", PivotArea.RowArea);
                    this.legajo10.Caption = "Istruttoria";
                    this.legajo10.Width = 150;
                    this.legajo10.CellFormat.FormatString = "n0";
                    this.legajo10.ValueFormat.FormatString = "n0";
                    this.legajo10.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    pivotGrid.Fields.Add(this.legajo10);
                    // 
                    // Totale
                    // 
                    this.legajo3 = new PivotGridField("Totale", PivotArea.DataArea);
                    // AreaIndex orders the data fields from left to right. Totale is first, and
                    // the sequence runs 0 to 15 through Campo10.
                    this.legajo3.AreaIndex = 0;
                    this.legajo3.Caption = "Totale";
                    this.legajo3.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo3.ValueFormat.FormatString = "p0";
                    this.legajo3.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo3.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo3);
                    // 
                    // Periodo
                    // 
                    this.legajo6 = new PivotGridField("PeriodoProduttivita", PivotArea.FilterArea);
                    this.legajo6.AreaIndex = 0;
                    this.legajo6.Caption = "Periodo";
                    this.legajo6.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo6.ValueFormat.FormatString = "p0";
                    this.legajo6.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo6.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo6);
                    // 
                    // Categoria
                    // 
                    this.legajo4 = new PivotGridField("Categoria", PivotArea.DataArea);
                    this.legajo4.AreaIndex = 1;
                    this.legajo4.Caption = "Categoria";
                    this.legajo4.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo4.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo4);
                    // 
                    // Campo1
                    // 
                    this.legajo = new PivotGridField("Campo1", PivotArea.DataArea);
                    this.legajo.AreaIndex = 2;
                    this.legajo.Caption = "Campo1";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // RepartoEsecutore
                    // 
                    this.legajo9 = new PivotGridField("RepartoEsecutore", PivotArea.DataArea);
                    this.legajo9.AreaIndex = 3;
                    this.legajo9.Caption = "RepartoEsecutore";
                    this.legajo9.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo9.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo9);
                    // 
                    // FiscalCom
                    // 
                    this.legajo1 = new PivotGridField("FiscalCom", PivotArea.DataArea);
                    this.legajo1.AreaIndex = 4;
                    this.legajo1.Caption = "FiscalCom";
                    // Custom summary type makes the grid raise CustomSummary for this field; its
                    // cells show whatever pivotGrid_CustomSummary puts in CustomValue.
                    this.legajo1.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                    this.legajo1.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo1.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo1);
                    // 
                    // Campo2
                    // 
                    this.legajo = new PivotGridField("Campo2", PivotArea.DataArea);
                    this.legajo.AreaIndex = 5;
                    this.legajo.Caption = "Campo2";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Campo3
                    // 
                    this.legajo = new PivotGridField("Campo3", PivotArea.DataArea);
                    this.legajo.AreaIndex = 6;
                    this.legajo.Caption = "Campo3";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Campo4
                    // 
                    this.legajo = new PivotGridField("Campo4", PivotArea.DataArea);
                    this.legajo.AreaIndex = 7;
                    this.legajo.Caption = "Campo4";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Campo5
                    // 
                    this.legajo = new PivotGridField("Campo5", PivotArea.DataArea);
                    this.legajo.AreaIndex = 8;
                    this.legajo.Caption = "Campo5";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Campo6
                    // 
                    this.legajo = new PivotGridField("Campo6", PivotArea.DataArea);
                    this.legajo.AreaIndex = 9;
                    this.legajo.Caption = "Campo6";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Campo7
                    // 
                    this.legajo = new PivotGridField("Campo7", PivotArea.DataArea);
                    this.legajo.AreaIndex = 10;
                    this.legajo.Caption = "Campo7";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // ProduttivitaReparto
                    // 
                    this.legajo7 = new PivotGridField("ProduttivitaReparto", PivotArea.DataArea);
                    this.legajo7.AreaIndex = 11;
                    this.legajo7.Caption = "ProduttivitaReparto";
                    // Also computed in pivotGrid_CustomSummary, as a percentage rather than the
                    // plain sum.
                    this.legajo7.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
                    this.legajo7.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo7.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo7);
                    // 
                    // SancitiFSE
                    // 
                    this.legajo8 = new PivotGridField("SancitiFSE", PivotArea.DataArea);
                    this.legajo8.AreaIndex = 12;
                    this.legajo8.Caption = "SancitiFSE";
                    this.legajo8.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo8.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo8);
                    // 
                    // Campo8
                    // 
                    this.legajo = new PivotGridField("Campo8", PivotArea.DataArea);
                    this.legajo.AreaIndex = 13;
                    this.legajo.Caption = "Campo8";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Campo9
                    // 
                    this.legajo = new PivotGridField("Campo9", PivotArea.DataArea);
                    this.legajo.AreaIndex = 14;
                    this.legajo.Caption = "Campo9";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Campo10
                    // 
                    this.legajo = new PivotGridField("Campo10", PivotArea.DataArea);
                    this.legajo.AreaIndex = 15;
                    this.legajo.Caption = "Campo10";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Campo11
                    // 
                    this.legajo = new PivotGridField("Campo11", PivotArea.FilterArea);
                    this.legajo.Caption = "Campo11";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Campo12
                    // 
                    this.legajo = new PivotGridField("Campo12", PivotArea.FilterArea);
                    this.legajo.Caption = "Campo12";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Campo13
                    // 
                    this.legajo = new PivotGridField("Campo13", PivotArea.FilterArea);
                    this.legajo.Caption = "Campo13";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // Campo14
                    // 
                    this.legajo = new PivotGridField("Campo14", PivotArea.FilterArea);
                    this.legajo.Caption = "Campo14";
                    this.legajo.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo);
                    // 
                    // SancitiAiCittad
                    // 
                    this.legajo11 = new PivotGridField("SancitiAiCittad", PivotArea.FilterArea);
                    this.legajo11.Caption = "SancitiAiCittad";
                    // No cell format here; the summary handler reads this field only as a bool.
                    this.legajo11.CellFormat.FormatType = DevExpress.Utils.FormatType.None;
                    pivotGrid.Fields.Add(this.legajo11);
                    // 
                    // GiurForm
                    // 
                    this.legajo12 = new PivotGridField("GiurForm", PivotArea.FilterArea);
                    this.legajo12.Caption = "GiurForm";
                    this.legajo12.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.legajo12.CellFormat.FormatString = "n0";
                    pivotGrid.Fields.Add(this.legajo12);

                    pivotGrid.EndUpdate();

                    // The grid's own field tooltips are suppressed by the handler below, and the
                    // separate ToolTipController provides the custom ones.
                    listEditor.PivotGridControl.FieldTooltipShowing += new PivotFieldTooltipShowingEventHandler(this.PivotGridControl_FieldTooltipShowing);
                    ToolTipController toolTipController = new ToolTipController();
                    toolTipController.AddClientControl(listEditor.PivotGridControl);
                    // GetActiveObjectInfo is raised as the pointer moves over the grid, letting
                    // the handler choose a tooltip for the element beneath it.
                    toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(tooltipController_GetActiveObjectInfo);
                }
            }
        }

        /// <summary>
        /// Cancelling every built-in field tooltip keeps it from appearing alongside the
        /// controller's tooltip.
        /// </summary>
        private void PivotGridControl_FieldTooltipShowing(object sender, PivotFieldTooltipShowingEventArgs e) {
            // Disable tooltips.
            e.ShowTooltip = false;
        }

        /// <summary>
        /// Hit-tests the pointer position and builds a tooltip from the header or value under it.
        /// If the pointer is over neither, e.Info stays unset and no tooltip appears.
        /// </summary>
        private void tooltipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
            string toolTipTitle;
            if (e.SelectedControl is PivotGridControl) {
                PivotGridHitInfo hi = ((PivotGridControl)e.SelectedControl).CalcHitInfo(e.ControlMousePosition);
                if (hi != null) {
                    if (hi.HeaderField != null) {
                        // For headers the title is the caption plus "Hint". It is also passed as
                        // the identifying object, so fields with different captions count as
                        // different tooltip targets.
                        toolTipTitle = string.Format("{0}Hint", hi.HeaderField.Caption);
                        if (hi.HeaderField.FieldName == "Campo11") {
                            // Fields with a descriptive text get the three-argument form (object,
                            // text, title). All other fields get the two-argument form, where the
                            // title string is also the text.
                            e.Info = new ToolTipControlInfo(toolTipTitle, "Dati relativi alle istruttorie di mano d'opera diretta e indiretta, mance e dirigenti, conteggiate dal personale esecutore", toolTipTitle);
                        } else if (hi.HeaderField.FieldName == "GiurForm") {
                            e.Info = new ToolTipControlInfo(toolTipTitle, "Dati relativi alle predisposizioni di rapporti, ordinanze, pareri e istruttorie di competenza della Giuridica e Formulazione", toolTipTitle);
                        } else if (hi.HeaderField.FieldName == "Campo9") {
                            e.Info = new ToolTipControlInfo(toolTipTitle, "Dati relativi al numero di sanzioni emanate per ottemperanze e emesse dal personale esecutore", toolTipTitle);
                        } else if (hi.HeaderField.FieldName == "Campo10") {
                            e.Info = new ToolTipControlInfo(toolTipTitle, "Dati relativi ai coeffienti di produttività della sezione Riparto che si determina assegnando un coefficente di produttività a ciascun tipo di attività svolta nei mesi/periodo di riferimento, con riferimento alle predisposizioni di atti di contestazione e ai Dipendenti esecutori", toolTipTitle);
                        } else {
                            e.Info = new ToolTipControlInfo(toolTipTitle, toolTipTitle);
                        }
                    } else if ((hi.ValueInfo != null) && (hi.ValueInfo.Field != null)) {
                        // For value cells the title is the bare caption. Campo11 has a text only
                        // in the header branch above, and Totale gets only its caption.
                        toolTipTitle = string.Format("{0}", hi.ValueInfo.Field.Caption);
                        if (hi.ValueInfo.Field.FieldName == "Totale") {
                            e.Info = new ToolTipControlInfo(toolTipTitle, toolTipTitle);
                        } else if (hi.ValueInfo.Field.FieldName == "GiurForm") {
                            e.Info = new ToolTipControlInfo(toolTipTitle, "Dati relativi alle predisposizioni di rapporti, ordinanze, pareri e istruttorie di competenza della Giuridica e Formulazione", toolTipTitle);
                        } else if (hi.ValueInfo.Field.FieldName == "Campo9") {
                            e.Info = new ToolTipControlInfo(toolTipTitle, "Dati relativi al numero di sanzioni emanate per ottemperanze e emesse dal personale esecutore", toolTipTitle);
                        } else if (hi.ValueInfo.Field.FieldName == "Campo10") {
                            e.Info = new ToolTipControlInfo(toolTipTitle, "Dati relativi ai coeffienti di produttività della sezione Riparto che si determina assegnando un coefficente di produttività a ciascun tipo di attività svolta nei mesi/periodo di riferimento, con riferimento alle predisposizioni di atti di contestazione e ai Dipendenti esecutori", toolTipTitle);
                        } else {
                            e.Info = new ToolTipControlInfo(toolTipTitle, toolTipTitle);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Applies only to RepartoEsecutore data cells in ordinary value rows, not in total rows,
        /// with a non-null value. For example, a value of 3 turns the cell salmon, while 0 or a
        /// negative value leaves it unchanged.
        /// </summary>
        private void pivotGrid_CustomAppearance(object sender, PivotCustomAppearanceEventArgs e) {
            if ((e.DataField == legajo9) && (e.RowValueType == PivotGridValueType.Value) && (e.Value != null)) {
                // The unboxing cast requires the summary value to be a boxed decimal; any other
                // numeric type throws.
                if ((decimal)e.Value > 0) {
                    e.Appearance.BackColor = System.Drawing.Color.Salmon;
                }
            }
        }
        /// <summary>
        /// Both branches let cells at the innermost level keep the grid's own summary. Outer totals
        /// and grand totals are recomputed from the drill-down rows behind the cell.
        /// </summary>
        private void pivotGrid_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e) {
            if (e.DataField == legajo1) {
                // Computed on each call because the user can add, remove or reorder row fields,
                // which changes which AreaIndex is innermost.
                int indexLastRow = pivotGrid.Fields.GetVisibleFieldCount(PivotArea.RowArea) - 1;
                // When a column field is present, only cells with both a row and a column field
                // keep the plain summary. Column-only totals fall through to the recomputation.
                if (e.ColumnField != null) {
                    if (e.RowField != null) {
                        e.CustomValue = e.SummaryValue.Summary;
                        return;
                    }
                } else if ((e.RowField != null) && (e.RowField.AreaIndex == indexLastRow)) {
                    e.CustomValue = e.SummaryValue.Summary;
                    return;
                }

                decimal val = 0;
                decimal max = 0;
                bool isDirigente = false;
                object periodo = null;
                // Each drill-down row is read by passing field objects, so Totale, Categoria,
                // SancitiAiCittad and the second Periodo field must still be in the grid. Each
                // value must be a boxed decimal or bool for the unboxing casts.
                PivotDrillDownDataSource ds = e.CreateDrillDownDataSource();
                for (int i = 0; i < ds.RowCount; i++) {
                    PivotDrillDownDataRow row = ds[i];
                    val += (decimal)row[legajo3];
                    max += (decimal)row[legajo4];
                    // isDirigente and periodo are overwritten on each pass, so they hold the
                    // values of the last drill-down row. Sums are built only for val and max.
                    isDirigente = (bool)row[legajo11];
                    periodo = row[legajo6];
                }
                // Example without the flag: Totale values 30 and 50 with Categoria values 20 and
                // 20 give 80 / 40 = 2. A zero Categoria sum yields an empty string instead of a
                // division.
                if (max != 0) {
                    if (isDirigente) {
                        // When the flag is set, the numerator comes from the database instead of
                        // the drill-down. It is the sum of GiurForm*ai.F_Peso(GiurForm) over all
                        // ProduttivitaReparti objects whose Periodo equals the last row's period.
                        // Convert.ToDecimal turns a null result into 0.
                        val = Convert.ToDecimal(((XPObjectSpace)View.ObjectSpace).Session.Evaluate<ProduttivitaReparti>(CriteriaOperator.Parse("Sum(GiurForm*ai.F_Peso(GiurForm))"), CriteriaOperator.Parse("Periodo = ? ", periodo)));
                    }
                    e.CustomValue = val / max;
                }
                else {
                    // An empty string rather than a number leaves the cell blank when there is no
                    // divisor.
                    e.CustomValue = "";
                }
            }
            else if (e.DataField == legajo7) {
                // Same innermost-level rule as the FiscalCom branch, so only outer totals get the
                // percentage below.
                int indexLastRow = pivotGrid.Fields.GetVisibleFieldCount(PivotArea.RowArea) - 1;
                if (e.ColumnField != null) {
                    if (e.RowField != null) {
                        e.CustomValue = e.SummaryValue.Summary;
                        return;
                    }
                } else if ((e.RowField != null) && (e.RowField.AreaIndex == indexLastRow)) {
                    e.CustomValue = e.SummaryValue.Summary;
                    return;
                }

                // The percentage is the SancitiFSE sum divided by the Totale sum, times 100. For
                // example, 15 over 60 gives 25.
                decimal totale = 0;
                // Accumulates SancitiFSE through legajo8, which must stay in the grid for the
                // drill-down lookup to resolve.
                decimal valorePesato = 0;
                PivotDrillDownDataSource ds = e.CreateDrillDownDataSource();
                for (int i = 0; i < ds.RowCount; i++) {
                    PivotDrillDownDataRow row = ds[i];
                    totale += (decimal)row[legajo3];
                    valorePesato += (decimal)row[legajo8];
                }
                if (totale != 0) {
                    e.CustomValue = valorePesato / totale * 100;
                }
                else {
                    // Cells whose Totale sum is zero show blank instead of dividing by zero.
                    e.CustomValue = "";
                }
            }
        }

        /// <summary>
        /// The cast assumes a ListView, which holds because TypeOfView is set to ListView in
        /// InitializeComponent.
        /// </summary>
        protected override void OnDeactivated() {
            base.OnDeactivated();
            // Unsubscribe from previously subscribed events and release other references and resources.
            DevExpress.ExpressApp.PivotGrid.Win.PivotGridListEditor listEditor = ((ListView)this.View).Editor as DevExpress.ExpressApp.PivotGrid.Win.PivotGridListEditor;
            if (listEditor != null) {
                // Removing a newly created delegate still detaches the handler, because delegates
                // that share the same target and method compare equal.
                listEditor.PivotGridControl.FieldTooltipShowing -= new PivotFieldTooltipShowingEventHandler(this.PivotGridControl_FieldTooltipShowing);
            }
        }
        /// <summary>
        /// Disposes the component container when one exists, before the base class releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// These settings decide which views the framework attaches the controller to: list views
        /// whose objects are ProduttivitaReparti.
        /// </summary>
        private void InitializeComponent() {
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.TargetViewType = ViewType.ListView;
            this.TargetObjectType = typeof(ProduttivitaReparti);
        }
    }
}
