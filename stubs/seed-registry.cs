// Stand-in step for the Windows and IE registry keys the browser reads, which Mono's registry
// lacks: the http open command (another browser's), IE's start page (a page on this machine)
// and the Favorites folder (a folder on this machine). A value already there is never
// overwritten, so what the program itself wrote stays.
// usage: mono seed-registry.exe HOME_PAGE_URL FAVORITES_FOLDER
using System.IO;
using Microsoft.Win32;

class SeedRegistry
{
    static void Seed(RegistryKey root, string key, string name, string value)
    {
        using (RegistryKey k = root.CreateSubKey(key))
        {
            if (k.GetValue(name) == null)
                k.SetValue(name, value);
        }
    }

    static void Main(string[] args)
    {
        Directory.CreateDirectory(args[1]);
        Seed(Registry.ClassesRoot, @"http\shell\open\command", "", "\"/usr/bin/x-www-browser\" \"%1\"");
        Seed(Registry.LocalMachine, @"SOFTWARE\Microsoft\Internet Explorer\Main", "Default_Page_URL", args[0]);
        Seed(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Favorites", args[1]);
    }
}
