/*
 * Hosts IronPython for running scripts and evaluating expressions. RunScript executes a file in a
 * fresh scope and returns its top-level names, dropping those that start with an underscore.
 * Evaluate copies a row's values into one long-lived scope and then evaluates the expression
 * there.
 */
using System.Collections.Generic;
using System.Linq;
using IronPython.Hosting;
using Microsoft.Scripting.Hosting;

namespace ModelEngine
{
    public class PythonManager
    {
        private ScriptEngine engine;
        private ScriptScope scope;

        public PythonManager(ScriptEngine engine, ScriptScope scope)
        {
            this.engine = engine ?? Python.CreateEngine();
            // This one scope is reused by every Evaluate call, so a variable stays set until a
            // later row overwrites it.
            this.scope = scope ?? this.engine.CreateScope();
        }

        public Dictionary<string, object> RunScript(string scriptFile)
        {
            ScriptScope scriptScope = engine.ExecuteFile(scriptFile);
            return scriptScope.GetItems().Where(item => !item.Key.StartsWith("_")).ToDictionary(item => item.Key, item => (object)item.Value);
        }

        public object Evaluate(string expression, IDictionary<string, object> row)
        {
            foreach (var column in row)
            {
                scope.SetVariable(column.Key, column.Value);
            }
            return engine.Execute(expression, scope);
        }
    }
}
