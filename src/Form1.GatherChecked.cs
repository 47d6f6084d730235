/*
 * Reads operating-system, hardware and software details from the local machine or a remote Windows
 * machine over WMI and appends them as rows to the PCINFOMATIONS table of ds_PCINFOMATIONS1. The
 * Gather Checked button starts a worker thread with the typed host. That thread builds one WMI
 * scope for the whole run, walks the ticked positions of checkedListBox1 and runs one WMI class
 * query per position. Every row has the same five columns: the scan time fixed at the start of the
 * run, the machine name, a category label, a property label and the value, either raw or passed
 * through formatSize or formatSpeed. Runs are serialised on a lock over typeof(Form1). Any failure
 * ends the run with the exception text in textBox_Status, while rows already added stay in the
 * table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Management;

namespace GatherPC
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		// The thread of the last "Gather Checked" scan, so that the form stays responsive
		// while the checked categories are read.
		internal Thread gatherThread;

		/// <summary>
		/// Each click starts a new thread, even while an earlier scan is still running. The extra
		/// threads then wait on the lock taken in GatherPCInfomation, so scans run one after
		/// another, in no guaranteed order.
		/// </summary>
		private void button_GatherChecked_Click(object sender, System.EventArgs e)
		{
			// The field is overwritten on every click, so it refers only to the newest thread;
			// earlier threads keep running unreferenced. The thread is a foreground thread by
			// default, so an unfinished scan keeps the process alive after the form closes.
			gatherThread = new Thread(new ParameterizedThreadStart(GatherPCInfomation));
			// textIP.Text is read here on the UI thread and passed as the host argument, so
			// editing the box after clicking does not change the running scan. The text is passed
			// even in local mode, which keeps host non-null for the status lines that call
			// ToString on it.
			gatherThread.Start(textIP.Text);
		}

		/// <summary>
		/// Adds rows to the PCINFOMATIONS table, one per property per WMI instance, for each
		/// category ticked in checkedListBox1. host must not be null even for a local scan,
		/// because every category's status line calls ToString() on it. The parameter is typed
		/// object, which matches the shape of ParameterizedThreadStart.
		/// </summary>
		private void GatherPCInfomation(object host)
		{
			// Taken once per run, so every row of this scan, across all categories, carries the
			// same SCAN_DATE. Together with IP_ADDRESS this value groups the rows of one run. It
			// is local time, as DateTime.Now gives it.
			DateTime DT_MACHINESCAN= System.DateTime.Now;

			// Both start as null because they are disposed after the switch, outside any case, and
			// the compiler needs them definitely assigned there. Each category replaces both with
			// its own searcher and results.
			ManagementObjectSearcher searcher = null;
			ManagementObjectCollection queryResults = null;
			ObjectQuery query;

			// Becomes the value written to IP_ADDRESS in every row and the server part of the WMI
			// path.
			string MachineName = "";

			// No user name is set unless one is entered below, and without one WMI connects with
			// the identity of the running process.
			System.Management.ConnectionOptions options = new System.Management.ConnectionOptions();

			// The radio button is read from this worker thread. Local mode ignores the host text
			// entirely and uses the name localhost, which is then also what the IP_ADDRESS column
			// shows.
			if (radioMachine.Checked)
			{
				MachineName  = "localhost";
			}
			else
			{
				// host is the text box string handed over at thread start, and ToString returns it
				// unchanged.
				MachineName  = host.ToString();
			}

			// Only the remote path can fail here, since localhost is never blank. Whitespace-only
			// input is rejected too, but an accepted name is used untrimmed, so leading or
			// trailing spaces become part of the WMI path. The check runs before the lock is
			// taken, so a rejected run never holds up other scans.
			if (MachineName.Trim().Length == 0)
			{
				// The message box is shown from the worker thread, and the method returns without
				// touching the table.
				MessageBox.Show("Must enter machine IP address or name. No method parameter.");
				return;
			}

			// Credentials are applied only when the user field has non-blank text. The user name
			// is stored untrimmed, and the password is copied as typed, even when empty.
			if (textUserID.Text.Trim().Length > 0)
			{
				options.Username=textUserID.Text;
				options.Password=textPassword.Text;
			}

			// Builds the WMI path to the cimv2 namespace on the chosen machine; for example, a
			// MachineName of PC01 yields \\PC01\root\cimv2. Nothing connects yet. The scope
			// connects when the first searcher runs, so an unreachable host or a rejected login
			// surfaces there as an exception.
			ManagementScope scope = new ManagementScope("\\\\" + MachineName + "\\root\\cimv2",options);
			
			
			try
			{
				// Locks on the Form1 type object, which every Form1 instance shares, so at most
				// one scan from any form fills tables at a time. Enter sits before the inner try,
				// so the finally below calls Exit only once the lock is actually held.
				System.Threading.Monitor.Enter(typeof(Form1));
				try
				{
				// CheckedIndices gives the positions of the ticked items, so a category is chosen
				// by its place in checkedListBox1, not by its text. Reordering the list items
				// would change which query runs for each label. Count is read again on every pass.
				for (int i = 0; i < checkedListBox1.CheckedIndices.Count; i++)
				{
					// Positions above 12 match no case and add nothing. Variables declared
					// directly in a case section share the single scope of this switch. That is
					// why each numbered category uses its own counter name (adapterNumber,
					// printerNumber, productNumber) instead of reusing one.
					switch (checkedListBox1.CheckedIndices[i])
					{
						// Each Win32_OperatingSystem instance returned adds eight rows labelled
						// System Infomation, one per property below. All eight values are stored
						// as WMI returns them, without formatting.
						case 0 :
							// The status text is set from the worker thread. It shows the host
							// argument even in local mode, where the scan actually targets
							// localhost.
							textBox_Status.Text="Getting System Infomations ..." + host.ToString();
							query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							// Get returns the result collection. For the first query of a run,
							// this is also where the scope connects, so connection and access
							// errors from the target machine are raised here or while the foreach
							// below enumerates.
							queryResults = searcher.Get();

							// Every case follows the same pattern for each instance: NewRow takes
							// the table schema, the five columns are filled, and Rows.Add appends
							// the row at once. Rows already added therefore remain if a later
							// property of the same instance throws.
							foreach (ManagementObject queryResult in queryResults)
							{
								// NewRow creates a detached row with the table's columns; the row
								// joins the table only at Rows.Add. Each column name used here
								// must exist in the PCINFOMATIONS schema, or the indexer throws
								// ArgumentException and the run stops.
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								// MachineName is already a string, so ToString returns it
								// unchanged. In local mode this column holds localhost rather than
								// an address.
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="System Infomation";
								_tempDataRow1["CATEGORY2"]="Caption";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Caption"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="System Infomation";
								_tempDataRow1["CATEGORY2"]="Version";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Version"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="System Infomation";
								_tempDataRow1["CATEGORY2"]="Manufacturer";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Manufacturer"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="System Infomation";
								// WMI looks up property names without regard to case, so csname
								// reads the CSName property, while the CATEGORY2 label keeps the
								// lowercase spelling as written.
								_tempDataRow1["CATEGORY2"]="csname";
								_tempDataRow1["SCAN_VALUE"]=queryResult["csname"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="System Infomation";
								_tempDataRow1["CATEGORY2"]="WindowsDirectory";
								_tempDataRow1["SCAN_VALUE"]=queryResult["WindowsDirectory"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="System Infomation";
								_tempDataRow1["CATEGORY2"]="SerialNumber";
								_tempDataRow1["SCAN_VALUE"]=queryResult["SerialNumber"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="System Infomation";
								_tempDataRow1["CATEGORY2"]="ServicePackMajorVersion";
								_tempDataRow1["SCAN_VALUE"]=queryResult["ServicePackMajorVersion"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="System Infomation";
								_tempDataRow1["CATEGORY2"]="ServicePackMinorVersion";
								_tempDataRow1["SCAN_VALUE"]=queryResult["ServicePackMinorVersion"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							// After a category's rows are in, the status line is cleared and the
							// grid is turned back on, together with each ScrollBar among its child
							// controls. Cases 0 to 11 all end with these same steps.
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								// The as operator binds tighter than !=, so this tests whether the
								// child is a ScrollBar. HScrollBar and VScrollBar both pass, since
								// both derive from ScrollBar.
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							// Forces a layout pass on the grid after its controls have been
							// enabled. Like the rest of the method, this runs on the worker
							// thread.
							dataGrid1.PerformLayout();
							break;
						// Each Win32_ComputerSystem instance adds seven rows under Computer
						// Infomation. Only the memory total is reformatted; the other values are
						// stored raw.
						case 1 :
							textBox_Status.Text="Getting Computer Infomations ..." + host.ToString();
							query = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							queryResults = searcher.Get();

							foreach (ManagementObject queryResult in queryResults)
							{
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Computer Infomation";
								_tempDataRow1["CATEGORY2"]="Manufacturer";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Manufacturer"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Computer Infomation";
								_tempDataRow1["CATEGORY2"]="model";
								_tempDataRow1["SCAN_VALUE"]=queryResult["model"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Computer Infomation";
								_tempDataRow1["CATEGORY2"]="SystemType";
								_tempDataRow1["SCAN_VALUE"]=queryResult["SystemType"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);


								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Computer Infomation";
								_tempDataRow1["CATEGORY2"]="Caption";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Caption"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Computer Infomation";
								_tempDataRow1["CATEGORY2"]="totalphysicalmemory";
								// The memory total is converted through its string form; for
								// example, a value printing as 8589934592 parses to that long and
								// goes to formatSize with false. There is no null check, so a
								// missing value throws here and ends the run. A value above
								// long.MaxValue would throw OverflowException.
								_tempDataRow1["SCAN_VALUE"]=formatSize(long.Parse(queryResult["totalphysicalmemory"].ToString()),false);
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Computer Infomation";
								_tempDataRow1["CATEGORY2"]="Domain";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Domain"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Computer Infomation";
								_tempDataRow1["CATEGORY2"]="UserName";
								_tempDataRow1["SCAN_VALUE"]=queryResult["UserName"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							dataGrid1.PerformLayout();
							break;
						// Six rows are added per Win32_processor instance. A machine that reports
						// two processors gets two sets with identical labels, which can be told
						// apart only by their order.
						case 2 :
							textBox_Status.Text="Getting Processor Infomations ..." + host.ToString();
							// WQL matches class names without regard to case, so Win32_processor
							// names the Win32_Processor class. The same holds for Win32_bios and
							// Win32_timezone below.
							query = new ObjectQuery("SELECT * FROM Win32_processor");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							queryResults = searcher.Get();

							foreach (ManagementObject queryResult in queryResults)
							{
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Processor Information";
								_tempDataRow1["CATEGORY2"]="Manufacturer";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Manufacturer"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Processor Information";
								_tempDataRow1["CATEGORY2"]="Caption";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Caption"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Processor Information";
								_tempDataRow1["CATEGORY2"]="Name";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Name"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Processor Information";
								_tempDataRow1["CATEGORY2"]="MaxClockSpeed";
								// Clock speeds are parsed from their string form and passed to
								// formatSpeed; for example, 2400 becomes the long 2400 before
								// formatting. Neither speed is checked for null, so a missing
								// value throws and ends the run.
								_tempDataRow1["SCAN_VALUE"]=formatSpeed(long.Parse(queryResult["MaxClockSpeed"].ToString()));
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Processor Information";
								_tempDataRow1["CATEGORY2"]="CurrentClockSpeed";
								_tempDataRow1["SCAN_VALUE"]=formatSpeed(long.Parse(queryResult["CurrentClockSpeed"].ToString()));
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);



								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Processor Information";
								_tempDataRow1["CATEGORY2"]="L2CacheSize";
								// L2CacheSize is checked for null first. A null value is stored as
								// null; otherwise a value such as 512 is parsed and formatted by
								// formatSize with false.
								_tempDataRow1["SCAN_VALUE"]=queryResult["L2CacheSize"]==null ? null : formatSize(long.Parse(queryResult["L2CacheSize"].ToString()),false);
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							dataGrid1.PerformLayout();
							break;

						// Three rows are added per Win32_bios instance, all stored as returned.
						case 3 :
							textBox_Status.Text="Getting Bios Infomations ..." + host.ToString();
							query = new ObjectQuery("SELECT * FROM Win32_bios");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							queryResults = searcher.Get();

							foreach (ManagementObject queryResult in queryResults)
							{
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="BIOS Information";
								_tempDataRow1["CATEGORY2"]="Caption";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Caption"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="BIOS Information";
								_tempDataRow1["CATEGORY2"]="version";
								_tempDataRow1["SCAN_VALUE"]=queryResult["version"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="BIOS Information";
								_tempDataRow1["CATEGORY2"]="SerialNumber";
								_tempDataRow1["SCAN_VALUE"]=queryResult["SerialNumber"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							dataGrid1.PerformLayout();
							break;
                            
						// A single row is added per Win32_timezone instance, holding only its
						// Caption.
						case 4 :
							textBox_Status.Text="Getting Time Zone Infomations ..." + host.ToString();
							query = new ObjectQuery("SELECT * FROM Win32_timezone");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							queryResults = searcher.Get();

							foreach (ManagementObject queryResult in queryResults)
							{
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Time Zone Information";
								_tempDataRow1["CATEGORY2"]="Caption";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Caption"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							dataGrid1.PerformLayout();
							break;
						// Unlike every other category, the three values here are passed to
						// formatSize with true instead of false.
						case 5 :
							textBox_Status.Text="Getting Memory Configuration Infomations ..." + host.ToString();
							query = new ObjectQuery("SELECT * FROM Win32_LogicalMemoryConfiguration");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							// Windows Vista and later no longer have this class: the query then
							// fails as an invalid class and the category adds nothing.
							try
							{
							// Get and the enumeration both sit inside the try, so an invalid-class
							// error is caught wherever it is raised.
							queryResults = searcher.Get();

							foreach (ManagementObject queryResult in queryResults)
							{
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Memory Configuration";
								_tempDataRow1["CATEGORY2"]="TotalPageFileSpace";
								// These parses have no null check. A missing value throws
								// NullReferenceException, which the catch below does not take, so
								// it reaches the outer handlers.
								_tempDataRow1["SCAN_VALUE"]=formatSize(long.Parse(queryResult["TotalPageFileSpace"].ToString()),true);
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Memory Configuration";
								_tempDataRow1["CATEGORY2"]="TotalVirtualMemory";
								_tempDataRow1["SCAN_VALUE"]=formatSize(long.Parse(queryResult["TotalVirtualMemory"].ToString()),true);
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Memory Configuration";
								_tempDataRow1["CATEGORY2"]="TotalPhysicalMemory";
								_tempDataRow1["SCAN_VALUE"]=formatSize(long.Parse(queryResult["TotalPhysicalMemory"].ToString()),true);
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							}
							catch (ManagementException mex)
							{
								// Only an invalid-class error is ignored. Any other
								// ManagementException is rethrown with a bare throw, which keeps
								// its stack trace, and the outer handler reports it. When the
								// error is ignored, the grid steps below still run.
								if (mex.ErrorCode != ManagementStatus.InvalidClass)
									throw;
							}
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							dataGrid1.PerformLayout();
							break;
						// One Name row is added per Win32_NetworkConnection instance. When the
						// query returns nothing, no rows are added, but the status and grid steps
						// still run.
						case 6 :
							textBox_Status.Text="Getting Network Connection Infomations ..." + host.ToString();
							query = new ObjectQuery("SELECT * FROM Win32_NetworkConnection");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							queryResults = searcher.Get();

							foreach (ManagementObject queryResult in queryResults)
							{
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Network Connection";
								_tempDataRow1["CATEGORY2"]="Name";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Name"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							dataGrid1.PerformLayout();
							break;
						// Six rows are added per video controller. AdapterRAM is the only value
						// that can be formatted, and only when it is present.
						case 7 :
							textBox_Status.Text="Getting Video Infomations ..." + host.ToString();
							query = new ObjectQuery("SELECT * FROM Win32_VideoController");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							queryResults = searcher.Get();

							foreach (ManagementObject queryResult in queryResults)
							{
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Video Information";
								_tempDataRow1["CATEGORY2"]="Name";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Name"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Video Information";
								_tempDataRow1["CATEGORY2"]="VideoProcessor";
								_tempDataRow1["SCAN_VALUE"]=queryResult["VideoProcessor"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Video Information";
								_tempDataRow1["CATEGORY2"]="VideoModeDescription";
								_tempDataRow1["SCAN_VALUE"]=queryResult["VideoModeDescription"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								// Both branches add the AdapterRAM row, so every controller gets
								// one. A null value is stored as null; otherwise a value such as
								// 1048576 is parsed and passed to formatSize with false.
								if(queryResult["AdapterRAM"] == null)
								{
									_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
									_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
									_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
									_tempDataRow1["CATEGORY1"]="Video Information";
									_tempDataRow1["CATEGORY2"]="AdapterRAM";
									_tempDataRow1["SCAN_VALUE"]=queryResult["AdapterRAM"];
									ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
								}
								else
								{
									_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
									_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
									_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
									_tempDataRow1["CATEGORY1"]="Video Information";
									_tempDataRow1["CATEGORY2"]="AdapterRAM";
									_tempDataRow1["SCAN_VALUE"]=formatSize(long.Parse(queryResult["AdapterRAM"].ToString()),false);
									ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
								}

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Video Information";
								_tempDataRow1["CATEGORY2"]="PNPDeviceID";
								_tempDataRow1["SCAN_VALUE"]=queryResult["PNPDeviceID"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Video Information";
								_tempDataRow1["CATEGORY2"]="Status";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Status"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							dataGrid1.PerformLayout();
							break;
						// Four rows are added per Win32_DiskDrive instance, in the order Name,
						// Model, InterfaceType, Size.
						case 8 :
							textBox_Status.Text="Getting Disk Infomations ..." + host.ToString();
							query = new ObjectQuery("SELECT * FROM Win32_DiskDrive");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							queryResults = searcher.Get();

							foreach (ManagementObject queryResult in queryResults)
							{
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Disk Information";
								_tempDataRow1["CATEGORY2"]="Name";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Name"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Disk Information";
								_tempDataRow1["CATEGORY2"]="Model";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Model"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Disk Information";
								_tempDataRow1["CATEGORY2"]="InterfaceType";
								_tempDataRow1["SCAN_VALUE"]=queryResult["InterfaceType"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Disk Information";
								_tempDataRow1["CATEGORY2"]="Size";
								// Size is checked for null before parsing, as L2CacheSize is. A
								// present value is parsed from its string form, and a value above
								// long.MaxValue would throw OverflowException.
								_tempDataRow1["SCAN_VALUE"]=queryResult["Size"]==null ? null : formatSize(long.Parse(queryResult["Size"].ToString()),false);
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							dataGrid1.PerformLayout();
							break;
						// Every instance the query returns gets two rows, since no adapters are
						// filtered out. An adapter without a MAC address gets a MACAddress row
						// holding null.
						case 9 :
							textBox_Status.Text="Getting NIC Infomations ..." + host.ToString();
							query = new ObjectQuery("SELECT * FROM Win32_NetworkAdapter");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							queryResults = searcher.Get();

							// The counter restarts at zero each time this category runs, so
							// numbering is per category and per run.
							long adapterNumber=0;

							foreach (ManagementObject queryResult in queryResults)
							{
								adapterNumber=adapterNumber + 1;
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="NIC Information";
								// The eight-digit zero padding makes the labels sort in adapter
								// order as text: adapter 1 gives 00000001 Name and adapter 12
								// gives 00000012 Name, which sorts after 00000002 Name. Both rows
								// of one adapter share the same prefix, which pairs them.
								_tempDataRow1["CATEGORY2"]= adapterNumber.ToString("00000000") + " Name";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Name"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="NIC Information";
								_tempDataRow1["CATEGORY2"]= adapterNumber.ToString("00000000") + " MACAddress";
								_tempDataRow1["SCAN_VALUE"]=queryResult["MACAddress"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							dataGrid1.PerformLayout();
							break;
						// Each printer gets two rows, numbered and padded the same way as the
						// adapters, with their own counter.
						case 10 :
							textBox_Status.Text="Getting Printer Infomations ..." + host.ToString();
							query = new ObjectQuery("SELECT * FROM Win32_Printer");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							queryResults = searcher.Get();

							long printerNumber=0;

							foreach (ManagementObject queryResult in queryResults)
							{
								printerNumber=printerNumber + 1;
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Printer Information";
								_tempDataRow1["CATEGORY2"]= printerNumber.ToString("00000000") + " Name";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Name"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Printer Information";
								_tempDataRow1["CATEGORY2"]= printerNumber.ToString("00000000") + " PortName";
								_tempDataRow1["SCAN_VALUE"]=queryResult["PortName"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							dataGrid1.PerformLayout();
							break;
						// Win32_Product lists the products installed through Windows Installer.
						// Each product gets three rows under a shared zero-padded number.
						case 11 :
							textBox_Status.Text="Getting Software Infomations ..." + host.ToString();
							// WQL keywords are not case-sensitive, so the lowercase from in this
							// query works the same as FROM in the others.
							query = new ObjectQuery("Select * from Win32_Product");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							queryResults = searcher.Get();


							long productNumber = 0;

							foreach (ManagementObject queryResult in queryResults)
							{
								productNumber=productNumber + 1;
								DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Software Information";
								_tempDataRow1["CATEGORY2"]= productNumber.ToString("00000000") + " Name";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Name"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Software Information";
								_tempDataRow1["CATEGORY2"]= productNumber.ToString("00000000") + " Vendor";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Vendor"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);

								_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
								_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
								_tempDataRow1["CATEGORY1"]="Software Information";
								_tempDataRow1["CATEGORY2"]= productNumber.ToString("00000000") + " Version";
								_tempDataRow1["SCAN_VALUE"]=queryResult["Version"];
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
							}
							textBox_Status.Text="";
							dataGrid1.Enabled=true;
							foreach(Control controlitem in dataGrid1.Controls)
							{
								if(controlitem as ScrollBar != null)
								{
									(controlitem as ScrollBar).Enabled=true;
								}
							}
							dataGrid1.PerformLayout();
							break;
						// The enclosure category differs from the rest. It calls base.Update so
						// the form repaints its invalidated areas before the query runs, and it
						// skips the status-clearing and grid steps, so its status message stays
						// after it finishes.
						case 12 :
							textBox_Status.Text="Getting Enclosure Information ..." + host.ToString();
							base.Update();
							query = new ObjectQuery("SELECT * FROM Win32_SystemEnclosure");

							// Create the searcher.
							searcher = new ManagementObjectSearcher(scope, query);

							queryResults = searcher.Get();

							foreach (ManagementObject queryResult in queryResults)
							{
								// ChassisTypes is read as an array of unsigned 16-bit codes. If
								// the property is null or is not a ushort array, the as-cast gives
								// null, and the Length check below throws, which the outer handler
								// reports.
								ushort[] chassisTypes = queryResult.Properties["ChassisTypes"].Value as ushort[];

								// An enclosure can report several codes, and each adds its own row
								// labelled ChassisTypes. For example, codes {9, 10} give two rows,
								// Laptop and Notebook.
								for (int j=0; j < chassisTypes.Length; j++)
								{
									// Codes 1 to 24 map to fixed names. Any other code falls to
									// default and is stored as Unknown, the same text that code 2
									// gives, so the two cannot be told apart in the table.
									switch (chassisTypes[j])
									{
										case 1:
											// The row variable is declared in this first section
											// and only assigned in the later ones, because all
											// sections of this switch share one scope. Removing or
											// moving this case would leave the others without a
											// declaration.
											DataRow _tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Other";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 2:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Unknown";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 3:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Desktop";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 4:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Low Profile Desktop";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 5:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Pizza Box";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 6:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Mini Tower";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 7:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Tower";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 8:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Portable";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 9:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Laptop";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 10:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Notebook";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 11:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Handheld";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 12:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Docking Station";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 13:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="All-in-One";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 14:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Sub-Notebook";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 15:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Space Saving";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 16:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Lunch Box";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 17:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Main System Chassis";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 18:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Expansion Chassis";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 19:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Sub-Chassis";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 20:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Bus Expansion Chassis";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 21:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Peripheral Chassis";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 22:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Storage Chassis";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 23:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Rack Mount Chassis";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										case 24:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Sealed-Case PC";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
										// Code 0 and every code above 24 land here.
										default:
											_tempDataRow1 = ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
											_tempDataRow1["SCAN_DATE"]=DT_MACHINESCAN;
											_tempDataRow1["IP_ADDRESS"]=MachineName.ToString();
											_tempDataRow1["CATEGORY1"]="Enclosure Information";
											_tempDataRow1["CATEGORY2"]="ChassisTypes";
											_tempDataRow1["SCAN_VALUE"]="Unknown";
											ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(_tempDataRow1);
											break;
									}
								}
							}
							break;
					}
					// Each category's searcher and results hold WMI enumerators; they are
					// released here, before the next category replaces them.
					queryResults.Dispose();
					// These disposals run only when the case finished normally. An exception
					// inside a case jumps past them to the outer handlers.
					searcher.Dispose();
				}
				}
				finally
				{
					// Runs whether the loop finishes or throws, so a failed scan still releases
					// the type lock and lets a waiting scan thread proceed. The lock is released
					// before any outer handler writes its error text.
					System.Threading.Monitor.Exit(typeof(Form1));
				}
			}
			catch (System.Runtime.InteropServices.InvalidComObjectException icoe)
			{
				// Any exception, but a missing memory configuration class, stops the loop at the
				// failing category. The text shown is the exception's full ToString(), including
				// the stack trace.
				textBox_Status.Text="Error: " + icoe;
			}	
			catch (System.Runtime.InteropServices.COMException cex)
			{
				// Remote connection failures of the RPC kind commonly arrive as COMException.
				textBox_Status.Text="Error: " + cex;
			}	
			catch (ManagementException mex)
			{
				// Takes ManagementExceptions from any category, including the one rethrown in the
				// memory configuration category.
				textBox_Status.Text="Error: " +mex;
			}
			catch (ApplicationException eax)
			{
				textBox_Status.Text="Error: " + eax;
			}
			catch (System.IndexOutOfRangeException io)
			{
				textBox_Status.Text="Error: " + io;
			}
			catch (Exception ex)
			{
				// Every handler builds the same text. This last one takes everything the earlier
				// handlers do not, including NullReferenceException, FormatException and
				// OverflowException from the parsing calls and UnauthorizedAccessException when
				// WMI refuses the login. As a result, no exception escapes the worker thread,
				// where an unhandled exception would end the process.
				textBox_Status.Text="Error: " + ex;
			}
		}
	}
}
