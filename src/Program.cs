using System;
using System.IO;

namespace dateiname
{
    /// <summary>
    /// Prints one line with no trailing newline, so a build script can capture it as a release
    /// name.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Only the first argument is read; any others are ignored.
        /// </summary>
        static void Main(string[] args)
        {
            string toOutput = "";
            // first it checks user arguments
            switch (args.Length > 0 ? args[0].ToLower() : "")
            {
                case "g":
                    toOutput = "GodMode9-v";
                    break;
                // Only "s" selects the safe-edition prefix; "g", no argument or any other value
                // falls back to the full-edition prefix.
                case "s":
                    toOutput = "SafeMode9-v";
                    break;
                default:
                    toOutput = "GodMode9-v";
                    break;
            }

            // get current working directory
                // Trim to remove "\"
            string cwd = Path.GetFullPath(Directory.GetCurrentDirectory()).TrimEnd(Path.DirectorySeparatorChar);
                // Get directory name from path
            string cwdLastDir = Path.GetFileName(cwd);

            // append the last dir name
            toOutput = toOutput + cwdLastDir;

            // append a - and the current date and time
            toOutput = toOutput + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");

            // write text to the console
            Console.Write(toOutput);
        }
    }
}
