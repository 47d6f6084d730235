/*
 * Collects an inventory of one Windows machine over WMI and appends it to the PCINFOMATIONS table
 * of ds_PCINFOMATIONS1, one row per value. The handler reads the target and optional credentials
 * from form controls and builds one ManagementScope on root\cimv2. It then runs a fixed sequence
 * of SELECT queries on that scope. Each section adds rows that share SCAN_DATE and IP_ADDRESS and
 * carry a CATEGORY1/CATEGORY2 label pair, with some numbers passed through the class's formatSize
 * or formatSpeed. The handler removes no rows, so each run adds to whatever earlier runs left in
 * the table.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.Runtime.InteropServices;

namespace GatherPC
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        //////////////////////////////////////////////
		void gatherlocalpcinfomation(object sender, System.EventArgs e)
		{
			// Taken once before any query, so every row this scan adds carries the same SCAN_DATE
			// even though the sections run one after another. A later run of the handler gets a
			// new time, which tells its rows apart from earlier rows still in the table.
			System.DateTime myTime=System.DateTime.Now;
			// The searcher, the result collection and the query are shared by all sections. Each
			// section builds a new query and searcher on the same scope and overwrites these
			// before calling Get.
			ManagementObjectSearcher myManagementObjectSearcher ;
			ManagementObjectCollection myCollectionObject;
			ObjectQuery myObjectQuery;
			String MachineName="";				
			// Left at its defaults unless a user ID is typed below; with defaults, WMI connects as
			// the identity the program runs under.
			ConnectionOptions myConnOptions = new ConnectionOptions();
			// The radio button chooses between the local machine and whatever text is in textIP,
			// which may be a name or an address. The chosen value also becomes the IP_ADDRESS of
			// every row, so local scans are stored as localhost.
			if (radioMachine.Checked)
			{
				MachineName="localhost";
			}
			else
			{
				MachineName=textIP.Text;
			}
                   
			// Only this test trims. A value of spaces alone is rejected, but text with leading or
			// trailing spaces passes and goes untrimmed into the WMI path below and into
			// IP_ADDRESS.
			if(MachineName.Trim().Length==0)
			{
				MessageBox.Show("Must enter machine IP address or name.1");
				// Returning here leaves the table and the status text untouched, since no scope or
				// query exists yet.
				return;
			}
                                      
			//Check to see if a user ID was provided.  If so, save it to the
			//ConnectionOptions object.  If no UserID was provided, then we
			//won't attempt to use security during the connection to WMI.
			if(textUserID.Text.Trim().Length>0 )
			{
				// The password is taken only together with a user ID; a password typed alone is
				// ignored. WMI refuses explicit credentials on local connections, so localhost
				// with a user ID makes the first Get throw, and the outer catch shows the error.
				myConnOptions.Username=textUserID.Text;
				myConnOptions.Password=textPassword.Text;
			}
                                      
			///root\cimv2
			ManagementScope myManagementScope= new ManagementScope
					("\\\\" + MachineName + "\\root\\cimv2",myConnOptions); 
			///////////////////////////////////////////////////
			textBox_Status.Text="Getting System Information";
			//Define our query
			myObjectQuery=new ObjectQuery(
					  "SELECT * FROM Win32_OperatingSystem");
			//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
			myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
			// The scope is not connected explicitly. The first Get below connects it, so an
			// unreachable host, a denied access or bad credentials are raised inside this try. Any
			// exception, but a missing memory configuration class, ends the scan at that point: the
			// sections after it are skipped, and rows already added stay in the table.
			try
			{
				// Each Win32_OperatingSystem instance returned adds eight rows, one per property
				// read below, all under the same CATEGORY1 label.
				myCollectionObject=myManagementObjectSearcher.Get();
				// One row variable is reused for every row in every section. NewRow only creates a
				// detached row with the table's columns, and the row joins the table when Rows.Add
				// runs. A property read that throws between the two therefore leaves that row out.
				DataRow myDataRow;
				foreach(ManagementObject myManagementObject in myCollectionObject)
				{
					// The table is looked up by name for every row. If the data set has no
					// PCINFOMATIONS table, the lookup returns null, NewRow throws a
					// NullReferenceException, and the general catch reports it.
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					// Assigning to a column name the table does not define throws
					// ArgumentException, so the five column names used throughout must match the
					// table's schema.
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="System Infomation";
					myDataRow["CATEGORY2"]="Caption";
					// Reading a property name the WMI class does not have throws a
					// ManagementException, which ends the scan. A property that exists but holds
					// no value reads as null, and that is what the row receives.
					myDataRow["SCAN_VALUE"]=myManagementObject["Caption"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="System Infomation";
					myDataRow["CATEGORY2"]="Version";
					myDataRow["SCAN_VALUE"]=myManagementObject["Version"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="System Infomation";
					myDataRow["CATEGORY2"]="Manufacturer";
					myDataRow["SCAN_VALUE"]=myManagementObject["Manufacturer"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
					
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="System Infomation";
					myDataRow["CATEGORY2"]="csname";
					// WMI matches property names without regard to case, so csname reads CSName.
					// The CATEGORY2 label keeps the spelling written here.
					myDataRow["SCAN_VALUE"]=myManagementObject["csname"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="System Infomation";
					myDataRow["CATEGORY2"]="WindowsDirectory";
					myDataRow["SCAN_VALUE"]=myManagementObject["WindowsDirectory"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="System Infomation";
					myDataRow["CATEGORY2"]="SerialNumber";
					myDataRow["SCAN_VALUE"]=myManagementObject["SerialNumber"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
                    
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="System Infomation";
					myDataRow["CATEGORY2"]="ServicePackMajorVersion";
					// The service pack numbers are stored as WMI returns them, with no formatting
					// or null check, because no conversion is done on them.
					myDataRow["SCAN_VALUE"]=myManagementObject["ServicePackMajorVersion"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="System Infomation";
					myDataRow["CATEGORY2"]="ServicePackMinorVersion";
					myDataRow["SCAN_VALUE"]=myManagementObject["ServicePackMinorVersion"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

				}
				// Update repaints the invalidated parts of the form at once. The handler holds the
				// UI thread for the whole scan, so changes to the status box only appear when a
				// call like this runs.
				this.Update();

				////////////////////////////////////////////////
				textBox_Status.Text="Getting Computer Information";
				//Define our query
				myObjectQuery=new ObjectQuery(
					"SELECT * FROM Win32_ComputerSystem");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				// Each section repeats one pattern: set the status text, query one WMI class on
				// the shared scope, then add one row per chosen property for each returned
				// instance. A class that returns no instances adds nothing, and the scan moves on.
				myCollectionObject=myManagementObjectSearcher.Get();
				
				foreach(ManagementObject myManagementObject in myCollectionObject)
				{
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Computer Infomation";
					myDataRow["CATEGORY2"]="Manufacturer";
					// Manufacturer and Caption also appear under the operating system section.
					// They are read from a different class here, and only the CATEGORY1 label
					// keeps the two sets of rows apart.
					myDataRow["SCAN_VALUE"]=myManagementObject["Manufacturer"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
                    
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Computer Infomation";
					myDataRow["CATEGORY2"]="model";
					myDataRow["SCAN_VALUE"]=myManagementObject["model"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
					
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Computer Infomation";
					myDataRow["CATEGORY2"]="SystemType";
					myDataRow["SCAN_VALUE"]=myManagementObject["SystemType"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
					
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Computer Infomation";
					myDataRow["CATEGORY2"]="Caption";
					myDataRow["SCAN_VALUE"]=myManagementObject["Caption"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
					
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Computer Infomation";
					myDataRow["CATEGORY2"]="totalphysicalmemory";
					// The value is turned into text and parsed back as a long before formatSize,
					// with false as its second argument; the memory configuration section passes
					// true instead. If the property were null, ToString would throw and the
					// general catch would end the scan.
					myDataRow["SCAN_VALUE"]=formatSize(long.Parse(myManagementObject["totalphysicalmemory"].ToString()),false);
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Computer Infomation";
					myDataRow["CATEGORY2"]="Domain";
					myDataRow["SCAN_VALUE"]=myManagementObject["Domain"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
					
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Computer Infomation";
					myDataRow["CATEGORY2"]="UserName";
					// Values stored without conversion, like UserName, need no null check: a
					// missing value just leaves the row holding null.
					myDataRow["SCAN_VALUE"]=myManagementObject["UserName"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
				}

				////////////////////////////////////////////////
				textBox_Status.Text="Getting Enclosure Information";
				/////////////////////////////////////////
				this.Update();
				//Define our query
				myObjectQuery=new ObjectQuery(
						  "SELECT * FROM Win32_SystemEnclosure");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				myCollectionObject=myManagementObjectSearcher.Get();

				// ChassisTypes is an array, so each enclosure adds one row per entry, all labeled
				// ChassisTypes. If the property is not a ushort array, the as cast gives null,
				// foreach throws a NullReferenceException, and the general catch ends the scan.
				foreach( ManagementObject myManagementObject in myCollectionObject)
				{
					//Retrieve the ChassisTypes array property of the class
					foreach(ushort i in myManagementObject.Properties["ChassisTypes"].Value as ushort[])
					{
						// Codes 1 to 24 each map to a fixed label, and every case builds its row
						// the same way, differing only in that label. For example, a ChassisTypes
						// value of {3} adds one row reading Desktop, and {9, 10} adds Laptop and
						// then Notebook.
						switch(i)
						{
							case 1:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Other";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							// Code 2 and the default branch both store Unknown, so in the table an
							// unlisted code looks the same as code 2.
							case 2:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Unknown";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 3:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Desktop";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 4:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Low Profile Desktop";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 5:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Pizza Box";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 6:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Mini Tower";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 7:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Tower";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 8:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Portable";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 9:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Laptop";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 10:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Notebook";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 11:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Handheld";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 12:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Docking Station";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 13:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="All-in-One";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 14:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Sub-Notebook";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 15:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Space Saving";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 16:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Lunch Box";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 17:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Main System Chassis";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 18:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Expansion Chassis";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 19:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Sub-Chassis";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 20:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Bus Expansion Chassis";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 21:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Peripheral Chassis";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 22:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Storage Chassis";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 23:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Rack Mount Chassis";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							case 24:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Sealed-Case PC";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
							// Any code not listed, such as 0 or 25 and above, lands here. It is
							// stored as the word Unknown, so the raw number is not kept.
							default:
								myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
								myDataRow["SCAN_DATE"]=myTime;
								myDataRow["IP_ADDRESS"]=MachineName;
								myDataRow["CATEGORY1"]="Enclosure Information";
								myDataRow["CATEGORY2"]="ChassisTypes";
								myDataRow["SCAN_VALUE"]="Unknown";
								ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
								break;
						}
					}
				}

                ////////////////////////////////////////////////
				textBox_Status.Text="Getting Processor Information";
				/////////////////////////////////////////
				this.Update();
				//Define our query
				myObjectQuery=new ObjectQuery(
					"SELECT * FROM Win32_processor");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				// Every processor instance returned adds its own four rows under the same labels.
				// Several instances give repeated Manufacturer, Caption and other rows that differ
				// only in SCAN_VALUE and carry no number to group them.
				myCollectionObject=myManagementObjectSearcher.Get();
				foreach( ManagementObject myManagementObject in myCollectionObject)
				{
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Processor Information";
					myDataRow["CATEGORY2"]="Manufacturer";
					myDataRow["SCAN_VALUE"]=myManagementObject["Manufacturer"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
					
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Processor Information";
					myDataRow["CATEGORY2"]="Caption";
					myDataRow["SCAN_VALUE"]=myManagementObject["Caption"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
					
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Processor Information";
					myDataRow["CATEGORY2"]="MaxClockSpeed";
					// MaxClockSpeed is converted to a long through its text form and then
					// formatted by formatSpeed. A null value would make ToString throw, ending the
					// scan through the general catch.
					myDataRow["SCAN_VALUE"]=formatSpeed(long.Parse(myManagementObject["MaxClockSpeed"].ToString()));
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Processor Information";
					myDataRow["CATEGORY2"]="L2CacheSize";
					// A null L2CacheSize is stored as null rather than formatted, so an instance
					// that does not report it still adds its row. Otherwise the value is parsed as
					// a long and passed to formatSize with false.
					myDataRow["SCAN_VALUE"]=myManagementObject["L2CacheSize"]==null ? null : formatSize(long.Parse(myManagementObject["L2CacheSize"].ToString()),false);
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
				}

				////////////////////////////////////////////////
				textBox_Status.Text="Getting Bios Information";
				/////////////////////////////////////////
				this.Update();
				//Define our query
				myObjectQuery=new ObjectQuery(
					"SELECT * FROM Win32_bios");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				// BIOS Caption and version are stored as returned; version matches the Version
				// property regardless of case.
				myCollectionObject=myManagementObjectSearcher.Get();
				foreach( ManagementObject myManagementObject in myCollectionObject)
				{
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="BIOS Information";
					myDataRow["CATEGORY2"]="Caption";
					myDataRow["SCAN_VALUE"]=myManagementObject["Caption"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
					
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="BIOS Information";
					myDataRow["CATEGORY2"]="version";
					myDataRow["SCAN_VALUE"]=myManagementObject["version"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
				}
               
				////////////////////////////////////////////////
				textBox_Status.Text="Getting Time Zone";
				/////////////////////////////////////////
				this.Update();
				//Define our query
				myObjectQuery=new ObjectQuery(
					"SELECT * FROM Win32_timezone");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				// Only the Caption is kept, one row per Win32_TimeZone instance.
				myCollectionObject=myManagementObjectSearcher.Get();
				foreach( ManagementObject myManagementObject in myCollectionObject)
				{
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Time Zone Information";
					myDataRow["CATEGORY2"]="Caption";
					myDataRow["SCAN_VALUE"]=myManagementObject["Caption"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
				}
				
				
				////////////////////////////////////////////////
				textBox_Status.Text="Getting Memory Configuration";
				/////////////////////////////////////////
				this.Update();
				//Define our query
				myObjectQuery=new ObjectQuery(
					"SELECT * FROM Win32_LogicalMemoryConfiguration");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				// Windows Vista and later no longer have this class: the query then fails as an
				// invalid class, the section adds nothing and the scan goes on.
				try
				{
				myCollectionObject=myManagementObjectSearcher.Get();
				foreach( ManagementObject myManagementObject in myCollectionObject)
				{
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Memory Configuration";
					myDataRow["CATEGORY2"]="TotalPageFileSpace";
					// This is the only section that passes true to formatSize. Physical memory is
					// also stored under Computer Infomation, read from another class and formatted
					// with false, so the two rows come from different sources and different calls.
					myDataRow["SCAN_VALUE"]=formatSize(long.Parse(myManagementObject["TotalPageFileSpace"].ToString()),true);
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Memory Configuration";
					myDataRow["CATEGORY2"]="TotalVirtualMemory";
					myDataRow["SCAN_VALUE"]=formatSize(long.Parse(myManagementObject["TotalVirtualMemory"].ToString()),true);
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Memory Configuration";
					myDataRow["CATEGORY2"]="TotalPhysicalMemory";
					myDataRow["SCAN_VALUE"]=formatSize(long.Parse(myManagementObject["TotalPhysicalMemory"].ToString()),true);
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

				}
				}
				catch(ManagementException mex)
				{
					// Only an invalid-class error is swallowed. Any other ManagementException,
					// such as a denied query, is rethrown with its original stack and reaches the
					// outer ManagementException catch, ending the scan. Exceptions of other types,
					// like a failed parse, pass this catch untouched.
					if(mex.ErrorCode!=ManagementStatus.InvalidClass)
						throw;
				}

				////////////////////////////////////////////////
				textBox_Status.Text="Getting Network Connection";
				/////////////////////////////////////////
				this.Update();
				//Define our query
				myObjectQuery=new ObjectQuery(
					"SELECT * FROM Win32_NetworkConnection");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				// Each Win32_NetworkConnection instance adds one Name row; with no connections,
				// the section adds nothing.
				myCollectionObject=myManagementObjectSearcher.Get();
				foreach( ManagementObject myManagementObject in myCollectionObject)
				{
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Network Connection";
					myDataRow["CATEGORY2"]="Name";
					myDataRow["SCAN_VALUE"]=myManagementObject["Name"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				
				}

				////////////////////////////////////////////////
				textBox_Status.Text="Getting Video Information";
				/////////////////////////////////////////
				this.Update();
				//Define our query
				myObjectQuery=new ObjectQuery(
					"SELECT * FROM Win32_VideoController");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				myCollectionObject=myManagementObjectSearcher.Get();
				// Each video controller adds six rows in a fixed order: Name, VideoProcessor,
				// VideoModeDescription, AdapterRAM, PNPDeviceID and Status.
				foreach( ManagementObject myManagementObject in myCollectionObject)
				{
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Video Information";
					myDataRow["CATEGORY2"]="Name";
					myDataRow["SCAN_VALUE"]=myManagementObject["Name"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Video Information";
					myDataRow["CATEGORY2"]="VideoProcessor";
					myDataRow["SCAN_VALUE"]=myManagementObject["VideoProcessor"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Video Information";
					myDataRow["CATEGORY2"]="VideoModeDescription";
					myDataRow["SCAN_VALUE"]=myManagementObject["VideoModeDescription"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

					// Both branches add an AdapterRAM row. The null branch stores the null value
					// directly, because parsing it would throw; the other branch parses the value
					// as a long and formats it with false.
					if(myManagementObject["AdapterRAM"]==null)
					{
						myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
						myDataRow["SCAN_DATE"]=myTime;
						myDataRow["IP_ADDRESS"]=MachineName;
						myDataRow["CATEGORY1"]="Video Information";
						myDataRow["CATEGORY2"]="AdapterRAM";
						myDataRow["SCAN_VALUE"]=myManagementObject["AdapterRAM"];
						ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				
					}
					else
					{
						myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
						myDataRow["SCAN_DATE"]=myTime;
						myDataRow["IP_ADDRESS"]=MachineName;
						myDataRow["CATEGORY1"]="Video Information";
						myDataRow["CATEGORY2"]="AdapterRAM";
						myDataRow["SCAN_VALUE"]=formatSize(long.Parse(myManagementObject["AdapterRAM"].ToString()),false);
						ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				
					}
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Video Information";
					myDataRow["CATEGORY2"]="PNPDeviceID";
					myDataRow["SCAN_VALUE"]=myManagementObject["PNPDeviceID"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Video Information";
					myDataRow["CATEGORY2"]="Status";
					myDataRow["SCAN_VALUE"]=myManagementObject["Status"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

				}
				// Each Win32_DiskDrive instance adds four rows, in the order Name, Model,
				// InterfaceType and Size.
				textBox_Status.Text="Getting Disk Infomations ...";
				//Define our query
				myObjectQuery=new ObjectQuery(
					"SELECT * FROM Win32_DiskDrive");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				myCollectionObject=myManagementObjectSearcher.Get();
				foreach( ManagementObject myManagementObject in myCollectionObject)
				{
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Disk Information";
					myDataRow["CATEGORY2"]="Name";
					myDataRow["SCAN_VALUE"]=myManagementObject["Name"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Disk Information";
					myDataRow["CATEGORY2"]="Model";
					myDataRow["SCAN_VALUE"]=myManagementObject["Model"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Disk Information";
					myDataRow["CATEGORY2"]="InterfaceType";
					myDataRow["SCAN_VALUE"]=myManagementObject["InterfaceType"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Disk Information";
					myDataRow["CATEGORY2"]="Size";
					// Size is parsed and formatted only when present; a drive that reports no size
					// stores null and still adds its row.
					myDataRow["SCAN_VALUE"]=myManagementObject["Size"]==null ? null : formatSize(long.Parse(myManagementObject["Size"].ToString()),false);
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				
				}

				// The status is cleared, then the grid and its scroll bar children are enabled,
				// and PerformLayout lays out the grid's child controls again. This block runs only
				// if every earlier section succeeded, and it repeats after the NIC and printer
				// sections.
				textBox_Status.Text="";
				dataGrid1.Enabled=true;
			
				// The as cast yields null for child controls that are not scroll bars, so only
				// ScrollBar children are enabled and the rest stay as they are.
				foreach(Control c in dataGrid1.Controls)
				{
					ScrollBar bar=c as ScrollBar;
					if(bar!=null)
						bar.Enabled=true;
				}
				dataGrid1.PerformLayout();


				////////////////////////////////////////////////
				textBox_Status.Text="Getting NIC Infomations ...";
				//Define our query
				myObjectQuery=new ObjectQuery(
					"SELECT * FROM Win32_NetworkAdapter");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				myCollectionObject=myManagementObjectSearcher.Get();
				// The counter starts at 0 and is incremented before the first row, so adapters are
				// numbered from 1 in the order WMI returns them.
				long adapterNumber=0;
				foreach( ManagementObject myManagementObject in myCollectionObject)
				{
					adapterNumber++;
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="NIC Information";
					// The number is padded to eight digits, so adapter 3 gives 00000003 Name and
					// adapter 12 gives 00000012 Name. Padded labels sort as text in numeric order,
					// and the shared prefix ties each Name row to the MACAddress row of the same
					// adapter. Numbers above 99999999 simply print with more digits.
					myDataRow["CATEGORY2"]=adapterNumber.ToString("00000000")+" Name";
					myDataRow["SCAN_VALUE"]=myManagementObject["Name"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="NIC Information";
					myDataRow["CATEGORY2"]=adapterNumber.ToString("00000000")+" MACAddress";
					// MACAddress is stored as returned; an adapter without one still gets its row,
					// holding null.
					myDataRow["SCAN_VALUE"]=myManagementObject["MACAddress"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

				}
				textBox_Status.Text="";
				dataGrid1.Enabled=true;
			
				foreach(Control c in dataGrid1.Controls)
				{
					ScrollBar bar=c as ScrollBar;
					if(bar!=null)
						bar.Enabled=true;
				}
				dataGrid1.PerformLayout();

				////////////////////////////////////////////////
				textBox_Status.Text="Getting Printer Infomations ...";
				//Define our query
				myObjectQuery=new ObjectQuery(
					"SELECT * FROM Win32_Printer");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				myCollectionObject=myManagementObjectSearcher.Get();
				// Printers are counted on their own counter from 1, independent of the adapter
				// count, and use the same eight-digit prefix to pair Name with PortName.
				long printerNumber=0;
				foreach( ManagementObject myManagementObject in myCollectionObject)
				{
					printerNumber++;
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Printer Information";
					myDataRow["CATEGORY2"]=printerNumber.ToString("00000000")+" Name";
					myDataRow["SCAN_VALUE"]=myManagementObject["Name"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Printer Information";
					myDataRow["CATEGORY2"]=printerNumber.ToString("00000000")+" PortName";
					myDataRow["SCAN_VALUE"]=myManagementObject["PortName"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);				

				}
				textBox_Status.Text="";
				dataGrid1.Enabled=true;
			
				foreach(Control c in dataGrid1.Controls)
				{
					ScrollBar bar=c as ScrollBar;
					if(bar!=null)
						bar.Enabled=true;
				}
				dataGrid1.PerformLayout();

				////////////////////////////////////////////////
				textBox_Status.Text="Getting Software";
				/////////////////////////////////////////
				this.Update();
				//Define our query
				myObjectQuery=new ObjectQuery(
					"Select * from Win32_Product");
				//Create our Management Object Searcher and pass it the ManagementScope and ObjectQuery
				myManagementObjectSearcher= new ManagementObjectSearcher(myManagementScope,myObjectQuery);
				// Win32_Product lists products installed through Windows Installer, so software
				// set up by other means does not appear. Each product adds Name, Vendor and
				// Version rows that share its eight-digit number.
				myCollectionObject=myManagementObjectSearcher.Get();
				int productNumber=0;
				foreach( ManagementObject myManagementObject in myCollectionObject)
				{
					productNumber++;
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Software Information";
					myDataRow["CATEGORY2"]=productNumber.ToString("00000000")+" Name";
					myDataRow["SCAN_VALUE"]=myManagementObject["Name"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);
				
					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Software Information";
					myDataRow["CATEGORY2"]=productNumber.ToString("00000000")+" Vendor";
					myDataRow["SCAN_VALUE"]=myManagementObject["Vendor"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

					myDataRow=ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].NewRow();
					myDataRow["SCAN_DATE"]=myTime;
					myDataRow["IP_ADDRESS"]=MachineName;
					myDataRow["CATEGORY1"]="Software Information";
					myDataRow["CATEGORY2"]=productNumber.ToString("00000000")+" Version";
					myDataRow["SCAN_VALUE"]=myManagementObject["Version"];
					ds_PCINFOMATIONS1.Tables["PCINFOMATIONS"].Rows.Add(myDataRow);

				}
				// Reached only when every section has finished without an exception. An empty
				// status means a complete scan; any failure leaves an Error line there instead.
				textBox_Status.Text="";
				
			}
			catch(IndexOutOfRangeException ioException)
			{
				// The catch clauses are tried in order, and each does the same thing: it writes
				// Error: followed by the exception's ToString, which includes type, message and
				// stack trace. Rows added before the failure stay in the table, and the
				// grid-enabling blocks after the failure point do not run.
				textBox_Status.Text="Error: "+ioException;
			}
			catch(ManagementException mngException)
			{
				// WMI errors such as an invalid query or class arrive here, including those
				// rethrown from the memory configuration section.
				textBox_Status.Text="Error: "+mngException;
			}
			catch(ApplicationException appException)
			{
				textBox_Status.Text="Error: "+appException;
			}
			catch(COMException comException)
			{
				// Failures raised through COM arrive here, such as an RPC server that cannot be
				// reached when the remote host is down. Access denied while connecting comes as
				// UnauthorizedAccessException and reaches the final catch.
				textBox_Status.Text="Error: "+comException;
			}
			catch(InvalidComObjectException comobjException)
			{
				textBox_Status.Text="Error: "+comobjException;
			}
			catch(Exception ex)
			{
				// This last clause takes everything else, for example a FormatException from
				// long.Parse or a NullReferenceException from a missing value. As a result, no
				// exception thrown inside the try leaves the handler.
				textBox_Status.Text="Error: "+ex;
			}

		}
        
  

    }
}
