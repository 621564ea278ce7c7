/*
 * Builds XPO sort orders from a list view model's column settings and applies sort orders to XPO
 * collections. GetListViewSorting returns a SortingCollection that can be handed to the first Sort
 * overload, which replaces a collection's whole sort order. The second Sort overload adds a single
 * property to the existing order unless that property is already sorted.
 */
using System;
using System.Collections.Generic;

using DevExpress.Xpo;



using DevExpress.ExpressApp;

using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Helpers;
using DevExpress.Xpo.Logger;
using DevExpress.Xpo.Logger.Transport;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.DB.Exceptions;

namespace XPVisiteMediche.Module.Win {
	public class 
XpoSortingHelper
 	{
        
        public static SortingCollection GetListViewSorting(IModelListView modelListView) {
            List<SortProperty> list;
            list = new List<SortProperty>(((IModelListView)modelListView).Columns.Count);
            // Holds the SortIndex of each entry in list at the same position, so the two lists
            // stay parallel and list ends up ordered by SortIndex.
            List<int> sortIndexes = new List<int>(((IModelListView)modelListView).Columns.Count);
            foreach (IModelColumn modelColumn in ((IModelListView)modelListView).Columns) {
                // Columns with a negative SortIndex, or with SortOrder None, add nothing to the
                // result.
                if (modelColumn.SortIndex < 0) {
                    continue;
                }
                DevExpress.Xpo.DB.SortingDirection direction;
                if ((modelColumn.SortOrder == DevExpress.Data.ColumnSortOrder.None)) {
                    continue;
                }
                else
                    if ((modelColumn.SortOrder == DevExpress.Data.ColumnSortOrder.Descending)) {
                    direction = DevExpress.Xpo.DB.SortingDirection.Descending;
                }
                else {
                    direction = DevExpress.Xpo.DB.SortingDirection.Ascending;
                }
                int position = 0;
                // Insertion sort: columns seen with SortIndex 2, 0, 1 end up ordered 0, 1, 2. A
                // column whose SortIndex equals an earlier one is placed before that earlier
                // column.
                while (position < sortIndexes.Count && sortIndexes[position] < modelColumn.SortIndex) {
                    position++;
                }
                sortIndexes.Insert(position, modelColumn.SortIndex);
                list.Insert(position, new SortProperty(((IModelMemberViewItem)modelColumn).PropertyName, direction));
            }
            return new SortingCollection(list.ToArray());
        }

        public static void Sort(XPBaseCollection collection, SortingCollection sorting) {
     
                // Discards any sort order the collection had before.
                collection.Sorting = sorting;
            
        }

        public static void Sort(XPBaseCollection collection, string property, SortingDirection direction) {
         
       
                bool flag = false;
        
                    foreach (SortProperty sorted in collection.Sorting) {
                        // The property string is parsed into a criteria operator so it can be
                        // compared with the stored Property.
                        if (sorted.Property.Equals(CriteriaOperator.Parse(property))) {
                            flag = true;
                        }
                    }
                
                if (!flag) {
                    // Added at the end, so it has the lowest priority of all entries.
                    collection.Sorting.Add(new SortProperty(property, direction));
                }
           
        }
    }
}
