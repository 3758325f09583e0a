/*
 * Contract for a presenter that edits field rows and confirms them.
 */
namespace CyreDex
{
    public interface BomConfigPresenterBase
    {
        FieldRow[] GetRows();

        string[] GetFieldTypes();

        string[] GetJustifyTypes();

        bool OnOk(FieldRow[] rows);
    }
}
