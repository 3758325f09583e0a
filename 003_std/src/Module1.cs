/*
 * Static helpers behind several MFC configuration dialogs, plus some COM, variant and vector
 * utilities. The dialog helpers work on raw dialog memory at fixed byte offsets. Exchange methods
 * bind a control and radio, check or numeric fields to offsets. Bitmap methods delete the bitmap
 * object embedded in the dialog, load a bitmap resource into it, and send its handle to a window
 * handle that in most dialogs sits 32 bytes past the bound control. Unit toggles flip the
 * process-wide flag behind get_show_metric and set_show_metric, and the vector helpers treat a
 * container as begin, end and storage-end words at offsets 12, 16 and 20.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {

        /// <summary>
        /// Turns an HRESULT into an MFC exception. One specific code becomes a memory exception;
        /// every other value, whatever it is, goes to AfxThrowOleException carrying hr.
        /// </summary>
        internal static void ThrowIfFailed(int hr)     {
if (hr == -2147024882)
{
  AfxThrowMemoryException();
}

AfxThrowOleException(hr);
        }

        internal static unsafe void RegisterExitHandler() 
{
  // OnProcessExit is cast through an intermediate function-pointer type so that _atexit_m accepts
  // it as a parameterless callback.
  _atexit_m((delegate*<void>) (delegate*<void*, int>) &OnProcessExit);
}

/// <summary>
/// Returns -1 as soon as either reader reports -1, so a failed first read skips the second read and
/// all later setup. Both readers get the same path. Returns 0 only after vendor preferences and the
/// warning level are set.
/// </summary>
internal static unsafe int config_init(char* cfgpath)
{
  if (xmd_read_config(cfgpath) == -1)
    return -1;
  if (wl_read_config(cfgpath) == -1)
    return -1;
  vendor_preference_init(cfg_vendors());
  // The warning level is truncated to a char before it is passed on.
  error_set_warnlevel((char) GetWarningLevel());
  return 0;
}

/// <summary>
/// Only passes the dialog, viewed as a CDialog, to UpdateDialogData.
/// </summary>
internal static unsafe void DestroyBomDialog(bom_options* dialog)
{
  UpdateDialogData((CDialog*) dialog);
}

/// <summary>
/// The dialog argument is not read; every Bom dialog gets the same map.
/// </summary>
internal static unsafe AFX_MSGMAP* GetBomMessageMap(bom_options* dialog)
{
  return BomThisMessageMap();
}

/// <summary>
/// Returns the constant 1 whatever the two calls do.
/// </summary>
internal static unsafe int InitBomDialog(bom_options* dialog)
{
  GetDialogResult((CDialog*) dialog);
  LoadBomOptions(dialog);
  return 1;
}

internal static unsafe int LoadBitmapResource(CBitmap* bitmap, uint nIDResource)
{
  // Only the low 16 bits of the ID are used, so 0x10158 and 0x0158 load the same resource.
  ushort resourceId = (ushort) nIDResource;
  // The resource handle is looked up for resource type 2, and the loaded bitmap is handed to
  // SelectGdiObject on the caller's bitmap object, whose result is returned.
  return SelectGdiObject((

 CGdiObject*) bitmap, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) resourceId, (void*) 2), resourceId));
}

internal static unsafe void ExchangeEjectionBushingData(cfgEjectionBushing* dialog, CDataExchange* pDX)
 {
    // The control bound at offset 116 is the one whose window handle the bitmap methods later read
    // at 116 + 32 = 148.
    DDX_Control(pDX, 1384, (CWnd*)((nint) dialog + 116));
  // The radio result at offset 200 is what RefreshBushingBitmap reads to pick a picture.
  DDX_Radio(pDX, 1308, (int*) ((nint) dialog + 200));
}

internal static unsafe AFX_MSGMAP* GetEjectionBushingMessageMap(cfgEjectionBushing* dialog)  {
  return EjectionBushingThisMessageMap();
}

/// <summary>
/// The old bitmap at offset 204 is released before resource 344 is loaded into the same object, so
/// the dialog holds one bitmap at a time.
/// </summary>
internal static unsafe void SetBushingBitmapSmall(cfgEjectionBushing* dialog)  {
  cfgEjectionBushing* confPlate = (cfgEjectionBushing*) ((nint) dialog + 204);
  DeleteGdiObject((CGdiObject*) confPlate);
  SelectGdiObject((CGdiObject*) confPlate, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 344, (void*) 2), (ushort) 344));
  void* handle;
  CBitmap* bitmap = (CBitmap*) confPlate;
  if (bitmap == null)
    handle = (void*) 0;
  else
    handle = (void*) *(int*) ((nint) bitmap + 4);
  // Message 370 goes to the window handle at offset 148, carrying the new bitmap handle in the
  // last argument.
  SendMessageW((void*)*(int*)((nint) dialog + 148), 370, 0, handle);
}

/// <summary>
/// Same steps as SetBushingBitmapSmall, but with resource 345.
/// </summary>
internal static unsafe void SetBushingBitmapLarge(cfgEjectionBushing* dialog)  {
  cfgEjectionBushing* confPlate = (cfgEjectionBushing*) ((nint) dialog + 204);
  DeleteGdiObject((CGdiObject*) confPlate);
  SelectGdiObject((CGdiObject*) confPlate, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 345, (void*) 2), (ushort) 345));
  void* handle;
  CBitmap* bitmap = (CBitmap*) confPlate;
  if (bitmap == null)
    handle = (void*) 0;
  else
    handle = (void*) *(int*) ((nint) bitmap + 4);
  SendMessageW((void*)*(int*)((nint) dialog + 148), 370, 0, handle);
}

internal static unsafe void RefreshBushingBitmap(cfgEjectionBushing* dialog)  {
  // Called with 1 before the radio word at offset 200 is read.
  GetWindowItemInt((CWnd*) dialog, 1);
  cfgEjectionBushing* bitmapObject = (cfgEjectionBushing*) ((nint) dialog + 204);
  DeleteGdiObject((CGdiObject*) bitmapObject);
  // A radio value of 0 selects resource 344 and any other value 345, the same two pictures
  // SetBushingBitmapSmall and SetBushingBitmapLarge show.
  if (*(int*)((nint) dialog + 200) == 0)
    SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 344, (void*) 2), (ushort) 344));
  else
    SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 345, (void*) 2), (ushort) 345));
  void* handle;
  CBitmap* bitmap = (CBitmap*) bitmapObject;
  if (bitmap == null)
    handle = (void*) 0;
  else
    handle = (void*) *(int*) ((nint) bitmap + 4);
  SendMessageW((void*)*(int*)((nint) dialog + 148), 370, 0, handle);
}

internal static unsafe void ExchangeEjectionPinData(cfgEjectionPin* dialog, CDataExchange* pDX)
 {
    // The bound control at 116 matches the handle at 148 used by SetPinBitmap.
    DDX_Control(pDX, 1410, (CWnd*)((nint) dialog + 116));

  DDX_Radio(pDX, 1292, (int*) ((nint) dialog + 200));
}

internal static unsafe AFX_MSGMAP* GetEjectionPinMessageMap(cfgEjectionPin* dialog)  {
  return EjectionPinThisMessageMap();
}

/// <summary>
/// upright true loads resource 353, false loads 342; the rest matches the bushing bitmap sequence
/// on offsets 204 and 148.
/// </summary>
internal static unsafe void SetPinBitmap(cfgEjectionPin* dialog, [MarshalAs(UnmanagedType.U1)] bool upright)  {
  cfgEjectionPin* bitmapObject = (cfgEjectionPin*) ((nint) dialog + 204);
  DeleteGdiObject((CGdiObject*) bitmapObject);
  if (upright)
    SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 353, (void*) 2), (ushort) 353));
  else
    SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 342, (void*) 2), (ushort) 342));
  void* handle;
  CBitmap* bitmap = (CBitmap*) bitmapObject;
  if (bitmap == null)
    handle = (void*) 0;
  else
    handle = (void*) *(int*) ((nint) bitmap + 4);
  SendMessageW((void*)*(int*)((nint) dialog + 148), 370, 0, handle);
}

internal static unsafe void SetPinBitmapDown(cfgEjectionPin* dialog) 
{
  SetPinBitmap(dialog, false);
}

internal static unsafe void SetPinBitmapUp(cfgEjectionPin* dialog) 
{
  SetPinBitmap(dialog, true);
}

/// <summary>
/// Unlike the other dialogs, the radio is at 284 and a check box at 304, with the bitmap object
/// kept at 288 between them.
/// </summary>
internal static unsafe void ExchangeLeaderpinData(cfgLeaderpin* dialog, CDataExchange* pDX)
 {
      DDX_Control(pDX, 1384, (CWnd*)((nint) dialog + 116));
   DDX_Radio(pDX, 1288, (int*)((nint) dialog + 284));
    DDX_Check(pDX, 1312, (int*)((nint) dialog + 304));
}

internal static unsafe AFX_MSGMAP* GetLeaderpinMessageMap(cfgLeaderpin* dialog) 
{
  return LeaderpinThisMessageMap();
}

internal static unsafe void SelectLeaderpinStyle0(cfgLeaderpin* dialog) 
{
  SetLeaderpinStyle(dialog, 0);
}

internal static unsafe void SelectLeaderpinStyle2(cfgLeaderpin* dialog) 
{
  SetLeaderpinStyle(dialog, 2);
}

internal static unsafe void SelectLeaderpinStyle1(cfgLeaderpin* dialog) 
{
  SetLeaderpinStyle(dialog, 1);
}

internal static unsafe void SelectLeaderpinStyle3(cfgLeaderpin* dialog) 
{
  SetLeaderpinStyle(dialog, 3);
}

/// <summary>
/// Styles 0, 1, 2 and 3 load resources 348, 346, 351 and 347; for example style 2 loads 351.
/// </summary>
internal static unsafe void SetLeaderpinStyle(cfgLeaderpin* dialog, int lpstyle)
{
  cfgLeaderpin* bitmapObject = (cfgLeaderpin*) ((nint) dialog + 288);
  DeleteGdiObject((CGdiObject*) bitmapObject);
  // Any style outside 0 to 3 matches no case, so the old bitmap is deleted, nothing new is loaded,
  // and the handle word read from the object is still sent.
  switch (lpstyle)
  {
    case 0:
      SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 348, (void*) 2), (ushort) 348));
      break;
    case 1:
      SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 346, (void*) 2), (ushort) 346));
      break;
    case 2:
      SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 351, (void*) 2), (ushort) 351));
      break;
    case 3:
      SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 347, (void*) 2), (ushort) 347));
      break;
  }
  void* handle;
  CBitmap* bitmap = (CBitmap*) bitmapObject;
  if (bitmap == null)
    handle = (void*) 0;
  else
    handle = (void*) *(int*) ((nint) bitmap + 4);
  SendMessageW((void*)*(int*)((nint) dialog + 148), 370, 0, handle);
}

/// <summary>
/// Reads the combo's window handle at offset 32 and sends message 323 with the string, returning
/// the send result unchanged.
/// </summary>
internal static unsafe int AddComboItem(CComboBox* comboBox, char* lpszString) 
{
  return SendMessageW((void*)*(int*)((nint) comboBox + 32), 323, 0, lpszString);
}

internal static unsafe void DeleteBuffer(void* p)  {
  // Called through a function pointer by the Create*Object methods to free a buffer whose
  // construction did not finish.
  delete(p);
}

internal static unsafe void ClearVariant(COleVariant* variant)  {
  VariantClear((tagVARIANT*) variant);
}

/// <summary>
/// Allocates 308 bytes, which covers the counter at offset 304 that CycleOffsetIndex uses, and
/// constructs the dialog in place.
/// </summary>
internal static unsafe CObject* CreateOffsetObject()  {
  cfgOffset* memory = (cfgOffset*) AllocateMemory(308U);
  bool constructed = false;
  cfgOffset* cfgOffsetPtr;
  try
  {
    // A null allocation is not an error here: the method returns null without calling the
    // constructor.
    if (memory != null)
      cfgOffsetPtr = ConstructOffsetDialog(memory);
    else
      cfgOffsetPtr = null;
    // Set only after the constructor returns, so an exception from the constructor leaves it false
    // and the finally block frees the raw buffer.
    constructed = true;
  }
  finally
  {
    if (!constructed)
      ___CxxCallUnwindDelDtor((delegate*<void*, void>) &DeleteBuffer, (void*) memory);
  }
  return (CObject*) cfgOffsetPtr;
}

/// <summary>
/// Each of the three Get*RuntimeClass methods returns the same GetRuntimeClass call with no
/// per-class argument.
/// </summary>
internal static unsafe CRuntimeClass* GetOffsetRuntimeClass()  {
  return GetRuntimeClass();
}

internal static unsafe void ReleaseDatatblWindow(CDatatbl5* table)  {
  ShowWindowItem((CWnd*)table);
}

internal static unsafe AFX_MSGMAP* GetOffsetMessageMap(cfgOffset* dialog)  {
  return OffsetThisMessageMap();
}

/// <summary>
/// Loads the stored values first, then calls GetWindowItemInt with 0, and returns the constant 1.
/// </summary>
internal static unsafe int InitOffsetDialog(cfgOffset* dialog)  {
  GetDialogResult((CDialog*) dialog);
  LoadOffsetValues(dialog);
  GetWindowItemInt((CWnd*) dialog, 0);
  return 1;
}

internal static unsafe void ClearOffsetSelection(cfgOffset* dialog) 
{
  // Sends message 40 to the dialog's own window handle at offset 32, with both arguments zero.
  SendMessageW((void*)*(int*)((nint) dialog + 32), 40, 0, (void*) 0);
}

internal static unsafe void ReleasePvdtCurCell(CPVDTCurCell* cell)  {
  DetachDispatchDriver((COleDispatchDriver*) cell);
}

/// <summary>
/// The counter at offset 304 runs 1, 2, 3, 4 and then back to 1: from 4 it becomes 5, which wraps
/// to 1. A counter starting at 0 first becomes 1.
/// </summary>
internal static unsafe void CycleOffsetIndex(cfgOffset* dialog) 
{
  *(int*)((nint) dialog + 304) = *(int*)((nint) dialog + 304) + 1;
  if (*(int*)((nint) dialog + 304) == 5)
    *(int*)((nint) dialog + 304) = 1;
  SetOffsetBitmap(dialog, *(int*)((nint) dialog + 304));
}

/// <summary>
/// Index 1 loads 365, 2 loads 363, 3 loads 364, and the default, which 4 reaches, loads 362.
/// </summary>
internal static unsafe void SetOffsetBitmap(cfgOffset* dialog, int index)  {
  cfgOffset* bitmapObject = (cfgOffset*) ((nint) dialog + 116);
  DeleteGdiObject((CGdiObject*) bitmapObject);
  switch (index)
  {
    default:
      SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 362, (void*) 2), (ushort) 362));
      break;
    case 1:
      SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 365, (void*) 2), (ushort) 365));
      break;
    case 2:
      SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 363, (void*) 2), (ushort) 363));
      break;
    case 3:
      SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 364, (void*) 2), (ushort) 364));
      break;
  }
  void* handle;
  CBitmap* bitmap = (CBitmap*) bitmapObject;
  if (bitmap == null)
    handle = (void*) 0;
  else
    handle = (void*) *(int*) ((nint) bitmap + 4);
  // This dialog sends to the handle at offset 156, not 148, and keeps its bitmap object at offset
  // 116.
  SendMessageW((void*)*(int*)((nint) dialog + 156), 370, 0, handle);
}

internal static unsafe void ToggleOffsetUnits(cfgOffset* dialog) 
{
  // The new value is the negation of the current global flag, so each call flips it before the
  // units are redrawn.
  byte toggled = (byte) (!get_show_metric() ? 1 : 0);
  set_show_metric(toggled != (byte) 0);
  RefreshOffsetUnits(dialog);
}

internal static unsafe void ReleasePvdtRowSet(CPVDTRowSet* rowSet)  {
  DetachDispatchDriver((COleDispatchDriver*) rowSet);
}

internal static unsafe void ReleasePvdtHeadings(CPVDTHeadings* headings)  {
  DetachDispatchDriver((COleDispatchDriver*) headings);
}

internal static unsafe void ReleasePvdtRow(CPVDTRow* row)  {
  DetachDispatchDriver((COleDispatchDriver*) row);
}

/// <summary>
/// Copies two 16-byte variants, at offsets 0 and 16, and returns target so the call can be chained.
/// </summary>
internal static unsafe CDTData* CopyDtData(CDTData* target, CDTData* source)  {
  SetVariantCopy((COleVariant*) target, (COleVariant*) source);
  SetVariantCopy((COleVariant*) ((nint) target + 16), (COleVariant*) ((nint) source + 16));
  return target;
}

internal static unsafe CObject* CreateChamferObject()  {
  // Same allocate, construct and unwind-free sequence as CreateOffsetObject, with a 204-byte
  // buffer.
  cfgplate_chamfer* memory = (cfgplate_chamfer*) AllocateMemory(204U);
  bool constructed = false;
  cfgplate_chamfer* cfgPlateChamferPtr;
  try
  {
    if (memory != null)
      cfgPlateChamferPtr = ConstructChamferDialog(memory);
    else
      cfgPlateChamferPtr = null;
    constructed = true;
  }
  finally
  {
    if (!constructed)
      ___CxxCallUnwindDelDtor((delegate*<void*, void>) &DeleteBuffer, (void*) memory);
  }
  return (CObject*) cfgPlateChamferPtr;
}

internal static unsafe CRuntimeClass* GetChamferRuntimeClass()  {
  return GetRuntimeClass();
}

internal static unsafe AFX_MSGMAP* GetChamferMessageMap(cfgplate_chamfer* dialog)  {
  return ChamferThisMessageMap();
}

internal static unsafe int InitChamferDialog(cfgplate_chamfer* dialog)  {
  GetDialogResult((CDialog*) dialog);
  LoadChamferValues(dialog);
  return 1;
}

internal static unsafe void ClearChamferSelection(cfgplate_chamfer* dialog) 
{
  SendMessageW((void*)*(int*)((nint) dialog + 32), 40, 0, (void*) 0);
}

internal static unsafe void ToggleChamferUnits(cfgplate_chamfer* dialog) 
{
  byte toggled = (byte) (!get_show_metric() ? 1 : 0);
  set_show_metric(toggled != (byte) 0);
  // Flips the global flag, then refreshes with false as the second argument.
  RefreshChamferUnits(dialog, false);
}

internal static unsafe void ExchangeReturnPinsData(cfgReturnPins* dialog, CDataExchange* pDX)
 {
            DDX_Control(pDX, 1410, (CWnd*)((nint) dialog + 116));

    // The radio at offset 200 is read by UpdateReturnPinsBitmap; both type handlers call that
    // method, so the picture follows the radio value.
    DDX_Radio(pDX, 1302, (int*) ((nint) dialog + 200));
}

internal static unsafe AFX_MSGMAP* GetReturnPinsMessageMap(cfgReturnPins* dialog)  {
  return ReturnPinsThisMessageMap();
}

internal static unsafe void OnReturnPinsTypeA(cfgReturnPins* dialog) 
{
  UpdateReturnPinsBitmap(dialog);
}

internal static unsafe void OnReturnPinsTypeB(cfgReturnPins* dialog) 
{
  UpdateReturnPinsBitmap(dialog);
}

internal static unsafe void UpdateReturnPinsBitmap(cfgReturnPins* dialog)  {
  GetWindowItemInt((CWnd*) dialog, 1);
  // The bitmap object here is at offset 212, not 204 as in the bushing dialogs.
  cfgReturnPins* confPlate = (cfgReturnPins*) ((nint) dialog + 212);
  DeleteGdiObject((CGdiObject*) confPlate);
  // Radio value 0 loads resource 370, any other value 368.
  if (*(int*)((nint) dialog + 200) == 0)
    SelectGdiObject((CGdiObject*) confPlate, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 370, (void*) 2), (ushort) 370));
  else
    SelectGdiObject((CGdiObject*) confPlate, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 368, (void*) 2), (ushort) 368));
  void* handle;
  CBitmap* bitmap = (CBitmap*) confPlate;
  if (bitmap == null)
    handle = (void*) 0;
  else
    handle = (void*) *(int*) ((nint) bitmap + 4);
  SendMessageW((void*)*(int*)((nint) dialog + 148), 370, 0, handle);
}

internal static unsafe void DestroyScrewsDialog(cfgScrews* dialog)  {
  UpdateDialogData((CDialog*) dialog);
}

internal static unsafe void ExchangeScrewsData(cfgScrews* dialog, CDataExchange* pDX)
 {
      // The metric flag at offset 144 picks the bounds for the four numeric fields at 120, 128,
      // 152 and 136.
      cfgScrews* depthField;
    cfgScrews* secondRatioField;
    cfgScrews* ratioField;
    cfgScrews* lengthField;
    cfgScrews* metricFlag = (cfgScrews*) ((nint) dialog + 144);
    // The branch is chosen from the flag before the check box 1312 is exchanged at the end, so a
    // change to the box takes effect on the next exchange.
    if (*(int*)metricFlag == 0)
    {
      lengthField = (cfgScrews*) ((nint) dialog + 120);
      DDX_Text(pDX, 1300, (double*) lengthField);
      DDV_MinMaxDouble(pDX, (double*) lengthField, 0.0, 12.0);
      ratioField = (cfgScrews*) ((nint) dialog + 128);
      DDX_Text(pDX, 1299, (double*) ratioField);
      DDV_MinMaxDouble(pDX, (double*) ratioField, 1.0, 2.5);
      secondRatioField = (cfgScrews*) ((nint) dialog + 152);
      DDX_Text(pDX, 1313, (double*) secondRatioField);
      DDV_MinMaxDouble(pDX, (double*) secondRatioField, 1.0, 2.5);
      depthField = (cfgScrews*) ((nint) dialog + 136);
      DDX_Text(pDX, 1298, (double*) depthField);
      DDV_MinMaxDouble(pDX, (double*) depthField, 0.0, 0.125);
      DDX_Check(pDX, 1312, (int*) metricFlag);
    }
    else
    {
      lengthField = (cfgScrews*) ((nint) dialog + 120);
      DDX_Text(pDX, 1300, (double*) lengthField);
      // The metric bounds are the other branch's bounds times 25.4: 12 × 25.4 = 304.8 and 0.125 ×
      // 25.4 = 3.175. The two ratio fields keep the 1.0 to 2.5 range in both branches.
      DDV_MinMaxDouble(pDX, (double*) lengthField, 0.0, 304.8);
      ratioField = (cfgScrews*) ((nint) dialog + 128);
      DDX_Text(pDX, 1299, (double*) ratioField);
      DDV_MinMaxDouble(pDX, (double*) ratioField, 1.0, 2.5);
      secondRatioField = (cfgScrews*) ((nint) dialog + 152);
      DDX_Text(pDX, 1313, (double*) secondRatioField);
      DDV_MinMaxDouble(pDX, (double*) secondRatioField, 1.0, 2.5);
      depthField = (cfgScrews*) ((nint) dialog + 136);
      DDX_Text(pDX, 1298, (double*) depthField);
      DDV_MinMaxDouble(pDX, (double*) depthField, 0.0, 3.175);
      DDX_Check(pDX, 1312, (int*) metricFlag);
    }
}

internal static unsafe AFX_MSGMAP* GetScrewsMessageMap(cfgScrews* dialog)  {
  return ScrewsThisMessageMap();
}

internal static unsafe void BeginScrewsEdit(cfgScrews* dialog) 
{
  GetWindowItemInt((CWnd*) dialog, 1);
}

internal static unsafe void BeginScrewsPreview(cfgScrews* dialog) 
{
  GetWindowItemInt((CWnd*) dialog, 1);
}

internal static unsafe void BeginScrewsSwap(cfgScrews* dialog) 
{
  GetWindowItemInt((CWnd*) dialog, 1);
}

internal static unsafe void ToggleScrewsUnits(cfgScrews* dialog) 
{
  // The current fields are saved into the bank that matches the flag at 144: a nonzero flag saves
  // them to offsets 192 to 216, zero saves them to 160 to 184.
  if ((uint) *(int*)((nint) dialog + 144) > 0U)
    StoreMetricScrews(dialog);
  else
    StoreImperialScrews(dialog);
  byte toggled = (byte) (!get_show_metric() ? 1 : 0);
  set_show_metric(toggled != (byte) 0);
  *(int*)((nint) dialog + 144) = get_show_metric() ? 1 : 0;
  RestoreScrewsValues(dialog);
}

/// <summary>
/// A false global flag copies the bank at 160, 168, 176 and 184 back into the live fields 120, 128,
/// 136 and 152. A true flag copies from 192, 200, 208 and 216. The call with 0 comes after the
/// copy.
/// </summary>
internal static unsafe void RestoreScrewsValues(cfgScrews* dialog)  {
  if (!get_show_metric())
  {
*(double*) ((nint) dialog + 128) = *(double*) ((nint) dialog + 168);
*(double*) ((nint) dialog + 120) = *(double*) ((nint) dialog + 160);
*(double*) ((nint) dialog + 136) = *(double*) ((nint) dialog + 176);
*(double*) ((nint) dialog + 152) = *(double*) ((nint) dialog + 184);
  }
  else
  {
*(double*) ((nint) dialog + 128) = *(double*) ((nint) dialog + 200);
*(double*) ((nint) dialog + 120) = *(double*) ((nint) dialog + 192);
*(double*) ((nint) dialog + 136) = *(double*) ((nint) dialog + 208);
*(double*) ((nint) dialog + 152) = *(double*) ((nint) dialog + 216);
  }
  GetWindowItemInt((CWnd*) dialog, 0);
}

/// <summary>
/// The call with 1 runs before the copy, so the bank gets whatever the live fields hold after that
/// call.
/// </summary>
internal static unsafe void StoreImperialScrews(cfgScrews* dialog)  {
  GetWindowItemInt((CWnd*) dialog, 1);
  *(double*) ((nint) dialog + 168) = *(double*) ((nint) dialog + 128);
  *(double*) ((nint) dialog + 160) = *(double*) ((nint) dialog + 120);
  *(double*) ((nint) dialog + 176) = *(double*) ((nint) dialog + 136);
  *(double*) ((nint) dialog + 184) = *(double*) ((nint) dialog + 152);
}

internal static unsafe void StoreMetricScrews(cfgScrews* dialog)  {
  GetWindowItemInt((CWnd*) dialog, 1);
  *(double*) ((nint) dialog + 200) = *(double*) ((nint) dialog + 128);
  *(double*) ((nint) dialog + 192) = *(double*) ((nint) dialog + 120);
  *(double*) ((nint) dialog + 208) = *(double*) ((nint) dialog + 136);
  *(double*) ((nint) dialog + 216) = *(double*) ((nint) dialog + 152);
}

internal static unsafe void ExchangeShoulderBushingData(cfgShoulderBushing* dialog, CDataExchange* pDX)
 {
            DDX_Control(pDX, 1384, (CWnd*)((nint) dialog + 116));

    DDX_Radio(pDX, 1285, (int*) ((nint) dialog + 200));
}

internal static unsafe AFX_MSGMAP* GetShoulderBushingMessageMap(cfgShoulderBushing* dialog)  {
  return ShoulderBushingThisMessageMap();
}

internal static unsafe void OnShoulderBushingA(cfgShoulderBushing* dialog) 
{
  UpdateShoulderBushingBitmap(dialog);
}

internal static unsafe void OnShoulderBushingB(cfgShoulderBushing* dialog) 
{
  UpdateShoulderBushingBitmap(dialog);
}

internal static unsafe void UpdateShoulderBushingBitmap(cfgShoulderBushing* dialog)  {
  GetWindowItemInt((CWnd*) dialog, 1);
  // Radio value 0 loads resource 349, any other value 350, using bitmap offset 204 and handle
  // offset 148.
  cfgShoulderBushing* bitmapObject = (cfgShoulderBushing*) ((nint) dialog + 204);
  DeleteGdiObject((CGdiObject*) bitmapObject);
  if (*(int*)((nint) dialog + 200) == 0)
    SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 349, (void*) 2), (ushort) 349));
  else
    SelectGdiObject((CGdiObject*) bitmapObject, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 350, (void*) 2), (ushort) 350));
  void* handle;
  CBitmap* bitmap = (CBitmap*) bitmapObject;
  if (bitmap == null)
    handle = (void*) 0;
  else
    handle = (void*) *(int*) ((nint) bitmap + 4);
  SendMessageW((void*)*(int*)((nint) dialog + 148), 370, 0, handle);
}

internal static unsafe void ExchangeStopButtonsData(cfgStopButtonsDg* dialog, CDataExchange* pDX)
 {
    // The control is at offset 128 here, so its handle is read at 128 + 32 = 160 by
    // UpdateStopButtonsBitmap.
    DDX_Control(pDX, 1447, (CWnd*)((nint) dialog + 128));
  DDX_Radio(pDX, 1442, (int*) ((nint) dialog + 212));
  cfgStopButtonsDg* cfgStopButtonsDgPtr = (cfgStopButtonsDg*) ((nint) dialog + 216);
  DDX_Text(pDX, 1313, (double*) cfgStopButtonsDgPtr);
  // The value at offset 216 is limited to 0.001 through 10000 in both unit modes.
  DDV_MinMaxDouble(pDX, (double*) cfgStopButtonsDgPtr, 0.001, 10000.0);
  DDX_Check(pDX, 1312, (int*) ((nint) dialog + 224));
}

internal static unsafe AFX_MSGMAP* GetStopButtonsMessageMap(cfgStopButtonsDg* dialog)  {
  return StopButtonsThisMessageMap();
}

internal static unsafe void OnStopButtonsA(cfgStopButtonsDg* dialog) 
{
  UpdateStopButtonsBitmap(dialog);
}

internal static unsafe void OnStopButtonsB(cfgStopButtonsDg* dialog) 
{
  UpdateStopButtonsBitmap(dialog);
}

internal static unsafe void UpdateStopButtonsBitmap(cfgStopButtonsDg* dialog)  {
  GetWindowItemInt((CWnd*) dialog, 1);
  cfgStopButtonsDg* confPlate = (cfgStopButtonsDg*) ((nint) dialog + 116);
  DeleteGdiObject((CGdiObject*) confPlate);
  // Radio value at 212: 0 loads resource 373, any other value 374.
  if (*(int*)((nint) dialog + 212) == 0)
    SelectGdiObject((CGdiObject*) confPlate, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 373, (void*) 2), (ushort) 373));
  else
    SelectGdiObject((CGdiObject*) confPlate, (void*) LoadBitmapW(AfxFindResourceHandle((ushort) 374, (void*) 2), (ushort) 374));
  void* handle;
  CBitmap* bitmap = (CBitmap*) confPlate;
  if (bitmap == null)
    handle = (void*) 0;
  else
    handle = (void*) *(int*) ((nint) bitmap + 4);
  SendMessageW((void*)*(int*)((nint) dialog + 160), 370, 0, handle);
}

internal static unsafe void ToggleStopButtonsUnits(cfgStopButtonsDg* dialog)  {
  GetWindowItemInt((CWnd*) dialog, 1);
  cfgStopButtonsDg* valueField;
  // The check at 224 picks the save slot and the opposite load slot. With the check at 0 the value
  // at 216 is saved to 240 and then reloaded from 232; with it set, it is saved to 232 and
  // reloaded from 240.
  if (*(int*)((nint) dialog + 224) == 0)
  {
    valueField = (cfgStopButtonsDg*) ((nint) dialog + 216);
    *(double*) ((nint) dialog + 240) = *(double*) valueField;
  }
  else
  {
    valueField = (cfgStopButtonsDg*) ((nint) dialog + 216);
    *(double*) ((nint) dialog + 232) = *(double*) valueField;
  }
  byte toggled = (byte) (!get_show_metric() ? 1 : 0);
    // Only the global flag flips; the check word at 224 is not changed here.
    set_show_metric(toggled != (byte)0);
  if (*(int*)((nint) dialog + 224) != 0)
    *(double*) valueField = *(double*) ((nint) dialog + 240);
  else
    *(double*) valueField = *(double*) ((nint) dialog + 232);
  GetWindowItemInt((CWnd*) dialog, 0);
}

/// <summary>
/// Does nothing. ConstructIntAt's unwind path calls it, so that path releases no memory.
/// </summary>
internal static unsafe void delete(void* pointer, void* place) 
{
}

internal static unsafe int GetListBoxCount(CListBox* listBox) 
{
  // Sends message 395 to the list box's handle at offset 32 and returns the result as the count.
  return SendMessageW((void*)*(int*)((nint) listBox + 32), 395, 0, (void*) 0);
}

internal static unsafe COleVariant* AssignVariantString(COleVariant* variant, char* lpszSrc)
{
  *(short*) variant = (short) 0;
  SetVariantText(variant, lpszSrc);
  return variant;
}

internal static unsafe void ReleasePvdtPicture(CPVPicture* picture)  {
  ShowWindowItem((CWnd*)picture);
}

internal static unsafe void ExchangeColorsData(colors* dialog, CDataExchange* pDX)
 {
   // Four controls are bound 88, 88 and 84 bytes apart, and the radio result is stored at offset
   // 460.
   DDX_Control(pDX, 1435, (CWnd*)((nint) dialog + 116));

    DDX_Control(pDX, 1084, (CWnd*)((nint)dialog + 204));

    DDX_Control(pDX, 1436, (CWnd*)((nint)dialog + 292));

    DDX_Control(pDX, 1003, (CWnd*)((nint)dialog + 376));

    DDX_Radio(pDX, 1439, (int*) ((nint) dialog + 460));
}

internal static unsafe AFX_MSGMAP* GetColorsMessageMap(colors* dialog)  {
  return ColorsThisMessageMap();
}

internal static unsafe int InitColorsDialog(colors* dialog)  {
  GetDialogResult((CDialog*) dialog);
  LoadColorValues(dialog);
  return 1;
}

internal static unsafe void ReleasePvdtCellSet(CPVDTCellSet* cellSet)  {
  DetachDispatchDriver((COleDispatchDriver*) cellSet);
}

internal static unsafe void ReleasePvdtCell(CPVDTCell* cell)  {
  DetachDispatchDriver((COleDispatchDriver*) cell);
}

internal static unsafe void ClearColorsSelection(colors* dialog) 
{
  SendMessageW((void*)*(int*)((nint) dialog + 32), 40, 0, (void*) 0);
}

/// <summary>
/// Maps a row id to a component type code through rowid - 1. For example rowid 20 hits case 19 and
/// returns 10, and rowids 16, 17 and 18 all return 4. Any unlisted id, such as 0, 2 or a negative
/// value, returns 0.
/// </summary>
internal static int comptype_from_rowid(int rowid)  {
  switch (rowid - 1)
  {
    case 0:
      return 7;
    case 2:
      return 2;
    case 3:
      return 16;
    case 4:
      return 3;
    case 5:
      return 38;
    case 7:
      return 17;
    case 8:
      return 18;
    case 9:
      return 5;
    case 11:
      return 6;
    case 15:
    case 16:
    case 17:
      return 4;
    case 18:
      return 45;
    case 19:
      return 10;
    case 21:
      return 42;
    case 22:
      return 25;
    case 23:
      return 26;
    case 24:
      return 27;
    case 25:
      return 32;
    case 32:
      return 9;
    case 33:
      return 43;
    case 37:
      return 33;
    case 38:
      return 50;
    case 41:
      return 30;
    case 42:
      return 31;
    case 43:
      return 37;
    case 46:
      return 29;
    default:
      return 0;
  }
}

internal static unsafe void DestroyEpOptionsDialog(EpOptionsDlg* dialog) 
{
  UpdateDialogData((CDialog*)dialog);
}

internal static unsafe void ReleaseColorCombo(CColorCombo* comboBox) {
  ResetComboBox((CComboBox*)comboBox);
}

internal static unsafe void ReleaseWComboBox(WComboBox* comboBox)  {
  ResetComboBox((CComboBox*)comboBox);
}

/// <summary>
/// Passes 1 to SetColorsUnitSystem and then leaves the global flag false, whatever its value was.
/// </summary>
internal static unsafe void SetColorsMetric(colors* dialog) 
{
  SetColorsUnitSystem(dialog, (ushort) 1);
  if (!get_show_metric())
    return;
  set_show_metric(false);
}

/// <summary>
/// Passes 2 and then leaves the global flag true.
/// </summary>
internal static unsafe void SetColorsImperial(colors* dialog)
{
  SetColorsUnitSystem(dialog, (ushort)2);
  if (get_show_metric())
    return;
  set_show_metric(true);
}

internal static unsafe ATL.NativeString* GetVectorElement(std.IntVector* vector, uint _Pos)   {
  // The element count is (end - begin) >> 2 with 4-byte elements; begin 0x1000 and end 0x1010 give
  // 4, so positions 0 to 3 pass and 4 reaches the invalid-parameter call.
  if (_Pos >= (uint) (*(int*) ((nint) vector + 16) - *(int*) ((nint) vector + 12) >> 2))
  {
    _invalid_parameter_noinfo();
  }
  // The returned address is begin + pos × 4, for example 0x100C for position 3.
  return (ATL.NativeString*) ((int) (_Pos * 4U) + *(int*) ((nint) vector + 12));
}

/// <summary>
/// Elements are 164 bytes; self-assignment is skipped and records is returned in all cases.
/// </summary>
internal static unsafe std.RecordVector* AssignRecordVector(std.RecordVector* records, std.RecordVector* _Right)  {
  if (records != _Right)
  {
    int rightEnd = *(int*) ((nint) _Right + 16);
    int rightBegin = *(int*) ((nint) _Right + 12);
    int count = (rightEnd - rightBegin) / 164;
    if (count != 0)
    {
      int begin = *(int*) ((nint) records + 12);
      int size = (*(int*) ((nint) records + 16) - begin) / 164;
      // When the source fits in the current size, it is copied over the existing elements and end
      // is moved to begin + count × 164.
      if ((uint) count <= (uint) size)
      {
        CopyRecords((lrinfo*) rightBegin, (lrinfo*) rightEnd, (lrinfo*) begin);
        *(int*) ((nint) records + 16) = (*(int*) ((nint) _Right + 16) - *(int*) ((nint) _Right + 12)) / 164 * 164 + *(int*) ((nint) records + 12);
      }
      else
      {
        int capacity;
        if (begin == 0)
        {
          capacity = 0;
        }
        else
        {
          int storageEnd = *(int*) ((nint) records + 20);
          capacity = (storageEnd - begin) / 164;
        }
        // When it fits in the capacity but not the size, the first size elements are copied over,
        // and the rest are constructed in the raw space after end. Example: size 2, capacity 5 and
        // source count 4 give 2 copies and 2 constructions.
        if ((uint) count <= (uint) capacity)
        {
          int source = *(int*) ((nint) _Right + 12);
          lrinfo* _Last = (lrinfo*) (size * 164 + source);
          CopyRecords((lrinfo*) source, _Last, (lrinfo*) begin);
          *(int*) ((nint) records + 16) = CopyConstructRecords(records, _Last, *(int*) ((nint) _Right + 16), *(int*) ((nint) records + 16));
        }
        else
        {
          // Otherwise the old buffer is freed and storage is allocated for exactly count elements;
          // end is set only if the allocation reports success.
          if (begin != 0)
          delete((void*)begin);
          uint _Capacity = (uint)((*(int*) ((nint) _Right + 16) - *(int*) ((nint) _Right + 12)) / 164);
          if (AllocateRecordStorage(records, _Capacity))
            *(int*) ((nint) records + 16) = CopyConstructRecords(records, (lrinfo*) *(int*) ((nint) _Right + 12), *(int*) ((nint) _Right + 16), *(int*) ((nint) records + 12));
        }
      }
    }
    else
      ClearRecordStorage(records);
  }
  return records;
}

/// <summary>
/// The three holder release methods delete the pointer held in the holder's first word.
/// </summary>
internal static unsafe void ReleaseCzStorage(std.AllocHolder* storage) 
{
  delete(*(void**) storage);
}

internal static unsafe void ReleaseDbStorage(std.BlockHolder* storage) 
{
  delete(*(void**) storage);
}

internal static unsafe void ReleaseDeStorage(std.NodeHolder* storage) 
{
  delete(*(void**) storage);
}

/// <summary>
/// Walks begin to end with a 16-byte stride, releasing each element, then frees the buffer. All
/// three words are zeroed even when begin was already zero.
/// </summary>
internal static unsafe void ClearRecordVector(std.RecordVectorBase* vector) 
{
  uint begin = (uint) *(int*) ((nint) vector + 12);
  if ((int) begin != 0)
  {
    std.RecordElement* end = *(std.RecordElement**) ((nint) vector + 16);
    std.RecordElement* first = (std.RecordElement*) begin;
    std.RecordElement* element = first;
    if (first != end)
    {
      do
      {
        FreeStringHandle((ATL.NativeString*) element);
        element = (std.RecordElement*) ((nint) element + 16);
      } while (element != end);
    }
    delete((void*) *(IntPtr*)((nint) vector + 12));
  }
  *(IntPtr*) ((nint) vector + 12) = (IntPtr) IntPtr.Zero;
  *(IntPtr*) ((nint) vector + 16) = (IntPtr) IntPtr.Zero;
  *(IntPtr*) ((nint) vector + 20) = (IntPtr) IntPtr.Zero;
}

/// <summary>
/// Same teardown as ClearRecordVector but with a 4-byte stride.
/// </summary>
internal static unsafe void ClearIntVector(std.IntVector* vector) 
{
  uint begin = (uint) *(int*) ((nint) vector + 12);
  if ((int) begin != 0)
  {
    ATL.NativeString* end = *(ATL.NativeString**) ((nint) vector + 16);
    ATL.NativeString* first = (ATL.NativeString*) begin;
    ATL.NativeString* element = first;
    if (first != end)
    {
      do
      {
        FreeStringHandle(element);
        element = (ATL.NativeString*) ((nint) element + 4);
      } while (element != end);
    }
    delete((void*) *(IntPtr*)((nint) vector + 12));
  }
  *(IntPtr*) ((nint) vector + 12) = (IntPtr) IntPtr.Zero;
  *(IntPtr*) ((nint) vector + 16) = (IntPtr) IntPtr.Zero;
  *(IntPtr*) ((nint) vector + 20) = (IntPtr) IntPtr.Zero;
}

/// <summary>
/// The three words are zeroed first, so a zero capacity returns false with an empty vector.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool AllocateRecordStorage(std.RecordVector* records, uint _Capacity)  
    {   *(int*) ((nint) records + 12) = 0;
  *(int*) ((nint) records + 16) = 0;
  *(int*) ((nint) records + 20) = 0;
  if ((int) _Capacity == 0)
    return false;
  // 26188824 is the largest count whose byte size fits in 32 bits: 26188824 × 164 = 4294967136,
  // while one more element would need 4294967300.
  if (26188824U < _Capacity)
  {
    ThrowLengthError();
  }

  // The allocator is at offset 8. begin and end both start at the new storage, and storage end is
  // set capacity × 164 bytes further.
  lrinfo* storage = AllocateRecords((std.StdSharedBlock*) ((nint) records + 8), _Capacity);
  *(int*) ((nint) records + 12) = (int) storage;
  *(int*) ((nint) records + 16) = (int) storage;
  *(int*) ((nint) records + 20) = (int) ((int) _Capacity * 164 + (nint) storage);
  return true;
}

/// <summary>
/// Releases each 16-byte element in [_First, _Last); an empty range returns at once.
/// </summary>
internal static unsafe void DestroyRecordRange(std.RecordVectorBase* vector, std.RecordElement* _First, std.RecordElement* _Last)  {
  std.RecordElement* element = _First;
  if (_First == _Last)
    return;
  do
  {
    FreeStringHandle((ATL.NativeString*) element);
    element = (std.RecordElement*) ((nint) element + 16);
  } while (element != _Last);
}

internal static unsafe void FreeDhElement(std.StdIteratorBase* iterator, std.RecordElement* _Ptr, uint count) 
{
  delete((void*) _Ptr);
}

/// <summary>
/// Same walk as DestroyRecordRange with a 4-byte stride.
/// </summary>
internal static unsafe void DestroyIntRange(std.IntVector* vector, ATL.NativeString* _First, ATL.NativeString* _Last)  {
  ATL.NativeString* element = _First;
  if (_First == _Last)
    return;
  do
  {
    FreeStringHandle(element);
    element = (ATL.NativeString*) ((nint) element + 4);
  } while (element != _Last);
}

internal static unsafe void FreeDaElement(std.StdSmartPtr* allocator, ATL.NativeString* _Ptr, uint count) 
{
  delete((void*) _Ptr);
}

/// <summary>
/// Copies [_First, _Last) so that it ends at _Dest, last element first. An overlapping destination
/// to the right of the source is therefore read before it is overwritten.
/// </summary>
internal static unsafe ATL.NativeString* MoveRangeBackward(ATL.NativeString* _First, ATL.NativeString* _Last, ATL.NativeString* _Dest)  {
  ATL.NativeString* source;
  // Example: First 100, Last 112 and Dest 120 copy 108 to 116, 104 to 112 and 100 to 108, and the
  // method returns 108.
  ATL.NativeString* destStart = (ATL.NativeString*) ((nint) _Dest - ((nint) _Last - (nint) _First >> 2 << 2));
  source = _Last;
  if (_First != _Last)
  {
    nint offset = (nint) _Dest - (nint) _Last;
    do
    {
      source = (ATL.NativeString*) ((nint) source - 4);
      AssignStringHandle((ATL.NativeString*) (offset + (nint) source), source);
    } while (source != _First);
  }
  return destStart;
}

internal static unsafe void ConstructIntAt(std.StdSmartPtr* allocator, ATL.NativeString* _Ptr, ATL.NativeString* _Val)  {
  ATL.NativeString* target = _Ptr;
  void* place = (void*) _Ptr;
  bool constructed = false;
  // A null _Ptr constructs nothing but still counts as done.
  try
  {
    if (_Ptr != null)
      ConcatStringHandles(_Ptr, _Val);
    constructed = true;
  }
  finally
  {
    // If ConcatStringHandles throws, the placement delete runs, and it does nothing.
    if (!constructed)
      delete((void*) target, place);
  }
}

internal static unsafe void DestroyDgElement(std.RecordElement* element) 
{
  FreeStringHandle((ATL.NativeString*) element);
}

internal static unsafe CObject* CreatePlacementObject()  {
  // Same allocate, construct and unwind-free sequence as CreateOffsetObject, with a 208-byte
  // buffer.
  componPlacement* memory = (componPlacement*) AllocateMemory(208U);
  bool constructed = false;
  componPlacement* componPlacementPtr;
  try
  {
    if (memory != null)
      componPlacementPtr = ConstructPlacementDialog(memory);
    else
      componPlacementPtr = null;
    constructed = true;
  }
  finally
  {
    if (!constructed)
      ___CxxCallUnwindDelDtor((delegate*<void*, void>) &DeleteBuffer, (void*) memory);
  }
  return (CObject*) componPlacementPtr;
}

internal static unsafe CRuntimeClass* GetPlacementRuntimeClass()  {
  return GetRuntimeClass();
}

internal static unsafe AFX_MSGMAP* GetPlacementMessageMap(componPlacement* dialog)  {
  return PlacementThisMessageMap();
}

internal static unsafe void RefreshPlacement(componPlacement* dialog)  {
  GetWindowItemInt((CWnd*) dialog, 1);
  // After the call with 1, the byte at offset 200 picks the handler: nonzero runs
  // UpdatePlacementChecked, zero runs UpdatePlacementUnchecked.
  if (*(byte*)((nint) dialog + 200) != (byte) 0)
    UpdatePlacementChecked(dialog);
  else
    UpdatePlacementUnchecked(dialog);
}

/// <summary>
/// Reads the dialog result, loads the placement values and returns the constant 1.
/// </summary>
internal static unsafe int InitPlacementDialog(componPlacement* dialog)  {
  GetDialogResult((CDialog*) dialog);
  LoadPlacementValues(dialog);
  return 1;
}

internal static unsafe void ReleasePvdtColumnSet(CPVDTColumnSet* columnSet) 
{
  // Like the other ReleasePvdt methods, this treats the object as a COleDispatchDriver and passes
  // it to DetachDispatchDriver.
  DetachDispatchDriver((COleDispatchDriver*)columnSet);
}
}
