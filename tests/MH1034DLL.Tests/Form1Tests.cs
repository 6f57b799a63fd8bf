/*
 * Drives Form1 end to end and checks both the ScanParams bound to its grid and the lines Form1
 * appends to MH1034DLL.log in the working directory. Both tests read that shared file, so each
 * looks only at its last lines, counted back from the end, to ignore text left by earlier runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MH1034DLL.Tests
{
    public class Form1Tests
    {
        private static string[] LastLines(int iCount)
        {
            string[] asLines = File.ReadAllLines("MH1034DLL.log");
            // Skip passes over Length minus iCount lines, so with 10 lines and iCount 6 it skips 4
            // and returns the final six.
            return asLines.Skip(asLines.Length - iCount).ToArray();
        }

        [Fact]
        public void StartShowsDefaultScanParamsAndLogsHeaderAndStart()
        {
            using (Form1 oForm = new Form1())
            {
                Assert.Equal("Scan Params", oForm.Text);
                ScanParams oParams = (ScanParams)oForm.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                Assert.Equal(new[] { 400f, 1100f, 2f, 700f }, new[] { oParams.WlBegin, oParams.WlEnd, oParams.WlInc, oParams.WlOrderTrans });
                Assert.Equal(300d, oParams.AcqCollection);
            }
            // Six lines are the five-line header written by Initialize, followed by the start
            // line.
            string[] asLines = LastLines(6);
            MH1034LogFileTests.AssertHeader(asLines, 0, "MH1034DLL.log");
            Assert.Matches(MH1034LogFileTests.sStampPattern + "Program started$", asLines[5]);
        }

        [Fact]
        public void ChangeInGridRefusesNonNumberAndLogsChangeAndClose()
        {
            using (Form1 oForm = new Form1())
            {
                oForm.Show();
                PropertyGrid oGrid = oForm.Controls.OfType<PropertyGrid>().Single();
                GridItem oItem = oGrid.SelectedGridItem.Parent.GridItems["WlBegin"];
                Assert.ThrowsAny<Exception>(() => oItem.PropertyDescriptor.Converter.ConvertFromString(""));
                Assert.ThrowsAny<Exception>(() => oItem.PropertyDescriptor.Converter.ConvertFromString("abc"));

                oItem.PropertyDescriptor.SetValue(oGrid.SelectedObject, oItem.PropertyDescriptor.Converter.ConvertFromString("450"));
                // Setting the value through the descriptor does not raise the grid's event, so the
                // protected raiser is called by reflection with 400 as the old value; the handler
                // logs only the item's current value, 450.
                MethodInfo oRaise = typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance);
                oRaise.Invoke(oGrid, new object[] { new PropertyValueChangedEventArgs(oItem, 400f) });
                oForm.Close();
                Assert.Equal(450f, ((ScanParams)oGrid.SelectedObject).WlBegin);
            }
            string[] asLines = LastLines(2);
            Assert.Matches(MH1034LogFileTests.sStampPattern + "WlBegin changed to 450$", asLines[0]);
            Assert.Matches(MH1034LogFileTests.sStampPattern + "Program closed$", asLines[1]);
        }
    }
}
