/*
 * Declares the presenter's handlers for OK, the button clicks and field changes. Change handlers
 * take MpDgData by ref, so an implementation can write updated values back into the caller's copy.
 */
namespace CyreDex
{
    public interface MpDgPresenter
    {
        int OnOk();
        void OnClickPlEdit();
        void OnClickClamping();
        void OnChangeHorClear(ref MpDgData d);
        void OnChangeVerClear(ref MpDgData d);
        void OnChangeEjDist(ref MpDgData d);
        void OnLayoutChange(ref MpDgData d);
        string CalcEvaluate(string strIn);

        void OnPlateTableChange(int rowIndex, int colIndex, ref MpDgData d);
    }
}
