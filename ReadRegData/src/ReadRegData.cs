/*
 * Prints every value name and its data under one subkey of the current user's registry hive.
 */
using System;
using Microsoft.Win32;
public class ReadRegData
{
    public static int Main( string[] args )
    {
        RegistryKey RK = RegistryKey.OpenRemoteBaseKey(RegistryHive.CurrentUser, "");
        string subKey = "Software\\公司名\\软件名";

        RegistryKey RKSub = RK.OpenSubKey(subKey);
        // OpenSubKey returns null when the subkey does not exist, so the program exits with code 1
        // here.
        if( RKSub == null )
            return 1;
        string[] names = RKSub.GetValueNames();

        foreach( string name in names )
        {
            string val = (string)RKSub.GetValue(name);
            Console.WriteLine(name + " = " + val);
		}

        return 0;
    }
}
