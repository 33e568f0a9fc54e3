using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.Graphics.Gdi;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[Flags]
internal enum DRAW_TEXT_FORMAT : uint
{
    DT_BOTTOM = 0x8u,
    DT_CALCRECT = 0x400u,
    DT_CENTER = 0x1u,
    DT_EDITCONTROL = 0x2000u,
    DT_END_ELLIPSIS = 0x8000u,
    DT_EXPANDTABS = 0x40u,
    DT_EXTERNALLEADING = 0x200u,
    DT_HIDEPREFIX = 0x100000u,
    DT_INTERNAL = 0x1000u,
    DT_LEFT = 0x0u,
    DT_MODIFYSTRING = 0x10000u,
    DT_NOCLIP = 0x100u,
    DT_NOFULLWIDTHCHARBREAK = 0x80000u,
    DT_NOPREFIX = 0x800u,
    DT_PATH_ELLIPSIS = 0x4000u,
    DT_PREFIXONLY = 0x200000u,
    DT_RIGHT = 0x2u,
    DT_RTLREADING = 0x20000u,
    DT_SINGLELINE = 0x20u,
    DT_TABSTOP = 0x80u,
    DT_TOP = 0x0u,
    DT_VCENTER = 0x4u,
    DT_WORDBREAK = 0x10u,
    DT_WORD_ELLIPSIS = 0x40000u,
}
