/*
 * Holds an ordered list of RichUIDisplayInfo items for a RadCalendar, with list, range and sort
 * operations plus lookup by item, ID string or position. Most edits go through List, so
 * CollectionBase's change hooks run. Reverse and Sort act on InnerList directly and skip those
 * hooks. For ASP.NET view state, each item saves its own state into one array slot, and loading
 * rebuilds the collection from that array in the same order. Client data is handed out as a new
 * list holding the items themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Drawing.Design;

using Telerik.WebControls.Base.Calendar.Interfaces;

namespace Telerik.WebControls.Base.Calendar.Collections
{
    public class VisualSettingsCollection : CollectionBase, IStateManager, IClientData
    {
        /// <summary>
        /// Set only by the parent constructors or the ParentCalendar property; Clone leaves it
        /// unset on the copy.
        /// </summary>
        private RadCalendar _ParentCalendar;
        /// <summary>
        /// Set by TrackViewState and never cleared here.
        /// </summary>
        private bool _IsTrackingViewState;

        #region Constructor
        public VisualSettingsCollection()
            : base()
        {
        }

        public VisualSettingsCollection(RadCalendar parent)
            : base()
        {
            this._ParentCalendar = parent;
        }

        /// <summary>
        /// Elements of dateList are added in order as they are, with no type check.
        /// </summary>
        public VisualSettingsCollection(ArrayList dateList, RadCalendar parent)
            : this(parent)
        {
            for (int i = 0; i < dateList.Count; i++)
            {
                this.List.Add(dateList[i]);
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// The ID comes from the new position plus one: added at index 0, the item gets
        /// "VisualSetting1"; at index 4, "VisualSetting5".
        /// </summary>
        internal virtual int AddNew()
        {
            RichUIDisplayInfo newObject = new RichUIDisplayInfo();
            int returnIndex = 0;
            returnIndex = this.List.Add(newObject);
            ((RichUIDisplayInfo)this.List[returnIndex]).ID = "VisualSetting" + (returnIndex + 1).ToString();
            return returnIndex;
        }

        public virtual int Add(RichUIDisplayInfo inputItem)
        {
            int retIndex = 0;
            retIndex = this.List.Add(inputItem);
            return retIndex;
        }

        /// <summary>
        /// An int is returned unchanged, with no range check, so a caller using it as an index can
        /// still get an out-of-range error from List. Any type other than the three listed throws
        /// ArgumentException.
        /// </summary>
        public virtual int IndexOf(object inputItem)
        {
            if (inputItem is RichUIDisplayInfo)
            {
                return List.IndexOf(inputItem);
            }
            else if (inputItem is string)
            {
                // Linear scan that returns the first item whose ID matches exactly; case and
                // whitespace count.
                for (int i = 0; i < this.List.Count; i++)
                {
                    if (((RichUIDisplayInfo)this.List[i]).ID == (string)inputItem)
                        return i;
                }
                return -1;
            }
            else if (inputItem is int)
            {
                return (int)inputItem;
            }
            else
                throw new ArgumentException("You may use only a RichUIDisplayInfo object, date string or an integer as index in this " + this.GetType().ToString() + " type collection.");
        }

        public virtual void Insert(int insertIndex, RichUIDisplayInfo inputItem)
        {
            List.Insert(insertIndex, inputItem);
        }

        public virtual void Remove(RichUIDisplayInfo inputItem)
        {
            List.Remove(inputItem);
        }

        public new void RemoveAt(int index)
        {
            List.RemoveAt(index);
        }

        public new void Clear()
        {
            List.Clear();
        }

        public virtual bool Contains(RichUIDisplayInfo inputItem)
        {
            return List.Contains(inputItem);
        }

        public virtual void CopyTo(RichUIDisplayInfo[] inputArray, int startCopyIndex)
        {
            List.CopyTo(inputArray, startCopyIndex);
        }

        public virtual void CopyTo(RichUIDisplayInfo[] inputArray)
        {
            List.CopyTo(inputArray, 0);
        }

        /// <summary>
        /// ArrayList.Clone is shallow: the new list holds the same item references.
        /// </summary>
        public virtual ArrayList CloneInner()
        {
            return (ArrayList)this.InnerList.Clone();
        }

        /// <summary>
        /// Makes a shallow copy: items are shared with this collection, and the copy has no
        /// ParentCalendar because it uses the parameterless constructor.
        /// </summary>
        public virtual VisualSettingsCollection Clone()
        {
            VisualSettingsCollection returnCollection = new VisualSettingsCollection();
            for (int i = 0; i < this.Count; i++)
            {
                returnCollection.List.Add(this.List[i]);
            }
            return returnCollection;
        }

        /// <summary>
        /// Works on InnerList, so CollectionBase's change hooks are not called.
        /// </summary>
        public virtual void Reverse()
        {
            this.InnerList.Reverse();
        }

        public virtual RichUIDisplayInfo[] ToArray()
        {
            RichUIDisplayInfo[] tempInfoArray = new RichUIDisplayInfo[0];
            return (RichUIDisplayInfo[])this.InnerList.ToArray(tempInfoArray.GetType());
        }

        /// <summary>
        /// Checks run in this order: negative start, negative count, then a range past the end.
        /// </summary>
        public virtual void RemoveRange(int startIndex, int itemCount)
        {
            if (startIndex < 0)
            {
                throw new ArgumentOutOfRangeException("index", startIndex, "Argument cannot be negative.");
            }
            if (itemCount < 0)
            {
                throw new ArgumentOutOfRangeException("count", itemCount, "Argument cannot be negative.");
            }
            if (startIndex + itemCount > this.List.Count)
            {
                throw new ArgumentException("Arguments denote invalid range of elements.");
            }
            if (itemCount == 0)
            {
                return;
            }
            // Removes at the same index each time because later items shift down. On [a,b,c,d]
            // with start 1 and count 2, b is removed, then c, leaving [a,d].
            for (int i = 0; i < itemCount; i++)
            {
                this.List.RemoveAt(startIndex);
            }
        }

        public virtual void AddRange(RichUIDisplayInfo[] inputItems)
        {
            if (inputItems == null)
            {
                throw new ArgumentNullException();
            }
            if (inputItems.Length == 0)
            {
                return;
            }
            for (int i = 0; i < inputItems.Length; i++)
            {
                this.List.Add((RichUIDisplayInfo)inputItems[i]);
            }
        }

        /// <summary>
        /// Uses the items' default comparison through InnerList, bypassing the change hooks.
        /// </summary>
        public virtual void Sort()
        {
            this.InnerList.Sort();
        }

        public virtual void Sort(IComparer itemComparer)
        {
            this.InnerList.Sort(itemComparer);
        }

        public virtual void Sort(int startIndex, int itemCount, IComparer itemComparer)
        {
            if (startIndex < 0)
            {
                throw new ArgumentOutOfRangeException("index", startIndex, "Argument cannot be negative.");
            }
            if (itemCount < 0)
            {
                throw new ArgumentOutOfRangeException("count", itemCount, "Argument cannot be negative.");
            }
            if (startIndex + itemCount > this.Count)
            {
                throw new ArgumentException("Arguments denote invalid range of elements.");
            }
            // A range of zero or one item is already in order, so the sort is skipped.
            if (itemCount <= 1)
            {
                return;
            }
            this.InnerList.Sort(startIndex, itemCount, itemComparer);
        }
        #endregion

        #region Public Proprties

        public virtual RichUIDisplayInfo this[object obj]
        {
            get
            {
                // Null or an empty string yields null before IndexOf runs, so these keys never
                // reach its ArgumentException.
                if (obj == null || (obj is string && (string)obj == string.Empty))
                    return null;
                int index = this.IndexOf(obj);
                // Only a string ID that is not found gives -1 here; a negative int passed in also
                // lands here and returns null.
                if (index < 0)
                    return null;
                return (RichUIDisplayInfo)this.List[index];
            }
            set
            {
                int index = this.IndexOf(obj);
                RichUIDisplayInfo info = (RichUIDisplayInfo)value;
                this.List[index] = info;
            }
        }

        public RadCalendar ParentCalendar
        {
            get
            {
                return _ParentCalendar;
            }
            set
            {
                _ParentCalendar = value;
            }
        }
        #endregion

        #region IStateManager Members

        /// <summary>
        /// Returns an array with one slot per item, in list order; every item must implement
        /// IStateManager, or the cast fails.
        /// </summary>
        private object SaveViewState()
        {
            int itemCount = List.Count;
            object[] savedState = new object[itemCount];

            for (int i = 0; i < itemCount; ++i)
            {
                object item = List[i];
                savedState[i] = ((IStateManager)item).SaveViewState();
            }
            return savedState;
        }

        void IStateManager.LoadViewState(object savedState)
        {
            // Null state leaves the current items untouched.
            if (savedState != null)
            {
                LoadViewState(savedState);
            }
        }

        /// <summary>
        /// Expects the object[] shape made by SaveViewState. Clear runs first, so loaded items
        /// replace the current ones rather than being added to them.
        /// </summary>
        private void LoadViewState(object savedState)
        {
            object[] states = (object[])savedState;
            Clear();

            for (int i = 0; i < states.Length; ++i)
            {
                object item;
                Type t = Type.GetType("Telerik.WebControls.RichUIDisplayInfo");
                // Each rebuilt item starts tracking before its state is loaded, so later changes
                // to it are recorded in view state.
                item = Activator.CreateInstance(t);
                ((IStateManager)item).TrackViewState();
                ((IStateManager)item).LoadViewState(states[i]);
                ((IList)this).Add(item);
            }
        }

        object IStateManager.SaveViewState()
        {
            return SaveViewState();
        }

        /// <summary>
        /// Only items present now are told to track; items added later through Add or Insert are
        /// not.
        /// </summary>
        void IStateManager.TrackViewState()
        {
            _IsTrackingViewState = true;
            foreach (IStateManager item in List)
            {
                item.TrackViewState();
            }
        }

        bool IStateManager.IsTrackingViewState
        {
            get
            {
                return _IsTrackingViewState;
            }
        }

        #endregion

        #region IClientData Members

        ArrayList IClientData.GetClientData()
        {
            return this.GetClientData();
        }

        /// <summary>
        /// The list holds the items themselves, cast to IClientData; each item must implement that
        /// interface, or the cast throws.
        /// </summary>
        private ArrayList GetClientData()
        {
            ArrayList al = new ArrayList();
            for (int i = 0; i < List.Count; i++)
            {
                al.Add((IClientData)List[i]);
            }
            return al;
        }
        #endregion
    }
}
