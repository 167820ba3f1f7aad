/* A stand-in for the Windows shell's shell32.dll, which this host lacks: it exports only
 * SHGetFileInfo, as ShellIcon calls it. Mono loads it as libshell32.so from beside the assembly.
 * For a path that exists it hands back a blank placeholder icon, 16 x 16 with SHGFI_SMALLICON and
 * 32 x 32 otherwise; under Mono an HICON is a libgdiplus bitmap. A missing path returns 0. */
#include <stdint.h>
#include <unistd.h>

#define SHGFI_SMALLICON 0x1
#define PIXEL_FORMAT_32BPP_ARGB 0x26200A

typedef struct
{
    void *hIcon;
    intptr_t iIcon;
    unsigned int dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

struct GdiplusStartupInput
{
    unsigned int GdiplusVersion;
    void *DebugEventCallback;
    int SuppressBackgroundThread;
    int SuppressExternalCodecs;
};

int GdiplusStartup(uintptr_t *token, const struct GdiplusStartupInput *input, void *output);
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);
int GdipCreateHICONFromBitmap(void *bitmap, void **hicon);
int GdipDisposeImage(void *image);

intptr_t SHGetFileInfo(const char *pszPath, unsigned int dwFileAttributes, SHFILEINFO *psfi, unsigned int cbSizeFileInfo,
                       unsigned int uFlags)
{
    static uintptr_t token;
    struct GdiplusStartupInput input = { 1, 0, 0, 0 };
    void *bitmap = 0;
    int side = uFlags & SHGFI_SMALLICON ? 16 : 32;
    psfi->hIcon = 0;
    if (access(pszPath, F_OK) != 0) return 0;
    if (!token && GdiplusStartup(&token, &input, 0) != 0) return 0;
    if (GdipCreateBitmapFromScan0(side, side, 0, PIXEL_FORMAT_32BPP_ARGB, 0, &bitmap) != 0) return 0;
    GdipCreateHICONFromBitmap(bitmap, &psfi->hIcon);
    GdipDisposeImage(bitmap);
    return psfi->hIcon != 0;
}
