/*
 * Builds a component from a JSON configuration file plus the directory its table paths resolve
 * against.
 */
namespace ModelComponent
{
    public interface IRunnableComponentFactory
    {
        IRunnableComponent CreateRunnableComponent(string jsonFile, string scriptDirectory);
    }
}
