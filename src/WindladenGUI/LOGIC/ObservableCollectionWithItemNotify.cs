/*
 * Raises a Reset collection change whenever any contained item raises PropertyChanged, so views
 * bound to the list refresh on item edits as well as on adds and removes. The collection listens
 * to its own CollectionChanged and overrides ClearItems to attach and detach item handlers.
 */
using Microsoft.Win32;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

namespace WindladenGUI.LOGIC
{
    public class ObservableCollectionWithItemNotify<T> : ObservableCollection<T> where T : INotifyPropertyChanged
    {
        public ObservableCollectionWithItemNotify() { CollectionChanged += items_CollectionChanged; }
        public ObservableCollectionWithItemNotify(System.Collections.Generic.IEnumerable<T> collection) : base(collection)
        {
            CollectionChanged += items_CollectionChanged;
            // The base constructor copies the items without raising CollectionChanged, so they
            // must be subscribed here by hand.
            foreach (T item in collection)
            {
                item.PropertyChanged += item_PropertyChanged;
            }

        }

        /// <summary>
        /// Replace and Remove detach the old items and Add attaches the new ones; ClearItems
        /// detaches all, since the Reset of Clear carries no OldItems. An item added twice is
        /// subscribed twice and raises two resets per change.
        /// </summary>
        void items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e != null)
            {
                if (e.OldItems != null)
                    foreach (object oldItem in e.OldItems)
                        ((INotifyPropertyChanged)oldItem).PropertyChanged -= item_PropertyChanged;
                if (e.NewItems != null)
                    foreach (object newItem in e.NewItems)
                        ((INotifyPropertyChanged)newItem).PropertyChanged += item_PropertyChanged;
            }
        }

        protected override void ClearItems()
        {
            // Detaching must come before base.ClearItems, since afterwards the list is empty.
            foreach (T item in this)
                item.PropertyChanged -= item_PropertyChanged;
            base.ClearItems();
        }

        void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The Reset names neither the changed item nor the property; it also reaches
            // items_CollectionChanged, where null OldItems and NewItems leave subscriptions
            // unchanged.
            System.Collections.Specialized.NotifyCollectionChangedEventArgs reset = new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset);

            OnCollectionChanged(reset);
        }
    }
}
