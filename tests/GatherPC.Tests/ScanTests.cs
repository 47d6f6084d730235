using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GatherPC.Tests
{
    // Drives the real Form1 through its own buttons and fields, against the WMI stand-in in
    // stubs/, pointed by WMI_STANDIN_DIR at host files that each test writes itself.
    public class ScanTests : IDisposable
    {
        const string Machine = @"
[Win32_OperatingSystem]
Caption=Microsoft Windows 10 Pro
Version=10.0.19045
Manufacturer=Microsoft Corporation
CSName=PC01
WindowsDirectory=C:\WINDOWS
SerialNumber=00330-80000
ServicePackMajorVersion=0
ServicePackMinorVersion=0
[Win32_ComputerSystem]
Manufacturer=Dell Inc.
Model=OptiPlex 7080
SystemType=x64-based PC
Caption=PC01
TotalPhysicalMemory=17179869184
Domain=WORKGROUP
UserName=PC01\alice
[Win32_SystemEnclosure]
ChassisTypes={3,99}
[Win32_Processor]
Manufacturer=GenuineIntel
Caption=Intel64 Family 6
Name=Intel Core i7
MaxClockSpeed=2400
CurrentClockSpeed=800
L2CacheSize=1536
[Win32_BIOS]
Caption=1.12.0
Version=DELL - 1072009
SerialNumber=5CG0471
[Win32_TimeZone]
Caption=(UTC) Dublin, London
[Win32_LogicalMemoryConfiguration]
TotalPageFileSpace=2097152
TotalVirtualMemory=10485760
TotalPhysicalMemory=8388608
[Win32_NetworkConnection]
Name=\\SERVER\share
[Win32_VideoController]
Name=UHD Graphics 630
VideoProcessor=Intel UHD Graphics
VideoModeDescription=1920 x 1080
AdapterRAM=
PNPDeviceID=PCI\VEN_8086
Status=OK
[Win32_DiskDrive]
Name=\\.\PHYSICALDRIVE0
Model=SAMSUNG MZVLB512
InterfaceType=SCSI
Size=536870912000
[Win32_NetworkAdapter]
Name=Ethernet
MACAddress=D8:9E:F3:12:34:56
[Win32_NetworkAdapter]
Name=Wi-Fi
MACAddress=D8:9E:F3:12:34:57
[Win32_Printer]
Name=Microsoft Print to PDF
PortName=PORTPROMPT:
[Win32_Product]
Name=7-Zip
Vendor=Igor Pavlov
Version=19.00
";

        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Form1 form = new Form1();

        public ScanTests()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("WMI_STANDIN_DIR", folder);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // Frees the drawing objects left for the finalizer now, not while the next test draws.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Directory.Delete(folder, true);
        }

        void Host(string name, string text)
        {
            File.WriteAllText(Path.Combine(folder, name + ".wmi"), text);
        }

        DataRow[] Rows()
        {
            return form.ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Cast<DataRow>().ToArray();
        }

        string[] Categories()
        {
            return Rows().Select(row => (string)row["CATEGORY1"]).Distinct().ToArray();
        }

        object[] Values(string category1, string category2)
        {
            return Rows().Where(row => (string)row["CATEGORY1"] == category1 && (string)row["CATEGORY2"] == category2)
                .Select(row => row["SCAN_VALUE"]).ToArray();
        }

        void GatherChecked(params int[] positions)
        {
            foreach (int position in positions)
                form.checkedListBox1.SetItemChecked(position, true);
            form.button_GatherChecked.PerformClick();
            form.gatherThread.Join();
        }

        // Clicks, closes the message box that the scan then shows, on whichever thread shows it,
        // and gives its text. A thread of its own finds the box and has the box's thread close it,
        // so that no two threads drive the forms at once.
        static string CloseMessageBox(Button button)
        {
            string text = null;
            Thread closer = new Thread(delegate ()
            {
                for (int waited = 0; text == null && waited < 10000; waited += 10)
                {
                    Thread.Sleep(10);
                    // By index: an enumerator throws when the box's thread adds the box meanwhile.
                    FormCollection forms = Application.OpenForms;
                    Form box = Enumerable.Range(0, forms.Count).Select(i => forms[i]).FirstOrDefault(open => open.GetType().Name == "MessageBoxForm");
                    if (box == null || !box.IsHandleCreated)
                        continue;
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Invoke(new Action(box.Close));
                }
            });
            closer.Start();
            button.PerformClick();
            closer.Join();
            return text;
        }

        [Fact]
        public void GatherAllReadsEveryCategoryOfTheLocalMachineInOrder()
        {
            Host("localhost", Machine);
            form.button_GatherAll.PerformClick();

            Assert.Equal(new[] { "System Infomation", "Computer Infomation", "Enclosure Information",
                "Processor Information", "BIOS Information", "Time Zone Information", "Memory Configuration",
                "Network Connection", "Video Information", "Disk Information", "NIC Information",
                "Printer Information", "Software Information" }, Categories());
            Assert.Single(Rows().Select(row => row["SCAN_DATE"]).Distinct());
            Assert.All(Rows(), row => Assert.Equal("localhost", row["IP_ADDRESS"]));
            Assert.Equal(new object[] { "PC01" }, Values("System Infomation", "csname"));
            Assert.Equal(new object[] { "16 GB", "8 GB" }, Values("Computer Infomation", "totalphysicalmemory").Concat(Values("Memory Configuration", "TotalPhysicalMemory")));
            Assert.Equal(new object[] { "2.4 GHz" }, Values("Processor Information", "MaxClockSpeed"));
            Assert.Equal(new object[] { "500 GB" }, Values("Disk Information", "Size"));
            Assert.Equal(new object[] { "Desktop", "Unknown" }, Values("Enclosure Information", "ChassisTypes"));
            Assert.Equal(new object[] { "Ethernet" }, Values("NIC Information", "00000001 Name"));
            Assert.Equal(new object[] { "Wi-Fi" }, Values("NIC Information", "00000002 Name"));
            Assert.Equal(new object[] { DBNull.Value }, Values("Video Information", "AdapterRAM"));
            Assert.True(form.dataGrid1.Enabled);
            Assert.Equal("", form.textBox_Status.Text);
        }

        // A newer Windows has no Win32_LogicalMemoryConfiguration, and a virtual processor or a
        // drive with no media reports no L2CacheSize or Size: both scans go on past them.
        [Fact]
        public void BothScansGoOnPastWhatANewerMachineLacks()
        {
            int memory = Machine.IndexOf("[Win32_LogicalMemoryConfiguration]");
            Host("localhost", Machine.Remove(memory, Machine.IndexOf("[Win32_NetworkConnection]") - memory)
                .Replace("L2CacheSize=1536", "L2CacheSize=").Replace("Size=536870912000", "Size="));

            form.button_GatherAll.PerformClick();
            Assert.Equal(new[] { "System Infomation", "Computer Infomation", "Enclosure Information",
                "Processor Information", "BIOS Information", "Time Zone Information", "Network Connection",
                "Video Information", "Disk Information", "NIC Information", "Printer Information",
                "Software Information" }, Categories());
            Assert.Equal("", form.textBox_Status.Text);

            form.ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Clear();
            GatherChecked(2, 5, 8, 9);
            Assert.Equal(new[] { "Processor Information", "Disk Information", "NIC Information" }, Categories());
            Assert.Equal("", form.textBox_Status.Text);
            Assert.Equal(new object[] { DBNull.Value }, Values("Processor Information", "L2CacheSize"));
            Assert.Equal(new object[] { DBNull.Value }, Values("Disk Information", "Size"));
        }

        [Fact]
        public void GatherAllReadsARemoteHostUnderItsName()
        {
            Host("PC01", Machine.Substring(0, Machine.IndexOf("[Win32_ComputerSystem]")));
            form.radioRemote.Checked = true;
            form.textIP.Text = "pc01";
            form.textUserID.Text = @"PC01\admin";
            form.textPassword.Text = "secret";
            form.button_GatherAll.PerformClick();

            Assert.Equal(8, Rows().Length);
            Assert.All(Rows(), row => Assert.Equal("pc01", row["IP_ADDRESS"]));
            Assert.Equal(new object[] { "Microsoft Windows 10 Pro" }, Values("System Infomation", "Caption"));
        }

        [Fact]
        public void GatherCheckedReadsOnlyTheTickedCategoriesInListOrder()
        {
            Host("localhost", Machine);
            GatherChecked(12, 2);

            Assert.Equal(new[] { "Processor Information", "Enclosure Information" }, Categories());
            Assert.Equal(new object[] { "2.4 GHz" }, Values("Processor Information", "MaxClockSpeed"));
            Assert.Equal(new object[] { "800 MHz" }, Values("Processor Information", "CurrentClockSpeed"));
            Assert.Equal(new object[] { "Desktop", "Unknown" }, Values("Enclosure Information", "ChassisTypes"));
        }

        [Fact]
        public void StatusLineIsClearedByAGoodScanAndShowsTheErrorThatStoppedABadOne()
        {
            Host("localhost", Machine);
            GatherChecked(2);
            Assert.Equal("", form.textBox_Status.Text);
            int rows = Rows().Length;

            form.radioRemote.Checked = true;
            form.textIP.Text = "nowhere";
            form.button_GatherAll.PerformClick();
            Assert.StartsWith("Error: ", form.textBox_Status.Text);
            Assert.Contains("The RPC server is unavailable", form.textBox_Status.Text);
            form.textBox_Status.Text = "";
            GatherChecked();
            Assert.StartsWith("Error: ", form.textBox_Status.Text);
            Assert.Contains("The RPC server is unavailable", form.textBox_Status.Text);
            Assert.Equal(rows, Rows().Length);

            form.radioMachine.Checked = true;
            form.textUserID.Text = "admin";
            form.button_GatherAll.PerformClick();
            Assert.StartsWith("Error: System.Management.ManagementException: User credentials cannot be used for local connections",
                form.textBox_Status.Text);
        }

        [Fact]
        public void BothScansRefuseABlankRemoteHost()
        {
            Host("localhost", Machine);
            form.radioRemote.Checked = true;
            form.textIP.Text = "  ";
            form.checkedListBox1.SetItemChecked(0, true);

            Assert.Equal("Must enter machine IP address or name.1", CloseMessageBox(form.button_GatherAll));
            Assert.Equal("Must enter machine IP address or name. No method parameter.", CloseMessageBox(form.button_GatherChecked));
            form.gatherThread.Join();
            Assert.Empty(Rows());
        }
    }
}
