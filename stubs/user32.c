/* A stand-in for the Windows user32.dll, which this host lacks: it exports only DestroyIcon, as
 * ShellIcon calls it. Mono loads it as libuser32.so from beside the assembly. Under Mono an HICON
 * is a libgdiplus bitmap, so destroying the icon disposes that bitmap. */
int GdipDisposeImage(void *image);

int DestroyIcon(void *hIcon)
{
    return hIcon != 0 && GdipDisposeImage(hIcon) == 0;
}
