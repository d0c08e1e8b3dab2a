/*
 * Adapts a list of network interfaces for a control derived from ComboBox. InterfaceList holds the
 * NetworkInterface objects, and ID and IndexList are views derived from it that give each
 * interface's Id or Name in the same order. Index n in either view therefore refers to the same
 * adapter.
 */
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;

namespace WindladenGUI.LOGIC
{
    public class NetAdapterBox : ComboBox
    {
        private ObservableCollection<NetworkInterface> _InterfaceList = null;
        /// <summary>
        /// Created empty on first read, so the derived views never see null; assigning a new list
        /// raises the InterfaceList change notification.
        /// </summary>
        public ObservableCollection<NetworkInterface> InterfaceList
        {
            get
            {
                if (_InterfaceList == null)
                {
                    _InterfaceList = new ObservableCollection<NetworkInterface>();
                    return _InterfaceList;
                }
                else
                    return _InterfaceList;
            }
            set
            {
                _InterfaceList = value;
                OnPropertyChanged("InterfaceList");
            }
        }
        public ObservableCollection<string> ID
        {
            get
            {
                ObservableCollection<string> _Temp = new ObservableCollection<string>();
                foreach (var item in InterfaceList)
                {
                    _Temp.Add(item.Id);
                }
                return _Temp;
            }
            set
            {
            }
        }
        /// <summary>
        /// Each read builds a new collection, so edits to the returned list do not reach
        /// InterfaceList; setting it only raises the IndexList notification so listeners read the
        /// names again.
        /// </summary>
        public override ObservableCollection<string> IndexList
        {
            get
            {
                ObservableCollection<string> _Temp = new ObservableCollection<string>();
                foreach (var item in InterfaceList)
                {
                    _Temp.Add(item.Name);
                }
                return _Temp;
            }
            set
            {

                OnPropertyChanged("IndexList");

            }
        }
    }
}
