/*
 * Declares one method whose ref parameter lets implementations modify the caller's ComParams.
 */
namespace CyreDex
{
    public interface Testif
    {
        void DoSomething(ref ComParams com);
    }
}
