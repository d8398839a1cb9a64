/*
 * Writes and removes registry entries that add Internet Explorer toolbar buttons, Tools or Help
 * menu items and explorer bars. Callers set the properties first and then call a Create method.
 * Each Create call makes a fresh GUID, so AppGuid afterwards names the key just written.
 * CreateNewExplorerBar registers a COM class under HKEY_CLASSES_ROOT, clears two category cache
 * keys and stores its GUID in BandCLSID, so a later button with TypeOfDetail explorerbar can point
 * at that bar. Lookups and deletes resolve names relative to RegistryPath under BaseRegistryKey.
 */
using System;
using Microsoft.Win32;

namespace PrileVel.RegistrySettings
{
	public class IEEenums 
	{
		/// <summary>
		/// Selects which command value the Create methods write; only CreateRegistryEntry_Button
		/// has a case for explorerbar, so a menu item of that type gets no command value.
		/// </summary>
		public enum DetailType
		{
			executable, 
			com, 
			script, 
			explorerbar
		}
		
		public enum MenuItem
		{
			tools, 
			help
		}

		public enum TypeToAdd{
			button, 
			menu, 
			explorerbar
		}
	}

	public class IEEConstants
	{
		/// <summary>
		/// The first two paths are relative to BaseRegistryKey; ExplorerBarPath is relative to
		/// HKEY_CLASSES_ROOT.
		/// </summary>
		public const string ExplorerBars = @"Software\Microsoft\Internet Explorer\Explorer Bars\";
		public const string Extensions = @"Software\Microsoft\Internet Explorer\Extensions\";
		public const string ExplorerBarPath = @"CLSID\";
	}

	public class InternetExplorerExtender
	{
		/// <summary>
		/// Held without braces; the AppGuid getter adds braces and upper-cases, so "1a2b-..." is
		/// read back as "{1A2B-...}".
		/// </summary>
		private string _AppGuid = System.Guid.NewGuid().ToString();
		/// <summary>
		/// Defaults to HKEY_CURRENT_USER; the per-user extension keys and all lookups and deletes
		/// go here, while the class registration in CreateNewExplorerBar always uses ClassesRoot.
		/// </summary>
		private RegistryKey _baseRegistryKey = Registry.CurrentUser;
		private string _RegistryPath = IEEConstants.Extensions;

		// for extension menu item creation/deletion
		private string _MenuText = "New Menu Item";
		private string _ApplicationPath = @"notepad.exe";
		/// <summary>
		/// Unset enum fields start at their first member, so detail type is executable and menu is
		/// tools.
		/// </summary>
		private IEEenums.DetailType _TypeOfDetail;
		private IEEenums.MenuItem _MenuItem;

		// for toolbar button creation/deletion
		private bool _Visible = true;
		private bool _Vertical = true;
		private string _ButtonText = "New Button";
		private string _Dll = "Shdocvw.dll";
		private string _URL = "http://www.sample-site.example";
		private string _HotIcon = @"icons\icon1.ico";
		private string _Icon = @"icons\icon1.ico";
		private string _BandCLSID;
		private string _ComCLSID;

		private const string ToolbarExtensionForExecutablesCLSID = "{1FBA04EE-3024-11d2-8F1F-0000F87ABD16}"; // exe, script, or com
		private const string ToolbarExtensionForBandsCLSID = "{E0DD6CAB-2D10-11D2-8F1A-0000F87ABD16}"; // explorer bar files

		/// <summary>
		/// Enum cache keys under BaseRegistryKey, deleted by DeleteIECache after an explorer bar is
		/// registered.
		/// </summary>
		private const string ComponentCat1Cache = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Discardable\\PostSetup\\Component Categories\\{00021493-0000-0000-C000-000000000046}\\Enum";
		private const string ComponentCat2Cache = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Discardable\\PostSetup\\Component Categories\\{00021494-0000-0000-C000-000000000046}\\Enum";


		/// <summary>
		/// Stores an unbraced value through the setter; the returned string comes from the getter
		/// and so has braces.
		/// </summary>
		private string CreateNewGuid() 
		{
			AppGuid = System.Guid.NewGuid().ToString().ToUpper();
			return AppGuid;
		}

		#region Menu Item and Button Creation methods

		/// <summary>
		/// Writes Extensions\{new GUID} with the executables CLSID, the menu text and the menu
		/// name, which is "tools" unless MenuItem is help.
		/// </summary>
		public void CreateRegistryEntry_MenuItem()
		{
			CreateNewGuid();

			string ourPath = IEEConstants.Extensions + AppGuid;
			RegistryKey ourKey = BaseRegistryKey.CreateSubKey(ourPath);
			ourKey.SetValue("CLSID", ToolbarExtensionForExecutablesCLSID);
			ourKey.SetValue("MenuText", this.MenuText);

			string menu = "tools";
			if (MenuItem == IEEenums.MenuItem.help)
			{
				menu = "help";
			}
			ourKey.SetValue("MenuCustomize", menu);

			switch (TypeOfDetail)
			{
				case IEEenums.DetailType.executable:
					ourKey.SetValue("Exec", this.ApplicationPath);
					break;
				case IEEenums.DetailType.script:
					ourKey.SetValue("Script", this.ApplicationPath);
					break;
				case IEEenums.DetailType.com:
					ourKey.SetValue("ClsidExtension", this.ComCLSID);
					break;
			}
			ourKey.Close();
		}

