/*
 * Creates one network and one fileAction instance for callers to share through public fields, and
 * maps flat pipe indices to bank-and-pipe labels.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Windows;
using WindGUIv4.UTILITIES;

namespace WindladenGUI.LOGIC
{
    public class logic
    {
        public network _network = null;
        public fileAction _file = null;

        public logic()
        {
            _network = new network();
            _file = new fileAction();
        }

        #region PastaGUI-Functions
        public void setParameter(int paramNo, int value)
        {

        }

        public void getParameter(int parmNo, int value)
        {

        }
        #endregion

        #region WindGUI-Functions
        /// <summary>
        /// Splits a zero-based pipe index into banks of twelve: no 14 gives bank 1, written 'B' (65
        /// + 1), and pipe 14 - 12 + 1 = 3. param 0 returns "3", 1 returns "B", 2 returns "B3", and
        /// any other value returns the default "A".
        /// </summary>
        public string convertPipeToString(int no, int param)
        {
            string _temp = "A";

            int exp = no / 12;
            int pipeNo = no - (exp * 12) + 1;
            char _char = (char)(exp + 65);
            switch (param)
            {
                case 0:
                    _temp = pipeNo.ToString();
                    break;
                case 1:
                    _temp = _char.ToString();
                    break;
                case 2:
                    _temp = _char.ToString() + pipeNo.ToString();
                    break;
            }

            return _temp;
        }
        #endregion
        #region Online-Requests for Pipe-Parameters
        private void requestPipeParams(int pipeNo, List<int> listData)
        {

        }
        #endregion
    }
}
