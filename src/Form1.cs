using System;
using System.Windows.Forms;

namespace MH1034DLL
{
    public partial class Form1 : Form
    {
        private ScanParams moScanParams;
        private MH1034LogFile moLogFile;

        public Form1()
        {
            InitializeComponent();
            moLogFile = new MH1034LogFile();
            moLogFile.Initialize("MH1034DLL.log");
            moScanParams = new ScanParams();
            // The grid's own type converters refuse a value that is not a number.
            mpgScanParams.SelectedObject = moScanParams;
            moLogFile.WriteLineTimeStamp("Program started");
        }

        private void mpgScanParams_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // Under Mono e.OldValue already holds the new value, so only the new value is logged.
            moLogFile.WriteLineTimeStamp(string.Format("{0} changed to {1}", e.ChangedItem.Label, e.ChangedItem.Value));
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            moLogFile.WriteLineTimeStamp("Program closed");
        }
    }
}
