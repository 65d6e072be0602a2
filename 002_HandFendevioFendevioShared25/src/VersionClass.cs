/*
 * Returns the version number of the assembly holding this code as text, or an empty string when
 * reading it throws.
 */
using System;
using System.Reflection;


namespace Hand.Fendevio.FendevioShared25
{
    public class VersionClass
    {
        public static string GetVersion()
        {
            try
            {
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Version ver = myAssembly.GetName().Version;
                return ver.ToString(); ;
            }
            catch (Exception e)
            {

            }
            return "";
        }
    }
}
