namespace NEWRTL
{
    /// <summary>
    /// INIPath is a mutable static so tests can point it at a temporary file.
    /// </summary>
    internal class Constants
    {
        // The launcher's settings file, in its working directory.
        public static string INIPath = "reTHAWed.ini";
    }
}
