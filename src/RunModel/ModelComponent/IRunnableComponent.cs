/*
 * Contract for a model component that does all its work in one Run call.
 */
namespace ModelComponent
{
    public interface IRunnableComponent
    {
        void Run();
    }
}
