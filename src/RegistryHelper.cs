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
	/// Uses s1 both as the subkey path and as the value name, so the data in s2 is stored under a
	/// value named after the key's own path.
	/// </summary>
	public bool WriteLocalMachineKey(string s1, string s2) {
		bool flag = false;
		try {
			RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(s1, true);
			if (registryKey == null) {
				registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(s1);
				registryKey.SetValue(s1, s2);
				flag = true;
			} else {
				registryKey.SetValue(s1, s2);
				flag = true;
			}
			registryKey.Close();
		} catch (Exception exception) {
			flag = false;
			Console.WriteLine(exception.ToString());
		}
		
		return flag;
	}
	
	public bool WriteLocalMachineValue(string s1, string s2, string s3) {
		bool flag;
		try {
			RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(s1, true);
			if (registryKey == null) {
				registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(s1);
				registryKey.SetValue(s2, s3);
				flag = true;
			} else {
				registryKey.SetValue(s2, s3);
				flag = true;
			}
			registryKey.Close();
		} catch (Exception exception) {
			flag = false;
			Console.WriteLine(exception.ToString());
		}
		
		return flag;
	}
	
	public bool ReadLocalMachineValue(string s1, string s2, ref string s3) {
		bool flag;
		RegistryKey registryKey = null;
		try {
			registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(s1);
			if (registryKey == null) {
				flag = false;
			} else {
				// A missing value name makes GetValue return null, and the ToString call then
				// throws, which lands in the catch and returns false; the key is closed finally.
				object value = registryKey.GetValue(s2);
				s3 = value.ToString();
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
	
	public bool ReadCurrentUserValue(string s1, ref string s2) {
		bool flag;
		try {
			RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(s1, true);
			if (registryKey == null) {
				flag = false;
			} else {
				// The cast throws for non-string data such as a DWORD, which leaves s2 unchanged
				// and returns false; a missing value gives null and true.
				s2 = (string)registryKey.GetValue(s1);
				flag = true;
			}
			registryKey.Close();
		} catch (Exception exception) {
			flag = false;
			Console.WriteLine(exception.ToString());
		}
		
		return flag;
	}
	
	public bool ReadLocalMachineEntry(string s1, ref string s2) {
		bool flag;
		try {
			RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(s1);
			if (registryKey == null) {
				flag = false;
			} else {
				s2 = (string)registryKey.GetValue(s1);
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
