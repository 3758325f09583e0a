/*
 * Contract for a report presenter: row changes, backup, 3D/2D toggles, a recheck that returns new
 * rows, and close.
 */
namespace CyreDex
{
    public interface InterfReportPresenterBase
    {
        void OnRowChanged(int newRow);

        void OnBackup();

        void On3dRadio();

        void On2dRadio();

        InterfReportRow[] OnRecheck();

        void OnClose();
    }
}
