/*
 * Wraps Win32 menu, window-property, window-text and window-rectangle calls so callers can pass
 * SafeHandle, Span<char>, string and ref, in or out structs instead of raw handles and pointers.
 * Each SafeHandle parameter is reference-counted with DangerousAddRef before its raw value is
 * read, handed to the same-named native overload, and released in a finally block only if the
 * increment succeeded, so the handle cannot be closed mid-call. Strings, spans and structs are
 * pinned with fixed for the length of the native call only. Most required handles throw
 * ArgumentNullException on null, but GetMenuItemCount, the bitmaps of SetMenuItemBitmaps,
 * DragObject's cursor and SetProp's data pass zero instead. Methods returning menus wrap them in
 * DestroyMenuSafeHandle, owning the handle only when the menu was just created.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32
{
    internal static partial class PInvoke
    {
        /// <summary>
        /// Copies a menu item's text into the caller's buffer and returns the count the native call
        /// reports; the span length is passed as the capacity, so it must leave room for the
        /// terminating null. For example, a 16-char span and an item labelled "Save" yields 4, with
        /// the label in positions 0 to 3. Unlike most methods here it has no
        /// OverloadResolutionPriority attribute.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        internal static unsafe int GetMenuString(SafeHandle hMenu, uint uIDItem, Span<char> lpString, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS flags)
        {
            // DangerousAddRef sets this to true only once the count was actually raised; the
            // finally block checks it so that a null handle, or an AddRef that throws on a closed
            // handle, never leads to a release without a matching increment.
            bool hMenuemptyAdded = false;

            try
            {
                // An empty span pins to a null pointer, so Span<char>.Empty sends a null buffer
                // with a capacity of zero.
                fixed (char* lpStringLocal = &lpString.GetPinnableReference())
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                    if (hMenu != null)
                    {
                        // The extra reference keeps the SafeHandle from closing the menu while
                        // native code uses the raw value read next; reading the raw value first
                        // would leave a gap in which another thread could dispose it.
                        hMenu.DangerousAddRef(ref hMenuemptyAdded);
                        hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                    }
                    else
                    {
                        // Thrown inside the try after pinning; the flag is still false, so the
                        // finally block never touches the null handle.
                        throw new System.ArgumentNullException(nameof(hMenu));
                    }

                    // Binds to the overload taking HMENU and a raw character pointer rather than
                    // back to this method, because every argument is already a native type.
                    int __result = GetMenuString(hMenuLocal, uIDItem, (PWSTR)lpStringLocal, lpString.Length, flags);
                    return __result;
                }
            }
            finally
            {
                // Runs on every exit path, including when the native call throws, which keeps the
                // reference count balanced.
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Returns the native state flags of one item; in Win32 a missing item yields 0xFFFFFFFF,
        /// so compare against uint.MaxValue before testing bits. OverloadResolutionPriority(1)
        /// makes the compiler prefer this SafeHandle overload when a call could bind to it and to a
        /// lower-priority one.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static uint GetMenuState(SafeHandle hMenu, uint uId, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags)
        {
            bool hMenuemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hMenu));
                }

                uint __result = GetMenuState(hMenuLocal, uId, uFlags);
                return __result;
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Wraps the returned menu in a DestroyMenuSafeHandle created with ownsHandle set to false,
        /// since the menu belongs to the window.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static DestroyMenuSafeHandle GetSystemMenu_SafeHandle(Windows.Win32.Foundation.HWND hWnd, Windows.Win32.Foundation.BOOL bRevert)
        {
            // Disposing this wrapper leaves the window's menu alone; when the native call returns
            // null, as when bRevert resets the menu, the wrapper holds a zero handle.
            DestroyMenuSafeHandle __result = new DestroyMenuSafeHandle((nint)GetSystemMenu(hWnd, bRevert), false);
            return __result;
        }

        /// <summary>
        /// Returns an empty menu bar wrapped with ownsHandle true, so the caller must dispose the
        /// wrapper to let it run its release logic, unlike GetSystemMenu_SafeHandle and GetSubMenu,
        /// which never own what they return.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static DestroyMenuSafeHandle CreateMenu_SafeHandle()
        {
            DestroyMenuSafeHandle __result = new DestroyMenuSafeHandle((nint)CreateMenu(), true);
            return __result;
        }

        /// <summary>
        /// Same ownership as CreateMenu_SafeHandle but for a drop-down or shortcut menu; the
        /// wrapper holds zero if native creation failed.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static DestroyMenuSafeHandle CreatePopupMenu_SafeHandle()
        {
            DestroyMenuSafeHandle __result = new DestroyMenuSafeHandle((nint)CreatePopupMenu(), true);
            return __result;
        }

        /// <summary>
        /// uCheck is a plain uint, not the flags enum used by EnableMenuItem, so callers cast
        /// MENU_ITEM_FLAGS values themselves. In Win32 the result is the item's previous check
        /// state, or 0xFFFFFFFF when the item is missing.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static uint CheckMenuItem(SafeHandle hMenu, uint uIDCheckItem, uint uCheck)
        {
            bool hMenuemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hMenu));
                }

                uint __result = CheckMenuItem(hMenuLocal, uIDCheckItem, uCheck);
                return __result;
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// In Win32 the native result carries the item's previous enabled state, or -1 when the
        /// item does not exist, so the BOOL value here is more than a plain success flag.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static Windows.Win32.Foundation.BOOL EnableMenuItem(SafeHandle hMenu, uint uIDEnableItem, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uEnable)
        {
            bool hMenuemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hMenu));
                }

                Windows.Win32.Foundation.BOOL __result = EnableMenuItem(hMenuLocal, uIDEnableItem, uEnable);
                return __result;
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// The parent menu is kept referenced only for the call. The returned submenu wrapper is
        /// created with ownsHandle set to false and outlives that reference.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static DestroyMenuSafeHandle GetSubMenu(SafeHandle hMenu, int nPos)
        {
            bool hMenuemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hMenu));
                }

                // If position nPos does not hold a drop-down, the native call returns null and the
                // wrapper holds zero; for example, nPos 2 on a bar whose third item is a plain
                // command gives a zero handle. Deleting the parent item with DeleteMenu destroys
                // the submenu, after which this wrapper's value is stale.
                DestroyMenuSafeHandle __result = new DestroyMenuSafeHandle((nint)GetSubMenu(hMenuLocal, nPos), false);
                return __result;
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Positions are zero-based; in Win32 a position holding a submenu, or one out of range,
        /// returns 0xFFFFFFFF, that is uint.MaxValue or 4294967295, rather than a command ID.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static uint GetMenuItemID(SafeHandle hMenu, int nPos)
        {
            bool hMenuemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hMenu));
                }

                uint __result = GetMenuItemID(hMenuLocal, nPos);
                return __result;
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Unlike the other menu methods, a null handle is not rejected here: zero is passed, and
        /// the native call reports failure with -1 rather than an exception.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static int GetMenuItemCount(SafeHandle hMenu)
        {
            bool hMenuemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    // No AddRef happens on this path, so the flag stays false and the finally
                    // block releases nothing.
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)IntPtr.Zero;
                }

                int __result = GetMenuItemCount(hMenuLocal);
                return __result;
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// uIDNewItem is nuint because, when uFlags includes MF_POPUP, it carries a submenu handle
        /// instead of a command ID. With MF_BYPOSITION, uPosition is a zero-based index before
        /// which the item goes; otherwise it is a command ID.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL InsertMenu(SafeHandle hMenu, uint uPosition, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags, nuint uIDNewItem, string? lpNewItem)
        {
            bool hMenuemptyAdded = false;

            try
            {
                // fixed on a null string yields a null pointer without throwing, as used with
                // flags such as MF_SEPARATOR; a non-null string is passed with its terminating
                // null and stays pinned only until the call returns.
                fixed (char* lpNewItemLocal = lpNewItem)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                    if (hMenu != null)
                    {
                        hMenu.DangerousAddRef(ref hMenuemptyAdded);
                        hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                    }
                    else
                    {
                        throw new System.ArgumentNullException(nameof(hMenu));
                    }

                    Windows.Win32.Foundation.BOOL __result = InsertMenu(hMenuLocal, uPosition, uFlags, uIDNewItem, (PCWSTR)lpNewItemLocal);
                    return __result;
                }
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Same marshalling as InsertMenu without a position: the item goes after the last existing
        /// one. When uIDNewItem carries a submenu handle, destroying this parent menu later also
        /// destroys that submenu.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL AppendMenu(SafeHandle hMenu, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags, nuint uIDNewItem, string? lpNewItem)
        {
            bool hMenuemptyAdded = false;

            try
            {
                fixed (char* lpNewItemLocal = lpNewItem)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                    if (hMenu != null)
                    {
                        hMenu.DangerousAddRef(ref hMenuemptyAdded);
                        hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                    }
                    else
                    {
                        throw new System.ArgumentNullException(nameof(hMenu));
                    }

                    Windows.Win32.Foundation.BOOL __result = AppendMenu(hMenuLocal, uFlags, uIDNewItem, (PCWSTR)lpNewItemLocal);
                    return __result;
                }
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Parameter name hMnu stands as declared. The item found by uPosition is replaced rather
        /// than added to, and uPosition is read as an index or a command ID depending on
        /// MF_BYPOSITION in uFlags.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL ModifyMenu(SafeHandle hMnu, uint uPosition, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags, nuint uIDNewItem, string? lpNewItem)
        {
            bool hMnuemptyAdded = false;

            try
            {
                fixed (char* lpNewItemLocal = lpNewItem)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hMnuLocal;
                    if (hMnu != null)
                    {
                        hMnu.DangerousAddRef(ref hMnuemptyAdded);
                        hMnuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMnu.DangerousGetHandle();
                    }
                    else
                    {
                        throw new System.ArgumentNullException(nameof(hMnu));
                    }

                    Windows.Win32.Foundation.BOOL __result = ModifyMenu(hMnuLocal, uPosition, uFlags, uIDNewItem, (PCWSTR)lpNewItemLocal);
                    return __result;
                }
            }
            finally
            {
                if (hMnuemptyAdded)
                {
                    hMnu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Detaches the item; for a drop-down item the submenu itself survives, so a handle
        /// obtained earlier through GetSubMenu stays usable and becomes the caller's to free.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static Windows.Win32.Foundation.BOOL RemoveMenu(SafeHandle hMenu, uint uPosition, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags)
        {
            bool hMenuemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hMenu));
                }

                Windows.Win32.Foundation.BOOL __result = RemoveMenu(hMenuLocal, uPosition, uFlags);
                return __result;
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Unlike RemoveMenu, the Win32 call destroys the submenu of a drop-down item, so any
        /// non-owning wrapper from GetSubMenu for it then refers to a destroyed menu.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static Windows.Win32.Foundation.BOOL DeleteMenu(SafeHandle hMenu, uint uPosition, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags)
        {
            bool hMenuemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hMenu));
                }

                Windows.Win32.Foundation.BOOL __result = DeleteMenu(hMenuLocal, uPosition, uFlags);
                return __result;
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Three handles are referenced independently, each with its own flag; if the second AddRef
        /// throws, the first flag is already true and the finally block still releases the menu.
        /// Null bitmaps are allowed and pass zero, which in Win32 removes that bitmap and restores
        /// the default look.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static Windows.Win32.Foundation.BOOL SetMenuItemBitmaps(SafeHandle hMenu, uint uPosition, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags, SafeHandle hBitmapUnchecked, SafeHandle hBitmapChecked)
        {
            bool hMenuemptyAdded = false;

            bool hBitmapUncheckedemptyAdded = false;

            bool hBitmapCheckedemptyAdded = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hMenu));
                }

                Windows.Win32.Graphics.Gdi.HBITMAP hBitmapUncheckedLocal;
                if (hBitmapUnchecked != null)
                {
                    hBitmapUnchecked.DangerousAddRef(ref hBitmapUncheckedemptyAdded);
                    hBitmapUncheckedLocal = (Windows.Win32.Graphics.Gdi.HBITMAP)hBitmapUnchecked.DangerousGetHandle();
                }
                else
                {
                    // Zero here is a valid value for the native call, not an error; no reference
                    // is taken, so nothing is released.
                    hBitmapUncheckedLocal = (Windows.Win32.Graphics.Gdi.HBITMAP)IntPtr.Zero;
                }

                Windows.Win32.Graphics.Gdi.HBITMAP hBitmapCheckedLocal;
                if (hBitmapChecked != null)
                {
                    hBitmapChecked.DangerousAddRef(ref hBitmapCheckedemptyAdded);
                    hBitmapCheckedLocal = (Windows.Win32.Graphics.Gdi.HBITMAP)hBitmapChecked.DangerousGetHandle();
                }
                else
                {
                    hBitmapCheckedLocal = (Windows.Win32.Graphics.Gdi.HBITMAP)IntPtr.Zero;
                }

                Windows.Win32.Foundation.BOOL __result = SetMenuItemBitmaps(hMenuLocal, uPosition, uFlags, hBitmapUncheckedLocal, hBitmapCheckedLocal);
                return __result;
            }
            finally
            {
                // Each release undoes only its own successful AddRef, so the order of these three
                // checks does not matter.
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }

                if (hBitmapUncheckedemptyAdded)
                {
                    hBitmapUnchecked.DangerousRelease();
                }

                if (hBitmapCheckedemptyAdded)
                {
                    hBitmapChecked.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Parameters keep the names param0 and param1. The caller must fill cbSize and fMask in
        /// param1 before the call; the native side then writes the requested fields back through
        /// the pinned pointer.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL GetMenuInfo(SafeHandle param0, ref Windows.Win32.UI.WindowsAndMessaging.MENUINFO param1)
        {
            bool param0emptyAdded = false;

            try
            {
                // A ref may point into a heap object, so pinning stops the garbage collector from
                // moving it while native code holds the pointer.
                fixed (Windows.Win32.UI.WindowsAndMessaging.MENUINFO* param1Local = &param1)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU param0Local;
                    if (param0 != null)
                    {
                        param0.DangerousAddRef(ref param0emptyAdded);
                        param0Local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)param0.DangerousGetHandle();
                    }
                    else
                    {
                        throw new System.ArgumentNullException(nameof(param0));
                    }

                    Windows.Win32.Foundation.BOOL __result = GetMenuInfo(param0Local, param1Local);
                    return __result;
                }
            }
            finally
            {
                if (param0emptyAdded)
                {
                    param0.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// in marks param1 as read-only input; as with GetMenuInfo, cbSize and fMask must be set,
        /// and only fields selected by fMask are applied to the menu.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL SetMenuInfo(SafeHandle param0, in Windows.Win32.UI.WindowsAndMessaging.MENUINFO param1)
        {
            bool param0emptyAdded = false;

            try
            {
                fixed (Windows.Win32.UI.WindowsAndMessaging.MENUINFO* param1Local = &param1)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU param0Local;
                    if (param0 != null)
                    {
                        param0.DangerousAddRef(ref param0emptyAdded);
                        param0Local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)param0.DangerousGetHandle();
                    }
                    else
                    {
                        throw new System.ArgumentNullException(nameof(param0));
                    }

                    Windows.Win32.Foundation.BOOL __result = SetMenuInfo(param0Local, param1Local);
                    return __result;
                }
            }
            finally
            {
                if (param0emptyAdded)
                {
                    param0.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// cbSize and fMask in lpmi choose which fields apply; when MIIM_STRING is set, dwTypeData
        /// points at text the caller must keep alive and unmoved for the call, since only the
        /// struct itself is pinned here. fByPosition true makes item a zero-based index, false a
        /// command ID.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL InsertMenuItem(SafeHandle hmenu, uint item, Windows.Win32.Foundation.BOOL fByPosition, in Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW lpmi)
        {
            bool hmenuemptyAdded = false;

            try
            {
                fixed (Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW* lpmiLocal = &lpmi)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hmenuLocal;
                    if (hmenu != null)
                    {
                        hmenu.DangerousAddRef(ref hmenuemptyAdded);
                        hmenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hmenu.DangerousGetHandle();
                    }
                    else
                    {
                        throw new System.ArgumentNullException(nameof(hmenu));
                    }

                    Windows.Win32.Foundation.BOOL __result = InsertMenuItem(hmenuLocal, item, fByPosition, lpmiLocal);
                    return __result;
                }
            }
            finally
            {
                if (hmenuemptyAdded)
                {
                    hmenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// ref lets the native call fill lpmii; to read an item's text, set dwTypeData to a buffer
        /// and cch to its capacity, and the call updates cch with the text length.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL GetMenuItemInfo(SafeHandle hmenu, uint item, Windows.Win32.Foundation.BOOL fByPosition, ref Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW lpmii)
        {
            bool hmenuemptyAdded = false;

            try
            {
                fixed (Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW* lpmiiLocal = &lpmii)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hmenuLocal;
                    if (hmenu != null)
                    {
                        hmenu.DangerousAddRef(ref hmenuemptyAdded);
                        hmenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hmenu.DangerousGetHandle();
                    }
                    else
                    {
                        throw new System.ArgumentNullException(nameof(hmenu));
                    }

                    Windows.Win32.Foundation.BOOL __result = GetMenuItemInfo(hmenuLocal, item, fByPosition, lpmiiLocal);
                    return __result;
                }
            }
            finally
            {
                if (hmenuemptyAdded)
                {
                    hmenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Parameter name fByPositon stands as declared; it selects between position and command ID
        /// like fByPosition in InsertMenuItem.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL SetMenuItemInfo(SafeHandle hmenu, uint item, Windows.Win32.Foundation.BOOL fByPositon, in Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW lpmii)
        {
            bool hmenuemptyAdded = false;

            try
            {
                fixed (Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW* lpmiiLocal = &lpmii)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hmenuLocal;
                    if (hmenu != null)
                    {
                        hmenu.DangerousAddRef(ref hmenuemptyAdded);
                        hmenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hmenu.DangerousGetHandle();
                    }
                    else
                    {
                        throw new System.ArgumentNullException(nameof(hmenu));
                    }

                    Windows.Win32.Foundation.BOOL __result = SetMenuItemInfo(hmenuLocal, item, fByPositon, lpmiiLocal);
                    return __result;
                }
            }
            finally
            {
                if (hmenuemptyAdded)
                {
                    hmenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// fByPos is a uint rather than BOOL: nonzero asks for a zero-based position, zero for a
        /// command ID. Win32 returns 0xFFFFFFFF when the menu has no default item.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static uint GetMenuDefaultItem(SafeHandle hMenu, uint fByPos, Windows.Win32.UI.WindowsAndMessaging.GET_MENU_DEFAULT_ITEM_FLAGS gmdiFlags)
        {
            bool hMenuemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hMenu));
                }

                uint __result = GetMenuDefaultItem(hMenuLocal, fByPos, gmdiFlags);
                return __result;
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// In Win32, passing uItem as 0xFFFFFFFF, that is uint.MaxValue, clears the default item
        /// instead of setting one.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static Windows.Win32.Foundation.BOOL SetMenuDefaultItem(SafeHandle hMenu, uint uItem, uint fByPos)
        {
            bool hMenuemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hMenu));
                }

                Windows.Win32.Foundation.BOOL __result = SetMenuDefaultItem(hMenuLocal, uItem, fByPos);
                return __result;
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// hWnd stays a plain HWND and is not reference-counted; only the menu needs AddRef. The
        /// rectangle comes back in screen coordinates, and uItem is a zero-based position.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL GetMenuItemRect(Windows.Win32.Foundation.HWND hWnd, SafeHandle hMenu, uint uItem, out Windows.Win32.Foundation.RECT lprcItem)
        {
            bool hMenuemptyAdded = false;

            try
            {
                fixed (Windows.Win32.Foundation.RECT* lprcItemLocal = &lprcItem)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                    if (hMenu != null)
                    {
                        hMenu.DangerousAddRef(ref hMenuemptyAdded);
                        hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                    }
                    else
                    {
                        throw new System.ArgumentNullException(nameof(hMenu));
                    }

                    Windows.Win32.Foundation.BOOL __result = GetMenuItemRect(hWnd, hMenuLocal, uItem, lprcItemLocal);
                    return __result;
                }
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// ptScreen is in screen coordinates, such as a cursor position; the result is a zero-based
        /// item position, or -1 when no item lies under the point.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static int MenuItemFromPoint(Windows.Win32.Foundation.HWND hWnd, SafeHandle hMenu, System.Drawing.Point ptScreen)
        {
            bool hMenuemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenuLocal;
                if (hMenu != null)
                {
                    hMenu.DangerousAddRef(ref hMenuemptyAdded);
                    hMenuLocal = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hMenu));
                }

                int __result = MenuItemFromPoint(hWnd, hMenuLocal, ptScreen);
                return __result;
            }
            finally
            {
                if (hMenuemptyAdded)
                {
                    hMenu.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Carries no SupportedOSPlatform attribute, so the platform analyzer raises no version
        /// warning for callers. A null cursor is allowed and passed as zero, and data is nuint so
        /// it can hold pointer-sized values.
        /// </summary>
        [OverloadResolutionPriority(1)]
        internal static uint DragObject(Windows.Win32.Foundation.HWND hwndParent, Windows.Win32.Foundation.HWND hwndFrom, uint fmt, nuint data, SafeHandle hcur)
        {
            bool hcuremptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HCURSOR hcurLocal;
                if (hcur != null)
                {
                    hcur.DangerousAddRef(ref hcuremptyAdded);
                    hcurLocal = (Windows.Win32.UI.WindowsAndMessaging.HCURSOR)hcur.DangerousGetHandle();
                }
                else
                {
                    hcurLocal = (Windows.Win32.UI.WindowsAndMessaging.HCURSOR)IntPtr.Zero;
                }

                uint __result = DragObject(hwndParent, hwndFrom, fmt, data, hcurLocal);
                return __result;
            }
            finally
            {
                if (hcuremptyAdded)
                {
                    hcur.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// hDC is a raw HDC with no reference counting, while hIcon is a SafeHandle that must be
        /// non-null; the icon's upper-left corner goes at X, Y in the DC's logical units.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static Windows.Win32.Foundation.BOOL DrawIcon(Windows.Win32.Graphics.Gdi.HDC hDC, int X, int Y, SafeHandle hIcon)
        {
            bool hIconemptyAdded = false;

            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HICON hIconLocal;
                if (hIcon != null)
                {
                    hIcon.DangerousAddRef(ref hIconemptyAdded);
                    hIconLocal = (Windows.Win32.UI.WindowsAndMessaging.HICON)hIcon.DangerousGetHandle();
                }
                else
                {
                    throw new System.ArgumentNullException(nameof(hIcon));
                }

                Windows.Win32.Foundation.BOOL __result = DrawIcon(hDC, X, Y, hIconLocal);
                return __result;
            }
            finally
            {
                if (hIconemptyAdded)
                {
                    hIcon.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Its attribute names windows6.0.6000, a later version than the windows5.0 on the other
        /// methods here. Both out ints are pinned for the native writes, and the nesting order of
        /// the two fixed blocks has no effect on the result.
        /// </summary>
        [SupportedOSPlatform("windows6.0.6000")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL GetScrollRange(Windows.Win32.Foundation.HWND hWnd, Windows.Win32.UI.WindowsAndMessaging.SCROLLBAR_CONSTANTS nBar, out int lpMinPos, out int lpMaxPos)
        {
            fixed (int* lpMaxPosLocal = &lpMaxPos)
            {
                fixed (int* lpMinPosLocal = &lpMinPos)
                {
                    Windows.Win32.Foundation.BOOL __result = GetScrollRange(hWnd, nBar, lpMinPosLocal, lpMaxPosLocal);
                    return __result;
                }
            }
        }

        /// <summary>
        /// The window property stores the raw handle value, while the reference taken here is
        /// dropped when the call returns, so the SafeHandle passed in must stay open as long as the
        /// window keeps the property. A null hData stores zero.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL SetProp(Windows.Win32.Foundation.HWND hWnd, string lpString, SafeHandle? hData)
        {
            bool hDataemptyAdded = false;

            try
            {
                fixed (char* lpStringLocal = lpString)
                {
                    Windows.Win32.Foundation.HANDLE hDataLocal;
                    if (hData != null)
                    {
                        hData.DangerousAddRef(ref hDataemptyAdded);
                        hDataLocal = (Windows.Win32.Foundation.HANDLE)hData.DangerousGetHandle();
                    }
                    else
                    {
                        hDataLocal = (Windows.Win32.Foundation.HANDLE)IntPtr.Zero;
                    }

                    Windows.Win32.Foundation.BOOL __result = SetProp(hWnd, (PCWSTR)lpStringLocal, hDataLocal);
                    return __result;
                }
            }
            finally
            {
                if (hDataemptyAdded)
                {
                    hData.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// The value is wrapped in a SafeFileHandle created with ownsHandle true, so disposing or
        /// finalizing that wrapper runs its release on the stored value; a missing property yields
        /// a wrapper around zero.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Microsoft.Win32.SafeHandles.SafeFileHandle GetProp(Windows.Win32.Foundation.HWND hWnd, string lpString)
        {
            fixed (char* lpStringLocal = lpString)
            {
                Microsoft.Win32.SafeHandles.SafeFileHandle __result = new Microsoft.Win32.SafeHandles.SafeFileHandle((nint)GetProp(hWnd, (PCWSTR)lpStringLocal), true);
                return __result;
            }
        }

        /// <summary>
        /// Takes the entry off the window's property list and returns the stored value in the same
        /// kind of owning SafeFileHandle as GetProp.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Microsoft.Win32.SafeHandles.SafeFileHandle RemoveProp(Windows.Win32.Foundation.HWND hWnd, string lpString)
        {
            fixed (char* lpStringLocal = lpString)
            {
                Microsoft.Win32.SafeHandles.SafeFileHandle __result = new Microsoft.Win32.SafeHandles.SafeFileHandle((nint)RemoveProp(hWnd, (PCWSTR)lpStringLocal), true);
                return __result;
            }
        }

        /// <summary>
        /// A null string is pinned as a null pointer and passed on as is.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL SetWindowText(Windows.Win32.Foundation.HWND hWnd, string? lpString)
        {
            fixed (char* lpStringLocal = lpString)
            {
                Windows.Win32.Foundation.BOOL __result = SetWindowText(hWnd, (PCWSTR)lpStringLocal);
                return __result;
            }
        }

        /// <summary>
        /// The span length is the maximum count including the terminating null, and the result
        /// counts the characters copied without it; a 5-char span for a 9-char title gives 4. This
        /// method has no OverloadResolutionPriority attribute.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        internal static unsafe int GetWindowText(Windows.Win32.Foundation.HWND hWnd, Span<char> lpString)
        {
            fixed (char* lpStringLocal = &lpString.GetPinnableReference())
            {
                int __result = GetWindowText(hWnd, (PWSTR)lpStringLocal, lpString.Length);
                return __result;
            }
        }

        /// <summary>
        /// Coordinates are relative to the client area, so left and top come back as zero and right
        /// and bottom give the width and height.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL GetClientRect(Windows.Win32.Foundation.HWND hWnd, out Windows.Win32.Foundation.RECT lpRect)
        {
            fixed (Windows.Win32.Foundation.RECT* lpRectLocal = &lpRect)
            {
                Windows.Win32.Foundation.BOOL __result = GetClientRect(hWnd, lpRectLocal);
                return __result;
            }
        }

        /// <summary>
        /// Unlike GetClientRect, the result is in screen coordinates and includes the window frame.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL GetWindowRect(Windows.Win32.Foundation.HWND hWnd, out Windows.Win32.Foundation.RECT lpRect)
        {
            fixed (Windows.Win32.Foundation.RECT* lpRectLocal = &lpRect)
            {
                Windows.Win32.Foundation.BOOL __result = GetWindowRect(hWnd, lpRectLocal);
                return __result;
            }
        }

        /// <summary>
        /// lpRect goes in as the desired client area and comes out enlarged to the full window size
        /// for dwStyle; for example, a client rect of 0,0,800,600 grows outward, so left and top
        /// usually become negative. bMenu adds room for a menu bar.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL AdjustWindowRect(ref Windows.Win32.Foundation.RECT lpRect, Windows.Win32.UI.WindowsAndMessaging.WINDOW_STYLE dwStyle, Windows.Win32.Foundation.BOOL bMenu)
        {
            fixed (Windows.Win32.Foundation.RECT* lpRectLocal = &lpRect)
            {
                Windows.Win32.Foundation.BOOL __result = AdjustWindowRect(lpRectLocal, dwStyle, bMenu);
                return __result;
            }
        }

        /// <summary>
        /// Same in-place conversion as AdjustWindowRect, with dwExStyle also counted, since
        /// extended styles such as a client edge change the frame size.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        [OverloadResolutionPriority(1)]
        internal static unsafe Windows.Win32.Foundation.BOOL AdjustWindowRectEx(ref Windows.Win32.Foundation.RECT lpRect, Windows.Win32.UI.WindowsAndMessaging.WINDOW_STYLE dwStyle, Windows.Win32.Foundation.BOOL bMenu, Windows.Win32.UI.WindowsAndMessaging.WINDOW_EX_STYLE dwExStyle)
        {
            fixed (Windows.Win32.Foundation.RECT* lpRectLocal = &lpRect)
            {
                Windows.Win32.Foundation.BOOL __result = AdjustWindowRectEx(lpRectLocal, dwStyle, bMenu, dwExStyle);
                return __result;
            }
        }
    }
}
