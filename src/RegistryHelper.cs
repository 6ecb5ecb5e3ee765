/*
 * Reads and writes string values in the registry, all under HKEY_LOCAL_MACHINE except one reader
 * that uses HKEY_CURRENT_USER. The writers and the HKEY_CURRENT_USER reader open their key for
 * writing, so those calls need write access to the key; the HKEY_LOCAL_MACHINE readers open it
 * read-only. Each method turns any exception into a false result
 * after printing it to the console. Writers create a missing subkey, while readers report false
 * instead.
 */
using Microsoft.Win32;
using System;


internal sealed class RegistryHelper {
	
	public RegistryHelper() {
	}
	
	/// <summary>
	/// Uses keyPath both as the subkey path and as the value name, so data is stored under a
	/// value named after the key's own path.
	/// </summary>
	public bool WriteLocalMachineKey(string keyPath, string data) {
		bool flag = false;
		try {
			RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath, true);
			if (registryKey == null) {
				registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyPath);
				registryKey.SetValue(keyPath, data);
				flag = true;
			} else {
				registryKey.SetValue(keyPath, data);
				flag = true;
			}
			registryKey.Close();
		} catch (Exception exception) {
			flag = false;
			Console.WriteLine(exception.ToString());
		}
		
		return flag;
	}
	
	public bool WriteLocalMachineValue(string keyPath, string valueName, string data) {
		bool flag;
		try {
			RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath, true);
			if (registryKey == null) {
				registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyPath);
				registryKey.SetValue(valueName, data);
				flag = true;
			} else {
				registryKey.SetValue(valueName, data);
				flag = true;
			}
			registryKey.Close();
		} catch (Exception exception) {
			flag = false;
			Console.WriteLine(exception.ToString());
		}
		
		return flag;
	}
	
	public bool ReadLocalMachineValue(string keyPath, string valueName, ref string data) {
		bool flag;
		RegistryKey registryKey = null;
		try {
			registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath);
			if (registryKey == null) {
				flag = false;
			} else {
				// A missing value name makes GetValue return null, and the ToString call then
				// throws, which lands in the catch and returns false; the key is closed finally.
				object value = registryKey.GetValue(valueName);
				data = value.ToString();
				flag = true;
			}
			registryKey.Close();
		} catch (Exception exception) {
			flag = false;
			Console.WriteLine(exception.ToString());
		} finally {
			if (registryKey != null) {
				registryKey.Close();
			}
		}
		
		return flag;
	}
	
	public bool ReadCurrentUserValue(string keyPath, ref string data) {
		bool flag;
		try {
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath, true);
			if (registryKey == null) {
				flag = false;
			} else {
				// The cast throws for non-string data such as a DWORD, which leaves data unchanged
				// and returns false; a missing value gives null and true.
				data = (string)registryKey.GetValue(keyPath);
				flag = true;
			}
			registryKey.Close();
		} catch (Exception exception) {
			flag = false;
			Console.WriteLine(exception.ToString());
		}
		
		return flag;
	}
	
	public bool ReadLocalMachineEntry(string keyPath, ref string data) {
		bool flag;
		try {
			RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath);
			if (registryKey == null) {
				flag = false;
			} else {
				data = (string)registryKey.GetValue(keyPath);
				flag = true;
			}
			registryKey.Close();
		} catch (Exception exception) {
			flag = false;
			Console.WriteLine(exception.ToString());
		}
		
		return flag;
	}
}
