/*
 * Contract for a check presenter whose save, open and check handlers take the parameters and rows
 * by ref, so they can replace them.
 */
namespace CyreDex
{
    public interface InterfCheckPresenterInterface
    {
        void OnClickSave(ref ComParams com,  ref CheckSpec[] rows);

        void OnClickSaveAs(ref ComParams com, ref CheckSpec[] rows);

        void OnClickOpen(ref ComParams com, ref CheckSpec[] rows);

        bool OnCheck(ref ComParams com, ref CheckSpec[] rows);

        void OnClose();
    }
}
