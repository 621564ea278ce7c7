/*
 * Holds the two inputs of a data import popup, a date and a number of weeks, in an object marked
 * NonPersistent, so it gets no database table and is not saved. GetInstance only wraps the
 * constructor and returns a new blank object in the given session.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module
{


  [NonPersistent]
    [DevExpress.Persistent.Base.ImageName("budget")]
  public class BudgetSettimanaPopUpImportDati : DevExpress.Persistent.BaseImpl.BaseObject
  {
    private int _NumeroSettimaneImportDati;
    private DateTime _DataImportDati;

    public BudgetSettimanaPopUpImportDati(DevExpress.Xpo.Session session) : base(session) { }

    public static BudgetSettimanaPopUpImportDati GetInstance(Session session)
    {
            return new BudgetSettimanaPopUpImportDati(session);

    }

    public override void AfterConstruction()
    {
      base.AfterConstruction();

    }


      /// <summary>
      /// SetPropertyValue raises a change notification only when the new value differs from the
      /// current one.
      /// </summary>
      public DateTime DataImportDati
      {
          get
          {
              return _DataImportDati;
          }
          set
          {
              SetPropertyValue(nameof(DataImportDati), ref _DataImportDati, value);
          }
      }


      public int NumeroSettimaneImportDati
      {
          get
          {
              return _NumeroSettimaneImportDati;
          }
          set
          {
              SetPropertyValue(nameof(NumeroSettimaneImportDati), ref _NumeroSettimaneImportDati, value);
          }
      }


    }
}
