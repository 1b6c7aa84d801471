/*
 * Wraps a package as a node of a tree, with child nodes in Items, and orders nodes by the
 * package's update counter so that sorting puts the highest counter first. The parameterless
 * constructor leaves Package and Items null, so PackageType and CompareTo need an item built with
 * a package.
 */
using System;
using System.Collections.Generic;
using UpdateTool.PackageObjectLibrary;

namespace UpdateTool.Library
{
    [Serializable]
    public class PackageTreeItem : IComparable
    {
        public cPackageNew Package;

        public List<PackageTreeItem> Items;

        public cIdentNew[] IdentificatosArray;

        public PackageTreeItem() { }

        public PackageTreeItem(cPackageNew package)
        {
            this.Package = package;

            this.Items = new List<PackageTreeItem>();
        }

        public ePackageType PackageType
        {
            get { return this.Package.Type; }
        }

        #region IComparable Members

        public int CompareTo(object other)
        {
            if (!(other is PackageTreeItem))
            {
                throw new ArgumentException("CompareTo wrong object type called");
            }

            PackageTreeItem itemToCompare = other as PackageTreeItem;

            // The order is reversed: for counters 3 and 7 the item with 3 gets 1, so List.Sort
            // places 7 before 3.
            if (this.Package.UpdateCounter < itemToCompare.Package.UpdateCounter)
            {
                return 1;
            }
            else if (this.Package.UpdateCounter == itemToCompare.Package.UpdateCounter)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        #endregion
    }
}
