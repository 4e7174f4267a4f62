/*
 * Reads one value from a key under HKEY_LOCAL_MACHINE, choosing it by its position in the key's
 * list of value names and casting it to string.
 */
using System;
using Microsoft.Win32 ;

namespace NETUtil
{
	public static class AccessRegister
	{
        public static string  FindRegisterValue(string path, int element)
        {
            using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(path))
            {
                String[] names = subKey.GetValueNames();
                return (String)subKey.GetValue(names[element]);
            }
        }
	}
}