		/// <summary>
		/// The CLSID is written after the switch because the explorerbar case swaps it for the band
		/// CLSID and adds BandCLSID.
		/// </summary>
		public void CreateRegistryEntry_Button()
		{
			CreateNewGuid();

			string ourPath = IEEConstants.Extensions + AppGuid;
			RegistryKey ourKey = BaseRegistryKey.CreateSubKey(ourPath);
			string clsid = ToolbarExtensionForExecutablesCLSID;

			// A bool is stored as its string form, "True" or "False".
			ourKey.SetValue("Default Visible", this.Visible);
			ourKey.SetValue("ButtonText", this.ButtonText);
			ourKey.SetValue("HotIcon", this.HotIcon);
			ourKey.SetValue("Icon", this.Icon);

			switch (TypeOfDetail)
			{
				case IEEenums.DetailType.executable:
					ourKey.SetValue("Exec", this.ApplicationPath);
					break;
				case IEEenums.DetailType.script:
					ourKey.SetValue("Script", this.ApplicationPath);
					break;
				case IEEenums.DetailType.com:
					ourKey.SetValue("ClsidExtension", this.ComCLSID);
					break;
				case IEEenums.DetailType.explorerbar:
					clsid = ToolbarExtensionForBandsCLSID;
					ourKey.SetValue("BandCLSID", this.BandCLSID);
					break;
			}

			ourKey.SetValue("CLSID", clsid);
			ourKey.Close();
		}

		#endregion

		#region Explorer Bar detail Creation/Deletion methods

		private const string HorizontalCatId = "{00021494-0000-0000-C000-000000000046}";
		private const string VerticalCatId = "{00021493-0000-0000-C000-000000000046}";

		/// <summary>
		/// Registers CLSID\{new GUID} under ClassesRoot: default value MenuText, a category picked
		/// by Vertical, InProcServer32 holding Dll and an Apartment threading model, and an
		/// Instance with an InitPropertyBag holding URL.
		/// </summary>
		public void CreateNewExplorerBar()
		{
			//Creates keys:  New Guid, CLSID, Implemented Categories, InProcServer32, Instance, InitPropertyBag, Instance, and ThreadingModel
			CreateNewGuid();
	
			RegistryKey ourKey;
			string ourPath = IEEConstants.ExplorerBarPath + AppGuid;

			// Create new guid
			ourKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(ourPath);
			ourKey.SetValue("", this.MenuText);

			// Create Implemented Categories
			string cat = ourPath + @"\Implemented Categories\";
			// The two category GUIDs are the same ones whose Enum caches DeleteIECache removes.
			if (Vertical)
			{
				cat += VerticalCatId;
			}
			else
			{
				cat += HorizontalCatId;
			}
			ourKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(cat);

			// Create InProcServer32
			string InPath = ourPath + @"\InProcServer32";
			ourKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(InPath);
			// open InProcServer32 subkey and assign default value
			ourKey.OpenSubKey(InPath);
			ourKey.SetValue("", this.Dll);
			ourKey.SetValue("ThreadingModel", "Apartment");

			// Create Instance
			string InstPath = ourPath + @"\Instance";
			ourKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(InstPath);
			// open Instance subkey and assign default value
			ourKey.OpenSubKey(InstPath);
			ourKey.SetValue("CLSID", "{4D5C8C2A-D075-11d0-B416-00C04FB90376}");

			// Create InitPropertyBag
			string IPPath = InstPath + @"\InitPropertyBag";
			ourKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(IPPath);
			// open InitPropertyBag subkey and assign default value
			ourKey.OpenSubKey(IPPath);
			ourKey.SetValue("URL", this.URL);

			// Delete IE Catagory cache so the explorer bar will show up by default
			DeleteIECache();

			// An empty key under Explorer Bars is created under BaseRegistryKey, not ClassesRoot.
			ourPath = IEEConstants.ExplorerBars + AppGuid;
			ourKey = BaseRegistryKey.CreateSubKey(ourPath);
			// Lets a following CreateRegistryEntry_Button with TypeOfDetail explorerbar write this
			// bar's GUID as its BandCLSID.
			BandCLSID = AppGuid;
		}

		#endregion

		/// <summary>
		/// Appends key to RegistryPath with no separator; the default path ends in a backslash, so
		/// pass a bare name such as "{GUID}". A missing key is skipped, not reported.
		/// </summary>
		public void DeleteKey(string key)
		{
			string ourPath = RegistryPath + key;
			RegistryKey ourReg = BaseRegistryKey;
			RegistryKey ourKey = ourReg.OpenSubKey(ourPath);

			if (ourKey != null)
				ourReg.DeleteSubKeyTree(ourPath);
		}

