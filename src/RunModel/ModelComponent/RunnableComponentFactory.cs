/*
 * Builds components from JSON and hands each one the shared services. When the Component field
 * names TourModeChoiceLogit, the JSON is deserialized a second time as that subclass, so the
 * object returned can compute a logsum.
 */
using System.IO;
using Data;
using ModelEngine;
using ModelFramework;
using Utils;

namespace ModelComponent
{
    public class RunnableComponentFactory : IRunnableComponentFactory
    {
        private DBMapper dbMapper;
        private JsonSerializer jsonSerializer;
        private MonteCarlo monteCarlo;
        private Utils.Utils utils;
        private PythonManager pythonManager;

        public RunnableComponentFactory(DBMapper dbMapper, JsonSerializer jsonSerializer, MonteCarlo monteCarlo, Utils.Utils utils, PythonManager pythonManager)
        {
            this.dbMapper = dbMapper;
            this.jsonSerializer = jsonSerializer;
            this.monteCarlo = monteCarlo;
            this.utils = utils;
            this.pythonManager = pythonManager;
        }

        public IRunnableComponent CreateRunnableComponent(string jsonFile, string scriptDirectory)
        {
            string json = File.ReadAllText(jsonFile);
            RunnableComponent component = jsonSerializer.Deserialize<RunnableComponent>(json);
            // The first pass only serves to read the Component field, since the subclass has to be
            // created directly from the JSON.
            if (component.Component == "TourModeChoiceLogit")
            {
                component = jsonSerializer.Deserialize<TourModeChoiceLogit>(json);
            }
            // Both kinds of component receive the services here; Run fails without them.
            component.Use(dbMapper, monteCarlo, utils, pythonManager, scriptDirectory);
            return component;
        }
    }
}
