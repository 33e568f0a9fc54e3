/*
 * Wraps Win32 calls so they accept managed arguments such as SafeHandle objects, ref, in and out
 * structs, spans and strings. Each wrapper turns these into raw handle values or pinned pointers
 * and forwards them to the overload of the same name that takes HANDLE, HWND or pointer
 * parameters. A SafeHandle argument has its reference count raised before its value is read, and
 * that reference is released in a finally block, so the handle stays open for the whole native
 * call. Ref, in and out arguments and span contents are pinned with fixed only while the native
 * call runs, and span overloads pass the span's length as the count or capacity. Several overloads
 * wrap a returned raw handle in a SafeHandle type; the methods share no state and need no call
 * order.
 */
using System;
using System.Drawing;
using Windows.Win32.Foundation;
using Windows.Win32.System.Threading;
using Windows.Win32.System.WindowsProgramming;
using Windows.Win32.UI.Accessibility;
using Windows.Win32.UI.Controls;
using Windows.Win32.UI.HiDpi;
using Windows.Win32.UI.Input;
using Windows.Win32.UI.Input.KeyboardAndMouse;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32
{
    internal static partial class PInvoke
    {
        /// <inheritdoc cref="SetUserObjectInformation(HANDLE, int, void*, uint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL SetUserObjectInformation(global::System.Runtime.InteropServices.SafeHandle hObj, int nIndex, void* pvInfo, uint nLength)
        {
            // DangerousAddRef sets this to true only once the reference count has actually been
            // raised, and the finally block reads it to decide whether a matching DangerousRelease
            // is owed.
            bool hObjAddRef = false;
            // The try starts before the add-ref, so any exception after it, including one from the
            // native call, still reaches the release in finally.
            try
            {
                BOOL __result = default;
                // Swap hObj managed object with handle value.
                if (hObj is not null)
                    hObj.DangerousAddRef(ref hObjAddRef);
                // A null hObj throws ArgumentNullException here; no reference was taken, so
                // hObjAddRef is still false and finally releases nothing. The raw value is read
                // only after the add-ref, so the handle cannot be closed between this read and the
                // native call.
                HANDLE __local_hObj = hObj is null ? throw new ArgumentNullException(nameof(hObj)) : (HANDLE)hObj.DangerousGetHandle();
                // __local_hObj is a HANDLE rather than a SafeHandle, so this binds to the HANDLE
                // overload and does not recurse. pvInfo and nLength pass through unchanged, so the
                // caller must keep pvInfo valid for nLength bytes.
                __result = SetUserObjectInformation(__local_hObj, nIndex, pvInfo, nLength);
                return __result;
            }
            finally
            {
                // Releases only the reference taken above. Skipping this would leave the count
                // raised, and the SafeHandle would never close the underlying handle.
                if (hObjAddRef)
                    hObj.DangerousRelease();
            }
        }

        /// <inheritdoc cref="WaitForInputIdle(HANDLE, uint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static uint WaitForInputIdle(global::System.Runtime.InteropServices.SafeHandle hProcess, uint dwMilliseconds)
        {
            // Uses the same add-ref guard as SetUserObjectInformation: the flag stays false until
            // DangerousAddRef succeeds and is read in finally.
            bool hProcessAddRef = false;
            try
            {
                // Swap hProcess managed object with handle value.
                if (hProcess is not null)
                    hProcess.DangerousAddRef(ref hProcessAddRef);
                // A null hProcess is rejected with ArgumentNullException rather than passed as a
                // zero handle; the flag is still false then, so finally does nothing.
                HANDLE __local_hProcess = hProcess is null ? throw new ArgumentNullException(nameof(hProcess)) : (HANDLE)hProcess.DangerousGetHandle();
                // dwMilliseconds passes through unchanged, and the process handle stays referenced
                // for as long as the native call blocks.
                return WaitForInputIdle(__local_hProcess, dwMilliseconds);
            }
            finally
            {
                // Balances the add-ref whether the wait returned normally or threw.
                if (hProcessAddRef)
                    hProcess.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetGuiResources(HANDLE, GET_GUI_RESOURCES_FLAGS)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static uint GetGuiResources(global::System.Runtime.InteropServices.SafeHandle hProcess, GET_GUI_RESOURCES_FLAGS uiFlags)
        {
            // Records whether hProcess was add-ref'd, so the release in finally happens only in
            // that case.
            bool hProcessAddRef = false;
            try
            {
                // Swap hProcess managed object with handle value.
                if (hProcess is not null)
                    hProcess.DangerousAddRef(ref hProcessAddRef);
                // The process handle is required here, so null throws instead of becoming a zero
                // HANDLE.
                HANDLE __local_hProcess = hProcess is null ? throw new ArgumentNullException(nameof(hProcess)) : (HANDLE)hProcess.DangerousGetHandle();
                // uiFlags passes through unchanged, and the native call's uint result is returned
                // as is.
                return GetGuiResources(__local_hProcess, uiFlags);
            }
            finally
            {
                // Drops the reference taken before the native call.
                if (hProcessAddRef)
                    hProcess.DangerousRelease();
            }
        }

        /// <inheritdoc cref="IsImmersiveProcess(HANDLE)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static BOOL IsImmersiveProcess(global::System.Runtime.InteropServices.SafeHandle hProcess)
        {
            // Uses the same guard flag as the other process-handle overloads.
            bool hProcessAddRef = false;
            try
            {
                // Swap hProcess managed object with handle value.
                if (hProcess is not null)
                    hProcess.DangerousAddRef(ref hProcessAddRef);
                // A null hProcess throws before any native call, so a BOOL result always comes
                // from a real handle value.
                HANDLE __local_hProcess = hProcess is null ? throw new ArgumentNullException(nameof(hProcess)) : (HANDLE)hProcess.DangerousGetHandle();
                return IsImmersiveProcess(__local_hProcess);
            }
            finally
            {
                // Drops the reference on every path out of the try.
                if (hProcessAddRef)
                    hProcess.DangerousRelease();
            }
        }

        /// <inheritdoc cref="IMPGetIMEA(HWND, IMEPROA*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL IMPGetIMEA(HWND param0, ref IMEPROA param1)
        {
            // Pinning param1 keeps the struct from moving while native code reads or writes it
            // through the pointer. The pointer addresses the caller's variable itself, so any
            // native write lands there directly.
            fixed (IMEPROA* pparam1 = &param1)
            {
                return IMPGetIMEA(param0, pparam1);
            }
        }

        /// <inheritdoc cref="IMPGetIMEW(HWND, IMEPROW*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL IMPGetIMEW(HWND param0, ref IMEPROW param1)
        {
            // Uses the same pinning as IMPGetIMEA, applied to the IMEPROW struct.
            fixed (IMEPROW* pparam1 = &param1)
            {
                return IMPGetIMEW(param0, pparam1);
            }
        }

        /// <inheritdoc cref="IMPQueryIMEA(IMEPROA*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL IMPQueryIMEA(ref IMEPROA param0)
        {
            // This overload has no window argument; only the struct is pinned, so native code can
            // fill the caller's variable in place.
            fixed (IMEPROA* pparam0 = &param0)
            {
                return IMPQueryIMEA(pparam0);
            }
        }

        /// <inheritdoc cref="IMPQueryIMEW(IMEPROW*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL IMPQueryIMEW(ref IMEPROW param0)
        {
            // Pins the caller's IMEPROW for the duration of the call, as in IMPQueryIMEA.
            fixed (IMEPROW* pparam0 = &param0)
            {
                return IMPQueryIMEW(pparam0);
            }
        }

        /// <inheritdoc cref="IMPSetIMEA(HWND, IMEPROA*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL IMPSetIMEA(HWND param0, ref IMEPROA param1)
        {
            // Pins param1 while the native call reads it; the HWND is already a raw value and
            // needs no conversion.
            fixed (IMEPROA* pparam1 = &param1)
            {
                return IMPSetIMEA(param0, pparam1);
            }
        }

        /// <inheritdoc cref="IMPSetIMEW(HWND, IMEPROW*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL IMPSetIMEW(HWND param0, ref IMEPROW param1)
        {
            // Uses the same pinning as IMPSetIMEA, with the IMEPROW layout.
            fixed (IMEPROW* pparam1 = &param1)
            {
                return IMPSetIMEW(param0, pparam1);
            }
        }

        /// <inheritdoc cref="CreateSyntheticPointerDevice(POINTER_INPUT_TYPE, uint, POINTER_FEEDBACK_MODE)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.17763")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static DestroySyntheticPointerDeviceSafeHandle CreateSyntheticPointerDevice_SafeHandle(POINTER_INPUT_TYPE pointerType, uint maxCount, POINTER_FEEDBACK_MODE mode)
        {
            // Wraps the raw device handle from the native call, passing true, which follows the
            // SafeHandle convention of marking an owned handle. The caller should therefore
            // dispose the returned wrapper rather than keep the raw value.
            return new DestroySyntheticPointerDeviceSafeHandle(CreateSyntheticPointerDevice(pointerType, maxCount, mode), true);
        }

        /// <inheritdoc cref="EvaluateProximityToRect(RECT*, TOUCH_HIT_TESTING_INPUT*, TOUCH_HIT_TESTING_PROXIMITY_EVALUATION*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL EvaluateProximityToRect(in RECT controlBoundingBox, in TOUCH_HIT_TESTING_INPUT pHitTestingInput, out TOUCH_HIT_TESTING_PROXIMITY_EVALUATION pProximityEval)
        {
            // Pins all three structs in nested fixed blocks. The in arguments are only read
            // through their pointers, while pProximityEval receives whatever the native call
            // writes through its pointer.
            fixed (TOUCH_HIT_TESTING_PROXIMITY_EVALUATION* ppProximityEval = &pProximityEval)
            {
                // The hit-testing input is pinned read-only for the length of the call.
                fixed (TOUCH_HIT_TESTING_INPUT* ppHitTestingInput = &pHitTestingInput)
                {
                    // The bounding box is pinned last; the nesting order does not change what the
                    // native call sees.
                    fixed (RECT* pcontrolBoundingBox = &controlBoundingBox)
                    {
                        return EvaluateProximityToRect(pcontrolBoundingBox, ppHitTestingInput, ppProximityEval);
                    }
                }
            }
        }

        /// <inheritdoc cref="EvaluateProximityToPolygon(uint, Point*, TOUCH_HIT_TESTING_INPUT*, TOUCH_HIT_TESTING_PROXIMITY_EVALUATION*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
        internal static unsafe BOOL EvaluateProximityToPolygon(ReadOnlySpan<Point> controlPolygon, in TOUCH_HIT_TESTING_INPUT pHitTestingInput, out TOUCH_HIT_TESTING_PROXIMITY_EVALUATION pProximityEval)
        {
            // Pins the output evaluation first, so native writes go straight into the caller's out
            // variable.
            fixed (TOUCH_HIT_TESTING_PROXIMITY_EVALUATION* ppProximityEval = &pProximityEval)
            {
                fixed (TOUCH_HIT_TESTING_INPUT* ppHitTestingInput = &pHitTestingInput)
                {
                    // An empty span pins as a null pointer, so an empty polygon reaches the native
                    // call as a null vertex array with count 0.
                    fixed (Point* pcontrolPolygon = &controlPolygon.GetPinnableReference())
                    {
                        // The span's length becomes the vertex count; for example, a span of three
                        // Point values describing a triangle is passed as 3. The cast to uint
                        // cannot go wrong, because a span length is never negative.
                        return EvaluateProximityToPolygon((uint)controlPolygon.Length, pcontrolPolygon, ppHitTestingInput, ppProximityEval);
                    }
                }
            }
        }

        /// <inheritdoc cref="PackTouchHitTestingProximityEvaluation(TOUCH_HIT_TESTING_INPUT*, TOUCH_HIT_TESTING_PROXIMITY_EVALUATION*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe LRESULT PackTouchHitTestingProximityEvaluation(in TOUCH_HIT_TESTING_INPUT pHitTestingInput, in TOUCH_HIT_TESTING_PROXIMITY_EVALUATION pProximityEval)
        {
            // Both structs are in parameters, so the pointers are only read; the LRESULT is
            // returned without change.
            fixed (TOUCH_HIT_TESTING_PROXIMITY_EVALUATION* ppProximityEval = &pProximityEval)
            {
                fixed (TOUCH_HIT_TESTING_INPUT* ppHitTestingInput = &pHitTestingInput)
                {
                    return PackTouchHitTestingProximityEvaluation(ppHitTestingInput, ppProximityEval);
                }
            }
        }

        /// <inheritdoc cref="GetWindowFeedbackSetting(HWND, FEEDBACK_TYPE, uint, uint*, void*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL GetWindowFeedbackSetting(HWND hwnd, FEEDBACK_TYPE feedback, uint dwFlags, ref uint pSize, void* config)
        {
            // pSize is in/out: the caller sets the size of the config buffer, and the native call
            // can write a size back through the pinned pointer into the caller's variable.
            fixed (uint* ppSize = &pSize)
            {
                return GetWindowFeedbackSetting(hwnd, feedback, dwFlags, ppSize, config);
            }
        }

        /// <inheritdoc cref="DlgDirList(HWND, PWSTR, int, int, DLG_DIR_LIST_FILE_TYPE)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe int DlgDirList(HWND hDlg, ref Span<char> lpPathSpec, int nIDListBox, int nIDStaticPath, DLG_DIR_LIST_FILE_TYPE uFileType)
        {
            // Span equality compares start reference and length, and (char[])null converts to the
            // default span. Only a default span skips the check; any other span, even an empty
            // slice of an array, must contain a '\0' somewhere, because the native call reads the
            // path as null-terminated text. For example, a span holding exactly C:\*.txt with no
            // trailing '\0' throws, while the same text followed by '\0' passes.
            if (lpPathSpec != (char[])null && lpPathSpec.LastIndexOf('\0') == -1)
            {
                throw new ArgumentException("Required null terminator missing.", "lpPathSpec");
            }

            // For the default span this pins a null pointer, which the native call then receives
            // as a null path.
            fixed (char* plpPathSpec = &lpPathSpec.GetPinnableReference())
            {
                // Wraps the pinned pointer so the length of the text left in the buffer can be
                // measured after the call.
                PWSTR __local_lpPathSpec = new PWSTR(plpPathSpec);

                int __result = DlgDirList(hDlg, __local_lpPathSpec, nIDListBox, nIDStaticPath, uFileType);
                // lpPathSpec is a ref parameter, so this replaces the caller's span with its first
                // PWSTR.Length characters, dropping the tail of the buffer. For example, if a
                // 260-character buffer comes back with Length reporting 5, the caller's span
                // becomes those 5 characters.
                lpPathSpec = lpPathSpec.Slice(0, __local_lpPathSpec.Length);
                return __result;
            }
        }

        /// <inheritdoc cref="DlgDirSelectEx(HWND, PWSTR, int, int)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
        internal static unsafe BOOL DlgDirSelectEx(HWND hwndDlg, Span<char> lpString, int idListBox)
        {
            // No terminator check is made here; the span serves as the destination buffer, and its
            // whole length is passed as the capacity.
            fixed (char* plpString = &lpString.GetPinnableReference())
            {
                // lpString.Length fills the native count argument, so the caller never supplies
                // the size separately.
                return DlgDirSelectEx(hwndDlg, new PWSTR(plpString), lpString.Length, idListBox);
            }
        }

        /// <inheritdoc cref="DlgDirListComboBox(HWND, PWSTR, int, int, DLG_DIR_LIST_FILE_TYPE)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe int DlgDirListComboBox(HWND hDlg, ref Span<char> lpPathSpec, int nIDComboBox, int nIDStaticPath, DLG_DIR_LIST_FILE_TYPE uFiletype)
        {
            // Applies the same terminator rule as DlgDirList: only a default span may lack a '\0',
            // and any other span without one throws.
            if (lpPathSpec != (char[])null && lpPathSpec.LastIndexOf('\0') == -1)
            {
                throw new ArgumentException("Required null terminator missing.", "lpPathSpec");
            }

            // A default span arrives at the native call as a null pointer.
            fixed (char* plpPathSpec = &lpPathSpec.GetPinnableReference())
            {
                // Keeps a PWSTR over the pinned buffer so its text length can be read once the
                // native call returns.
                PWSTR __local_lpPathSpec = new PWSTR(plpPathSpec);

                int __result = DlgDirListComboBox(hDlg, __local_lpPathSpec, nIDComboBox, nIDStaticPath, uFiletype);
                // Shortens the caller's span to the text length PWSTR reports, just as DlgDirList
                // does for its list-box variant.
                lpPathSpec = lpPathSpec.Slice(0, __local_lpPathSpec.Length);
                return __result;
            }
        }

        /// <inheritdoc cref="DlgDirSelectComboBoxEx(HWND, PWSTR, int, int)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
        internal static unsafe BOOL DlgDirSelectComboBoxEx(HWND hwndDlg, Span<char> lpString, int idComboBox)
        {
            // Pins the output buffer and passes its full length as the capacity, so the native
            // call gets no separately given size.
            fixed (char* plpString = &lpString.GetPinnableReference())
            {
                return DlgDirSelectComboBoxEx(hwndDlg, new PWSTR(plpString), lpString.Length, idComboBox);
            }
        }

        /// <inheritdoc cref="SetScrollInfo(HWND, SCROLLBAR_CONSTANTS, SCROLLINFO*, BOOL)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe int SetScrollInfo(HWND hwnd, SCROLLBAR_CONSTANTS nBar, in SCROLLINFO lpsi, BOOL redraw)
        {
            // lpsi is pinned as read-only input, and the native int result is returned unchanged.
            fixed (SCROLLINFO* plpsi = &lpsi)
            {
                return SetScrollInfo(hwnd, nBar, plpsi, redraw);
            }
        }

        /// <inheritdoc cref="GetComboBoxInfo(HWND, COMBOBOXINFO*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL GetComboBoxInfo(HWND hwndCombo, ref COMBOBOXINFO pcbi)
        {
            // pcbi is passed by ref, so native code fills the caller's COMBOBOXINFO in place. This
            // overload sets no field of the struct, so any field the native call needs on input,
            // such as its size, is up to the caller.
            fixed (COMBOBOXINFO* ppcbi = &pcbi)
            {
                return GetComboBoxInfo(hwndCombo, ppcbi);
            }
        }

        /// <inheritdoc cref="AdjustWindowRectExForDpi(RECT*, WINDOW_STYLE, BOOL, WINDOW_EX_STYLE, uint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.14393")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL AdjustWindowRectExForDpi(ref RECT lpRect, WINDOW_STYLE dwStyle, BOOL bMenu, WINDOW_EX_STYLE dwExStyle, uint dpi)
        {
            // The rectangle is adjusted in place: the native call writes through the pinned
            // pointer into the caller's RECT.
            fixed (RECT* plpRect = &lpRect)
            {
                return AdjustWindowRectExForDpi(plpRect, dwStyle, bMenu, dwExStyle, dpi);
            }
        }

        /// <inheritdoc cref="LogicalToPhysicalPointForPerMonitorDPI(HWND, Point*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL LogicalToPhysicalPointForPerMonitorDPI(HWND hWnd, ref Point lpPoint)
        {
            // The point is converted in place through the pinned pointer, so the caller's variable
            // holds the converted coordinates afterwards.
            fixed (Point* plpPoint = &lpPoint)
            {
                return LogicalToPhysicalPointForPerMonitorDPI(hWnd, plpPoint);
            }
        }

        /// <inheritdoc cref="PhysicalToLogicalPointForPerMonitorDPI(HWND, Point*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL PhysicalToLogicalPointForPerMonitorDPI(HWND hWnd, ref Point lpPoint)
        {
            // Works like LogicalToPhysicalPointForPerMonitorDPI in the opposite direction, writing
            // back into the caller's Point.
            fixed (Point* plpPoint = &lpPoint)
            {
                return PhysicalToLogicalPointForPerMonitorDPI(hWnd, plpPoint);
            }
        }

        /// <inheritdoc cref="GetSystemDpiForProcess(HANDLE)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.17134")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static uint GetSystemDpiForProcess(global::System.Runtime.InteropServices.SafeHandle hProcess)
        {
            // Guard flag for the process handle, released in finally only if it was set.
            bool hProcessAddRef = false;
            try
            {
                // Swap hProcess managed object with handle value.
                if (hProcess is not null)
                    hProcess.DangerousAddRef(ref hProcessAddRef);
                // A null hProcess throws here, before any native call is made.
                HANDLE __local_hProcess = hProcess is null ? throw new ArgumentNullException(nameof(hProcess)) : (HANDLE)hProcess.DangerousGetHandle();
                // The native uint result is returned directly while the reference on hProcess is
                // still held.
                return GetSystemDpiForProcess(__local_hProcess);
            }
            finally
            {
                // Releases the reference whether the native call returned or threw.
                if (hProcessAddRef)
                    hProcess.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetDpiAwarenessContextForProcess(HANDLE)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static DPI_AWARENESS_CONTEXT GetDpiAwarenessContextForProcess(global::System.Runtime.InteropServices.SafeHandle hProcess)
        {
            // The same add-ref pattern is used here, with the result being a DPI_AWARENESS_CONTEXT
            // value.
            bool hProcessAddRef = false;
            try
            {
                // Swap hProcess managed object with handle value.
                if (hProcess is not null)
                    hProcess.DangerousAddRef(ref hProcessAddRef);
                // The handle is required, so null throws ArgumentNullException instead of becoming
                // a zero HANDLE.
                HANDLE __local_hProcess = hProcess is null ? throw new ArgumentNullException(nameof(hProcess)) : (HANDLE)hProcess.DangerousGetHandle();
                return GetDpiAwarenessContextForProcess(__local_hProcess);
            }
            finally
            {
                // Drops the reference taken before the native call.
                if (hProcessAddRef)
                    hProcess.DangerousRelease();
            }
        }

        /// <inheritdoc cref="SetMenuContextHelpId(HMENU, uint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static BOOL SetMenuContextHelpId(global::System.Runtime.InteropServices.SafeHandle param0, uint param1)
        {
            // The menu SafeHandle follows the same add-ref pattern but is converted to an HMENU
            // rather than a HANDLE.
            bool param0AddRef = false;
            try
            {
                // Swap param0 managed object with handle value.
                if (param0 is not null)
                    param0.DangerousAddRef(ref param0AddRef);
                // A null menu handle throws; otherwise its raw value is cast to HMENU after the
                // add-ref.
                HMENU __local_param0 = param0 is null ? throw new ArgumentNullException(nameof(param0)) : (HMENU)param0.DangerousGetHandle();
                // param1 passes through unchanged to the HMENU overload.
                return SetMenuContextHelpId(__local_param0, param1);
            }
            finally
            {
                // Releases the menu handle's reference taken above.
                if (param0AddRef)
                    param0.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetMenuContextHelpId(HMENU)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static uint GetMenuContextHelpId(global::System.Runtime.InteropServices.SafeHandle param0)
        {
            // Guard flag for the menu handle, as in SetMenuContextHelpId.
            bool param0AddRef = false;
            try
            {
                // Swap param0 managed object with handle value.
                if (param0 is not null)
                    param0.DangerousAddRef(ref param0AddRef);
                // A null param0 throws before any native call, so no zero HMENU is ever passed.
                HMENU __local_param0 = param0 is null ? throw new ArgumentNullException(nameof(param0)) : (HMENU)param0.DangerousGetHandle();
                return GetMenuContextHelpId(__local_param0);
            }
            finally
            {
                // Balances the add-ref on every exit path.
                if (param0AddRef)
                    param0.DangerousRelease();
            }
        }

        /// <inheritdoc cref="WinHelp(HWND, PCWSTR, uint, nuint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL WinHelp(HWND hWndMain, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpszHelp, uint uCommand, nuint dwData)
        {
            // Pins the string and passes a pointer to its first character. A .NET string keeps a
            // '\0' after its last character, so the native side sees null-terminated text, and a
            // null lpszHelp pins as a null pointer and is passed on as null.
            fixed (char* plpszHelp = lpszHelp)
            {
                return WinHelp(hWndMain, plpszHelp, uCommand, dwData);
            }
        }

        /// <inheritdoc cref="SetWinEventHook(uint, uint, HMODULE, WINEVENTPROC, uint, uint, uint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static UnhookWinEventSafeHandle SetWinEventHook(uint eventMin, uint eventMax, global::System.Runtime.InteropServices.SafeHandle hmodWinEventProc, WINEVENTPROC pfnWinEventProc, uint idProcess, uint idThread, uint dwFlags)
        {
            // Unlike the required-handle overloads, this one allows a null module handle.
            bool hmodWinEventProcAddRef = false;
            try
            {
                // Swap hmodWinEventProc managed object with handle value.
                if (hmodWinEventProc is not null)
                    hmodWinEventProc.DangerousAddRef(ref hmodWinEventProcAddRef);
                // A null hmodWinEventProc becomes a zero HMODULE instead of throwing, and the flag
                // stays false, so nothing is released for it.
                HMODULE __local_hmodWinEventProc = hmodWinEventProc is null ? new HMODULE(default) : (HMODULE)hmodWinEventProc.DangerousGetHandle();
                // The hook handle from the native call is wrapped with true, so the
                // UnhookWinEventSafeHandle holds it as owned. The module SafeHandle keeps its own
                // ownership and is only add-ref'd.
                return new UnhookWinEventSafeHandle(SetWinEventHook(eventMin, eventMax, __local_hmodWinEventProc, pfnWinEventProc, idProcess, idThread, dwFlags), true);
            }
            finally
            {
                // Releases the module reference once the hook call has returned, whether it
                // succeeded or threw.
                if (hmodWinEventProcAddRef)
                    hmodWinEventProc.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetRawInputData(HRAWINPUT, RAW_INPUT_DATA_COMMAND_FLAGS, void*, uint*, uint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe uint GetRawInputData(HRAWINPUT hRawInput, RAW_INPUT_DATA_COMMAND_FLAGS uiCommand, void* pData, ref uint pcbSize, uint cbSizeHeader)
        {
            // pcbSize is in/out; pinning lets the native call write a size back into the caller's
            // variable.
            fixed (uint* ppcbSize = &pcbSize)
            {
                return GetRawInputData(hRawInput, uiCommand, pData, ppcbSize, cbSizeHeader);
            }
        }

        /// <inheritdoc cref="GetRawInputDeviceInfo(HANDLE, RAW_INPUT_DEVICE_INFO_COMMAND, void*, uint*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe uint GetRawInputDeviceInfo(global::System.Runtime.InteropServices.SafeHandle hDevice, RAW_INPUT_DEVICE_INFO_COMMAND uiCommand, void* pData, ref uint pcbSize)
        {
            // Guard flag for the optional device handle.
            bool hDeviceAddRef = false;
            try
            {
                // pcbSize is pinned before the add-ref, and both are undone on exit: the fixed
                // block ends first, then finally runs.
                fixed (uint* ppcbSize = &pcbSize)
                {
                    // Swap hDevice managed object with handle value.
                    if (hDevice is not null)
                        hDevice.DangerousAddRef(ref hDeviceAddRef);
                    // A null hDevice becomes a zero HANDLE rather than throwing, matching the
                    // optional-handle style of SetWinEventHook.
                    HANDLE __local_hDevice = hDevice is null ? new HANDLE(default) : (HANDLE)hDevice.DangerousGetHandle();
                    return GetRawInputDeviceInfo(__local_hDevice, uiCommand, pData, ppcbSize);
                }
            }
            finally
            {
                // Releases the device reference only if one was taken.
                if (hDeviceAddRef)
                    hDevice.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetRawInputBuffer(RAWINPUT*, uint*, uint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe uint GetRawInputBuffer(RAWINPUT* pData, ref uint pcbSize, uint cbSizeHeader)
        {
            // pData stays a raw pointer supplied by the caller; only the size is pinned so it can
            // be written back.
            fixed (uint* ppcbSize = &pcbSize)
            {
                return GetRawInputBuffer(pData, ppcbSize, cbSizeHeader);
            }
        }

        /// <inheritdoc cref="RegisterRawInputDevices(RAWINPUTDEVICE*, uint, uint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
        internal static unsafe BOOL RegisterRawInputDevices(ReadOnlySpan<RAWINPUTDEVICE> pRawInputDevices, uint cbSize)
        {
            // The element count comes from the span and cbSize passes through unchanged; for
            // example, a span of two RAWINPUTDEVICE entries sends a count of 2.
            fixed (RAWINPUTDEVICE* ppRawInputDevices = &pRawInputDevices.GetPinnableReference())
            {
                return RegisterRawInputDevices(ppRawInputDevices, (uint)pRawInputDevices.Length, cbSize);
            }
        }

        /// <inheritdoc cref="GetRegisteredRawInputDevices(RAWINPUTDEVICE*, uint*, uint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe uint GetRegisteredRawInputDevices(RAWINPUTDEVICE* pRawInputDevices, ref uint puiNumDevices, uint cbSize)
        {
            // puiNumDevices is in/out; the native call can write a device count back into the
            // caller's variable.
            fixed (uint* ppuiNumDevices = &puiNumDevices)
            {
                return GetRegisteredRawInputDevices(pRawInputDevices, ppuiNumDevices, cbSize);
            }
        }

        /// <inheritdoc cref="GetRawInputDeviceList(RAWINPUTDEVICELIST*, uint*, uint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe uint GetRawInputDeviceList(RAWINPUTDEVICELIST* pRawInputDeviceList, ref uint puiNumDevices, uint cbSize)
        {
            // Pins the caller's count the same way as GetRegisteredRawInputDevices.
            fixed (uint* ppuiNumDevices = &puiNumDevices)
            {
                return GetRawInputDeviceList(pRawInputDeviceList, ppuiNumDevices, cbSize);
            }
        }

        /// <inheritdoc cref="GetCurrentInputMessageSource(INPUT_MESSAGE_SOURCE*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL GetCurrentInputMessageSource(out INPUT_MESSAGE_SOURCE inputMessageSource)
        {
            // The out struct is pinned, so the native call fills the caller's variable directly.
            fixed (INPUT_MESSAGE_SOURCE* pinputMessageSource = &inputMessageSource)
            {
                return GetCurrentInputMessageSource(pinputMessageSource);
            }
        }

        /// <inheritdoc cref="GetCIMSSM(INPUT_MESSAGE_SOURCE*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL GetCIMSSM(out INPUT_MESSAGE_SOURCE inputMessageSource)
        {
            // Pins the out struct in the same way as GetCurrentInputMessageSource.
            fixed (INPUT_MESSAGE_SOURCE* pinputMessageSource = &inputMessageSource)
            {
                return GetCIMSSM(pinputMessageSource);
            }
        }

        /// <inheritdoc cref="LoadKeyboardLayout(PCWSTR, ACTIVATE_KEYBOARD_LAYOUT_FLAGS)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe UnloadKeyboardLayoutSafeHandle LoadKeyboardLayout([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwszKLID, ACTIVATE_KEYBOARD_LAYOUT_FLAGS Flags)
        {
            // Pins the identifier string, which is null-terminated in memory; a null string
            // becomes a null pointer.
            fixed (char* ppwszKLID = pwszKLID)
            {
                // The returned layout handle is wrapped with true, so the new
                // UnloadKeyboardLayoutSafeHandle holds it as owned.
                return new UnloadKeyboardLayoutSafeHandle(LoadKeyboardLayout(ppwszKLID, Flags), true);
            }
        }

        /// <inheritdoc cref="ActivateKeyboardLayout(HKL, ACTIVATE_KEYBOARD_LAYOUT_FLAGS)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static UnloadKeyboardLayoutSafeHandle ActivateKeyboardLayout(global::System.Runtime.InteropServices.SafeHandle hkl, ACTIVATE_KEYBOARD_LAYOUT_FLAGS Flags)
        {
            // Guard flag for the input layout handle.
            bool hklAddRef = false;
            try
            {
                // Swap hkl managed object with handle value.
                if (hkl is not null)
                    hkl.DangerousAddRef(ref hklAddRef);
                // The input layout handle is required, so null throws before the native call.
                HKL __local_hkl = hkl is null ? throw new ArgumentNullException(nameof(hkl)) : (HKL)hkl.DangerousGetHandle();
                // The HKL returned by the native call gets its own owning wrapper, while the input
                // hkl stays with its original SafeHandle.
                return new UnloadKeyboardLayoutSafeHandle(ActivateKeyboardLayout(__local_hkl, Flags), true);
            }
            finally
            {
                // Releases only the reference on the input handle; the returned wrapper is
                // unaffected.
                if (hklAddRef)
                    hkl.DangerousRelease();
            }
        }

        /// <inheritdoc cref="ToUnicodeEx(uint, uint, byte*, PWSTR, int, uint, HKL)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        internal static unsafe int ToUnicodeEx(uint wVirtKey, uint wScanCode, ReadOnlySpan<byte> lpKeyState, Span<char> pwszBuff, uint wFlags, global::System.Runtime.InteropServices.SafeHandle dwhkl)
        {
            // Guard flag for the optional layout handle, checked in finally.
            bool dwhklAddRef = false;
            try
            {
                // Both spans are pinned before any check runs, so an empty output span is passed
                // as a null pointer with length 0.
                fixed (char* ppwszBuff = &pwszBuff.GetPinnableReference())
                {
                    fixed (byte* plpKeyState = &lpKeyState.GetPinnableReference())
                    {
                        // The key-state table must hold at least 256 bytes, one per virtual-key
                        // code. A shorter span throws before any add-ref, so finally has nothing
                        // to release.
                        if (lpKeyState.Length < 256)
                        {
                            throw new ArgumentException();
                        }

                        // Swap dwhkl managed object with handle value.
                        if (dwhkl is not null)
                            dwhkl.DangerousAddRef(ref dwhklAddRef);
                        // A null dwhkl becomes a zero HKL rather than throwing.
                        HKL __local_dwhkl = dwhkl is null ? new HKL(default) : (HKL)dwhkl.DangerousGetHandle();
                        // pwszBuff.Length is passed as the output capacity, and the int result
                        // from the native call is returned unchanged.
                        return ToUnicodeEx(wVirtKey, wScanCode, plpKeyState, ppwszBuff, pwszBuff.Length, wFlags, __local_dwhkl);
                    }
                }
            }
            finally
            {
                // Releases the layout reference on every exit path.
                if (dwhklAddRef)
                    dwhkl.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetKeyboardLayoutName(PWSTR)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL GetKeyboardLayoutName(Span<char> pwszKLID)
        {
            // Only a pointer is passed, not the span's length, so the caller must size pwszKLID
            // for whatever the native call writes.
            fixed (char* ppwszKLID = &pwszKLID.GetPinnableReference())
            {
                return GetKeyboardLayoutName(new PWSTR(ppwszKLID));
            }
        }

        /// <inheritdoc cref="GetKeyboardLayoutList(int, HKL*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe int GetKeyboardLayoutList(int nBuff, out UnloadKeyboardLayoutSafeHandle lpList)
        {
            // At least one element is allocated, so element 0 exists even when nBuff is 0. For
            // example, nBuff = 0 gives a one-element array that stays default, while nBuff = 4
            // gives four slots.
            HKL[] tmp_lpList = new HKL[Math.Max(nBuff, 1)];
            int __retVal;
            fixed (HKL* ptmp_lpList = tmp_lpList)
            {
                // The native call fills the pinned array, and its int result is kept as the return
                // value.
                __retVal = GetKeyboardLayoutList(nBuff, ptmp_lpList);
            }
            // Only element 0 is returned, wrapped with false, so the wrapper does not own it; the
            // other filled entries are not returned, and with nBuff = 0 the wrapped value is the
            // default HKL.
            lpList = new UnloadKeyboardLayoutSafeHandle(tmp_lpList[0], false);
            return __retVal;
        }

        /// <inheritdoc cref="GetKeyboardLayout(uint)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static UnloadKeyboardLayoutSafeHandle GetKeyboardLayout_SafeHandle(uint idThread)
        {
            // The layout handle for idThread is wrapped with true, so the returned
            // UnloadKeyboardLayoutSafeHandle holds it as owned.
            return new UnloadKeyboardLayoutSafeHandle(GetKeyboardLayout(idThread), true);
        }

        /// <inheritdoc cref="GetMouseMovePointsEx(uint, MOUSEMOVEPOINT*, MOUSEMOVEPOINT*, int, GET_MOUSE_MOVE_POINTS_EX_RESOLUTION)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        internal static unsafe int GetMouseMovePointsEx(uint cbSize, in MOUSEMOVEPOINT lppt, Span<MOUSEMOVEPOINT> lpptBuf, GET_MOUSE_MOVE_POINTS_EX_RESOLUTION resolution)
        {
            // lpptBuf's length becomes the buffer's point count; for example, a 64-element span
            // lets the native call store up to 64 points.
            fixed (MOUSEMOVEPOINT* plpptBuf = &lpptBuf.GetPinnableReference())
            {
                // lppt is an in parameter, so it is pinned and only read through its pointer.
                fixed (MOUSEMOVEPOINT* plppt = &lppt)
                {
                    return GetMouseMovePointsEx(cbSize, plppt, plpptBuf, lpptBuf.Length, resolution);
                }
            }
        }

        /// <inheritdoc cref="TrackMouseEvent(TRACKMOUSEEVENT*)"/>
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        internal static unsafe BOOL TrackMouseEvent(ref TRACKMOUSEEVENT lpEventTrack)
        {
            // lpEventTrack is pinned by ref, so the native call reads it and can write into it in
            // place.
            fixed (TRACKMOUSEEVENT* plpEventTrack = &lpEventTrack)
            {
                return TrackMouseEvent(plpEventTrack);
            }
        }
    }
}
