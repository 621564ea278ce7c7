/*
 * Provides a property editor that shows a DevExpress MRUEdit and keeps its list of recent entries
 * in the file "MyFilesSalva.mru" under CALHelperClass.CALmyDataPath. CreateRepositoryItem supplies
 * the RepositoryItemMRUEdit that SetupRepositoryItem casts, fills from the file and subscribes to.
 * After that, each add or remove in the list rewrites the whole file. SetupRepositoryItem must run
 * before any list change, because the change handler saves through the myItem it stores.
 */
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using LanriVia.Module.Win;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>
    /// Implementa l'apertura di un file tramite testo precedentemente scritto.
    /// Inoltre ottiene la newcollection sulle aperture precedenti e la carica all'esecuzione del programma
    /// </summary>
    [PropertyEditor(typeof(object), false)]
    public partial class CustomMRUEditEditorFile : DXPropertyEditor, IComplexViewItem
    {
        public CustomMRUEditEditorFile(Type objectType, IModelMemberViewItem model)
            : base(objectType, model)
        {
        }

        protected override object CreateControlCore()
        {
            myControl = new MRUEdit();
           
            return myControl;
        }
        protected override void SetupRepositoryItem(RepositoryItem item)
        {
           
            #region MRU DOCUMENTI Caricamento mru
            base.SetupRepositoryItem(item);
            // Kept in a field so that Items_CollectionChanged saves the same item. The cast
            // depends on CreateRepositoryItem returning a RepositoryItemMRUEdit.
            myItem = (RepositoryItemMRUEdit)item;
            // The file is read only when CALHelperClass.CALFileEsiste returns true; otherwise the
            // list starts empty.
            if (CALHelperClass.CALFileEsiste(Path.Combine(CALHelperClass.CALmyDataPath, "MyFilesSalva.mru")))
            {
                // The file is opened read-only, and the using block closes it before the handler
                // below may reopen it for writing.
                using (FileStream newcollection = new FileStream(Path.Combine(CALHelperClass.CALmyDataPath, "MyFilesSalva.mru"), FileMode.Open, FileAccess.Read))
                {
                    ((RepositoryItemMRUEdit)item).LoadItemsFromStream(newcollection);
                }
            }
            ((RepositoryItemMRUEdit)item).Items.CollectionChanged += Items_CollectionChanged;

            #endregion
        }

        /// <summary>
        /// This handler is subscribed only after the load, so changes made while loading are not
        /// handled. Change actions other than Add and Remove (such as Refresh) are ignored.
        /// </summary>
        private void Items_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            #region MRU DOCUMENTI Aggiunta documento

            if (e.Action == CollectionChangeAction.Add)
            {
                

                // FileMode.Create truncates an existing file, so after each addition the file
                // holds exactly the current list.
                using (FileStream newcollection = new FileStream(Path.Combine(CALHelperClass.CALmyDataPath, "MyFilesSalva.mru"), FileMode.Create, FileAccess.ReadWrite))
                {
                    myItem.SaveItemsToStream(newcollection);
                }
              
            }
            #endregion
            if (e.Action == CollectionChangeAction.Remove)
            {
                

                // A removal rewrites the file in the same way, so a removed entry does not come
                // back at the next load.
                using (FileStream newcollection = new FileStream(Path.Combine(CALHelperClass.CALmyDataPath, "MyFilesSalva.mru"), FileMode.Create, FileAccess.ReadWrite))
                {
                    myItem.SaveItemsToStream(newcollection);
                }
            }
        }

        public void Setup(IObjectSpace objectSpace, XafApplication application)
        {
            // Only the object space is stored; the application argument is not kept.
            space = objectSpace;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMRUEdit();
        }
    }
}
