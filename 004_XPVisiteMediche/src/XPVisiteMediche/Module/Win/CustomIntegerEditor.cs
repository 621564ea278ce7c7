/*
 * Edits integer properties in WinForms views with a coral-coloured numeric editor. Detail views
 * get a standalone control from CreateControlCore, while in-place editing uses the repository item
 * set up in SetupRepositoryItem. Both paths attach mouse-up handlers, and Dispose detaches
 * handlers before the base disposal.
 */
#pragma warning disable 1591
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Drawing;

namespace XPVisiteMediche.Module.Win {
    [PropertyEditor(typeof(int), false)]
    [LicenseProvider(typeof(DevExpressLicenseProvider))]
    public partial class CustomIntegerEditor : DXPropertyEditor {

        /// <summary>
        /// Runs once per type before the first instance is built, so a failed license check throws
        /// before any editor exists.
        /// </summary>
        static CustomIntegerEditor() {
            LicenseManager.Validate(typeof(CustomIntegerEditor));
        }

        public CustomIntegerEditor(Type objectType, IModelMemberViewItem info)
            : base(objectType, info) {
        }

        protected override object CreateControlCore() {
            
            DecimalEdit c = new DecimalEdit();

            // This colour covers only the standalone control; SetupRepositoryItem gives in-place
            // editors the same colour.
            c.Properties.Appearance.ForeColor = Color.Coral;

            c.MouseUp += new System.Windows.Forms.MouseEventHandler(CustomNumberEditor_MouseUp);
            return c;
        }

        protected override RepositoryItem CreateRepositoryItem() {
            return new RepositoryItemDecimalEdit();
        }


        protected override void SetupRepositoryItem(RepositoryItem item) {

            // Base setup runs first, so the colour, mask and handler set afterwards are applied on
            // top of it.
            base.SetupRepositoryItem(item);

            item.Appearance.ForeColor = Color.Coral;

            ((RepositoryItemSpinEdit)item).EditMask = MagickNumber.Get(38500);
            item.MouseUp += new System.Windows.Forms.MouseEventHandler(CustomNumberEditor_MouseUpListView);

        }

        protected override void Dispose(bool disposing) {
            
            // Handlers are detached only when a control was created; base disposal runs in either
            // case.
            if (Control != null) {

                Control.MouseUp -= new System.Windows.Forms.MouseEventHandler(CustomNumberEditor_MouseUpListView);

                Control.MouseUp -= new System.Windows.Forms.MouseEventHandler(CustomNumberEditor_MouseUp);

            }

            base.Dispose(disposing);
        }

    }

}
#pragma warning restore 1591
