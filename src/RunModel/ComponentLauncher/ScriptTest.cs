/*
 * Turns a Python configuration script into a model component or a raw dictionary. It first
 * converts the script to a JSON file beside it, then feeds that file to a component factory or a
 * JSON deserializer. The constructor wires the factory with a data mapper, the shared serializer,
 * a time-seeded Monte Carlo generator, utilities and a Python manager. Scripts are looked up under
 * ../script relative to the current working directory.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using ModelComponent;
using Data;
using ModelFramework;
using Utils;
using ModelEngine;


namespace ComponentLauncher
{
    /// <summary>
    /// careful - this may not work anymore until the test properties have been set up to be what they need to be
    /// </summary>
    public class ScriptTest
    {
        /// <summary>
        /// Built once per instance in the constructor and used by every GenerateFromScript call.
        /// </summary>
        protected IRunnableComponentFactory factory;
        protected JsonSerializer jsonSerializer;
        protected string relativePathToComponents = Path.Combine("..", "script");
        protected string relativePathToData = Path.Combine("..", "data");

        public ScriptTest()
        {
            jsonSerializer = new JsonSerializer();
            // The random generator seed is the low 32 bits of the current tick count cast to int,
            // so draws differ from launch to launch and the seed can be negative.
            factory = new RunnableComponentFactory(new DBMapper(), 
                jsonSerializer,
                new MonteCarlo(new MonteCarloRandomGenerator((int)(DateTime.Now.Ticks & 0xffffffff))),
                new Utils.Utils(),
                new PythonManager(null, null)
                );
        }

        /// <summary>
        /// Follows the same build, run and report sequence as the launcher's RunComponentForScript,
        /// for use by derived classes.
        /// </summary>
        protected IRunnableComponent TestWithGivenScript(string scriptFile)
        {
            IRunnableComponent component = GenerateFromScript(scriptFile);
            DateTime now = DateTime.Now;
            Console.WriteLine("Running model component {0} @ {1}", component.GetType(), now);
            component.Run();
            DateTime end = DateTime.Now;
            Console.WriteLine("After Running model component {0} @ {1} = {2} elapsed time.", component.GetType(), end, end - now);
            return component;
        }
        protected IRunnableComponent GenerateFromScript(string scriptFile)
        {
            // For "TripModeChoice.py", the expected output is TripModeChoice.json in the same
            // ../script folder, resolved to a full path.
            string jsonFile = Path.GetFileNameWithoutExtension(scriptFile) + ".json";

            string pythonScriptFullFile = Path.Combine(Path.GetFullPath(relativePathToComponents), scriptFile);
            string jsonFullFile = Path.Combine(Path.GetFullPath(relativePathToComponents), jsonFile);

            // Removing any earlier JSON first means the existence check below passes only if this
            // conversion wrote the file. A file left over from an earlier run cannot mask a failed
            // parse.
            File.Delete(jsonFullFile);
            ModelEngineMain.CreateJsonFileFromConfiguration(pythonScriptFullFile, Path.GetDirectoryName(pythonScriptFullFile));

            if (!File.Exists(jsonFullFile))
            {
                throw new Exception(String.Format("Error parsing scriptFile {0}", scriptFile));
            }
            Console.WriteLine("Creating model component from {0}", jsonFullFile);
            // The script's folder is also passed to the factory alongside the JSON file.
            IRunnableComponent component = factory.CreateRunnableComponent(jsonFullFile, Path.GetDirectoryName(pythonScriptFullFile));
            return component;
        }

        /// <summary>
        /// Runs the same conversion as GenerateFromScript but returns the JSON content as a
        /// dictionary instead of building a component.
        /// </summary>
        protected Dictionary<object, object> GenerateDictionaryFromScript(string scriptFile)
        {
            string jsonFile = Path.GetFileNameWithoutExtension(scriptFile) + ".json";

            string pythonScriptFullFile = Path.Combine(Path.GetFullPath(relativePathToComponents), scriptFile);
            string jsonFullFile = Path.Combine(Path.GetFullPath(relativePathToComponents), jsonFile);

            File.Delete(jsonFullFile);
            ModelEngineMain.CreateJsonFileFromConfiguration(pythonScriptFullFile, Path.GetDirectoryName(pythonScriptFullFile));

            if (!File.Exists(jsonFullFile))
            {
                throw new Exception(String.Format("Error parsing scriptFile {0}", scriptFile));
            }
            string json = File.ReadAllText(jsonFullFile);
            return jsonSerializer.Deserialize<Dictionary<object, object>>(json);
        }
    }
}
