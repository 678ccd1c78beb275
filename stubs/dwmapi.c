/* Stand-in for Windows' dwmapi.dll (the desktop window manager), built as libdwmapi.so for Mono.
 * Exports the unnamed entries #127 (read the colorization) and #131 (set it) with the
 * signatures of src/DWM.cs. #131 keeps the values for later reads and prints them on stderr. */
#include <stdio.h>

typedef struct {
    unsigned int ColorizationColor;
    unsigned int ColorizationAfterglow;
    unsigned int ColorizationColorBalance;
    unsigned int ColorizationAfterglowBalance;
    unsigned int ColorizationBlurBalance;
    unsigned int EnableWindowColorization;
    unsigned int ColorizationGlassAttribute;
} DwmColorParams;

static DwmColorParams stored = { 0xFF3C78B4u, 0xFF3C78B4u, 60, 10, 30, 1, 1 };

int DwmpGetColorizationParameters(DwmColorParams *params)
{
    *params = stored;
    return 0;
}

int DwmpSetColorizationParameters(const DwmColorParams *params, int someBool)
{
    stored = *params;
    fprintf(stderr, "dwmapi #131: ColorizationColor=0x%08X ColorizationAfterglow=0x%08X "
            "ColorizationColorBalance=%u ColorizationAfterglowBalance=%u ColorizationBlurBalance=%u "
            "EnableWindowColorization=%u ColorizationGlassAttribute=%u (%d)\n",
            stored.ColorizationColor, stored.ColorizationAfterglow, stored.ColorizationColorBalance,
            stored.ColorizationAfterglowBalance, stored.ColorizationBlurBalance,
            stored.EnableWindowColorization, stored.ColorizationGlassAttribute, someBool);
    fflush(stderr);
    return 0;
}

__asm__(".globl \"#127\"\n.set \"#127\", DwmpGetColorizationParameters\n"
        ".globl \"#131\"\n.set \"#131\", DwmpSetColorizationParameters\n");
