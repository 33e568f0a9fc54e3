using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.Graphics.Gdi;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[Flags]
internal enum DRAW_EDGE_FLAGS : uint
{
    BF_ADJUST = 0x2000u,
    BF_BOTTOM = 0x8u,
    BF_BOTTOMLEFT = 0x9u,
    BF_BOTTOMRIGHT = 0xcu,
    BF_DIAGONAL = 0x10u,
    BF_DIAGONAL_ENDBOTTOMLEFT = 0x19u,
    BF_DIAGONAL_ENDBOTTOMRIGHT = 0x1cu,
    BF_DIAGONAL_ENDTOPLEFT = 0x13u,
    BF_DIAGONAL_ENDTOPRIGHT = 0x16u,
    BF_FLAT = 0x4000u,
    BF_LEFT = 0x1u,
    BF_MIDDLE = 0x800u,
    BF_MONO = 0x8000u,
    BF_RECT = 0xfu,
    BF_RIGHT = 0x4u,
    BF_SOFT = 0x1000u,
    BF_TOP = 0x2u,
    BF_TOPLEFT = 0x3u,
    BF_TOPRIGHT = 0x6u,
}
