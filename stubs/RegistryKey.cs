// Stand-in for the framework's RegistryKey, compiled into ReadRegData alone: Mono's registry has
// no OpenRemoteBaseKey, so this class takes its place and hands on to Mono's own registry for the
// current user (Registry.CurrentUser), which does the real work.
namespace Microsoft.Win32
{
    public class RegistryKey
    {
        private readonly string path;

        private RegistryKey(string path)
        {
            this.path = path;
        }

        // An empty machine name is the local machine; its current user's hive is the one served.
        public static RegistryKey OpenRemoteBaseKey(RegistryHive hKey, string machineName)
        {
            return new RegistryKey("");
        }

        public RegistryKey OpenSubKey(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(path + name))
            {
                return key == null ? null : new RegistryKey(path + name + "\\");
            }
        }

        public string[] GetValueNames()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(path))
            {
                return key.GetValueNames();
            }
        }

        public object GetValue(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(path))
            {
                return key.GetValue(name);
            }
        }
    }
}
