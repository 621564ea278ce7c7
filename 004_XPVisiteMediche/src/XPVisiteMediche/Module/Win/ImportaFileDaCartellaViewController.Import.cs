using System;
using System.IO;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using FileSystemData.BusinessObjects;

namespace XPVisiteMediche.Module.Win
{
    public partial class ImportaFileDaCartellaViewController
    {
        /// <summary>
        /// Each file of the import folder ([SETUP] PathCartellaImportazione of gestprat.ini, beside the
        /// monitored folder's setting) becomes a new row of the list, its content in the file store.
        /// </summary>
        private void ImportaFile_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            string cartella = new CALUtilities.IniFile(CALHelperClass.CALMyINIPath + "gestprat.ini").GetString("SETUP", "PathCartellaImportazione", "");
            if (!Directory.Exists(cartella))
                return;
            ListView listView = (ListView)View;
            foreach (string file in Directory.GetFiles(cartella))
            {
                IImportaFileDaCartella riga = (IImportaFileDaCartella)View.ObjectSpace.CreateObject(View.ObjectTypeInfo.Type);
                FileSystemStoreObject fileData = new FileSystemStoreObject(((XPObjectSpace)View.ObjectSpace).Session);
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                    fileData.LoadFromStream(Path.GetFileName(file), fs);
                riga.File = fileData;
                listView.CollectionSource.Add(riga);
            }
        }
    }
}