		/// <summary>
		/// Removes each of the two cache subtrees under BaseRegistryKey only if it exists.
		/// </summary>
		public void DeleteIECache()
		{
			// hack to clear IE Catagories cache...
			// see article http://support.microsoft.com/default.aspx?scid=kb;en-us;Q257384

			// RegistryPath points at each cache key in turn and is put back at the end.
			string path = RegistryPath;
			RegistryPath = ComponentCat1Cache;

			RegistryKey ourReg = BaseRegistryKey;
			RegistryKey ourKey = ourReg.OpenSubKey(RegistryPath);

			if (ourKey != null)
				ourReg.DeleteSubKeyTree(RegistryPath);

			RegistryPath = ComponentCat2Cache;

			ourKey = ourReg.OpenSubKey(RegistryPath);

			if (ourKey != null)
				ourReg.DeleteSubKeyTree(RegistryPath);

			RegistryPath = path;
		}

		#region Get/Delete Extension Detail methods

		/// <summary>
		/// Lists the subkey names under RegistryPath, such as the GUID names of installed
		/// extensions; any failure, including a missing key, gives null.
		/// </summary>
		public string[] SubKeyNames()
		{
			try
			{
				RegistryKey key = this.BaseRegistryKey;
				key = key.OpenSubKey(this.RegistryPath);
				return key.GetSubKeyNames();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Unlike the other overload this returns value names, of RegistryPath plus a backslash
		/// plus key; any failure gives null.
		/// </summary>
		public string[] SubKeyNames(string key)
		{
			try
			{
				RegistryKey reg =this.BaseRegistryKey;
				key = RegistryPath + "\\" + key;
				RegistryKey sub = reg.OpenSubKey(key);
				return sub.GetValueNames();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Returns "" when the key is missing, and also when the value is absent, because ToString
		/// on the null result throws and the catch returns "".
		/// </summary>
		public string GetValue(string ValueName, string key)
		{
			try
			{
				RegistryKey reg =this.BaseRegistryKey;
				key = RegistryPath + "\\" + key;
				RegistryKey sub = reg.OpenSubKey(key);
				if(sub != null)
				{
					return sub.GetValue(ValueName).ToString();
				}
				else
				{
					return "";
				}
			}
			catch
			{
				return "";
			}
		}

		#endregion

		#region Properties
		/// <summary>
		/// The setter stores the value as given; CreateNewGuid passes an unbraced GUID string.
		/// </summary>
		public string AppGuid
		{
			get
			{
				return "{" + _AppGuid.ToUpper() + "}" ;
			}
			set
			{
				_AppGuid = value;
			}
		}
		
		public Microsoft.Win32.RegistryKey BaseRegistryKey
		{
			get
			{
				return _baseRegistryKey;
			}
			set
			{
				_baseRegistryKey = value;
			}
		}

		/// <summary>
		/// Base for DeleteKey, SubKeyNames and GetValue; DeleteIECache changes it for a while and
		/// then puts it back.
		/// </summary>
		public string RegistryPath
		{
			get
			{
				return _RegistryPath;
			}
			set
			{
				_RegistryPath = value;
			}
		}

		public string MenuText
		{
			get
			{
				return _MenuText;
			}
			set
			{
				_MenuText = value;
			}
		}

		public string ApplicationPath
		{
			get
			{
				return _ApplicationPath;
			}
			set
			{
				_ApplicationPath = value;
			}
		}

		public IEEenums.DetailType TypeOfDetail
		{
			get
			{
				return _TypeOfDetail;
			}
			set
			{
				_TypeOfDetail = value;
			}
		}

		public IEEenums.MenuItem MenuItem
		{
			get
			{
				return _MenuItem;
			}
			set
			{
				_MenuItem = value;
			}
		}

		public bool Visible
		{
			get
			{
				return _Visible;
			}
			set
			{
				_Visible = value;
			}
		}

		public bool Vertical
		{
			get
			{
				return _Vertical;
			}
			set
			{
				_Vertical = value;
			}
		}

		public string ButtonText
		{
			get
			{
				return _ButtonText;
			}
			set
			{
				_ButtonText = value;
			}
		}

		public string Dll
		{
			get
			{
				return _Dll;
			}
			set
			{
				_Dll = value;
			}
		}

		public string URL
		{
			get
			{
				return _URL;
			}
			set
			{
				_URL = value;
			}
		}

		public string HotIcon
		{
			get
			{
				return _HotIcon;
			}
			set
			{
				_HotIcon = value;
			}
		}

		public string Icon
		{
			get
			{
				return _Icon;
			}
			set
			{
				_Icon = value;
			}
		}

		/// <summary>
		/// Filled by CreateNewExplorerBar and written as BandCLSID by button creation.
		/// </summary>
		public string BandCLSID
		{
			get
			{
				return _BandCLSID;
			}
			set
			{
				_BandCLSID = value;
			}
		}

		/// <summary>
		/// Written as ClsidExtension when TypeOfDetail is com.
		/// </summary>
		public string ComCLSID
		{
			get 
			{ 
				return _ComCLSID;
			}
			set 
			{
				_ComCLSID = value;
			}
		}

		#endregion
	}
}
