/*
 * Runs a Python configuration script and writes its top-level names as indented JSON to
 * outputDirectory, in a file named after the script. Any error is printed rather than thrown.
 */
using System;
using System.IO;
using Utils;

namespace ModelEngine
{
    public static class ModelEngineMain
    {
        /// <summary>
        /// Passing nulls makes PythonManager create its own engine and scope.
        /// </summary>
        private static PythonManager pythonManager = new PythonManager(null, null);

        public static void CreateJsonFileFromConfiguration(string pythonScriptFile, string outputDirectory)
        {
            try
            {
                string json = new JsonSerializer().Serialize(pythonManager.RunScript(pythonScriptFile));
                File.WriteAllText(Path.Combine(outputDirectory, Path.GetFileNameWithoutExtension(pythonScriptFile) + ".json"), json);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error in {0}: {1}", pythonScriptFile, e.Message);
            }
        }
    }
}
