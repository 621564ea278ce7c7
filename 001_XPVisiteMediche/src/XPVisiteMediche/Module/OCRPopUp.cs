/*
 * Non-persistent in-memory object that carries a rich-text Documento, a file name and a FileData
 * reference. The file name and the FileData are hidden from every view, so only code can fill
 * them, and the class does not link the three fields.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
namespace XPVisiteMediche.Module
{
    [NonPersistent]

    public class OCRPopUp : BaseObject
    {
        FileData _File;
        string _NomeFileDaCaricare;
        String _Documento;
        public OCRPopUp(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();   
          
        }
       
        /// <summary>
        /// Size(-1) removes the length limit, and the RTF alias shows the text in a rich-text
        /// editor.
        /// </summary>
        [Size(-1)]
        [EditorAlias("RTF")]
        public String Documento
        {
            get { return _Documento; }
            set { SetPropertyValue("Documento", ref _Documento , value); }
        }

        /// <summary>
        /// Hidden from list, detail and property-grid views.
        /// </summary>
        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string NomeFileDaCaricare
        {
            get { return _NomeFileDaCaricare; }
            set { SetPropertyValue("NomeFileDaCaricare", ref _NomeFileDaCaricare, value); }
        }
        [VisibleInDetailView(false)]
        [Browsable(false),
        VisibleInListView(false)]
        public FileData File
        {
            get { return _File; }
            set { SetPropertyValue("File", ref _File, value); }
        }
    }
}
