/*
 * Stand-in for the Windows desktop (user32.dll), built into libuser32.so beside the program.
 * It does with the two calls WallpaperSetter makes what the desktop would: it keeps the wallpaper
 * path and the desktop colour it was given. Each call prints that state and appends it as one line
 * to the file that USER32_STUB_STATE names, where a run or a test can read it.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SPI_SETDESKWALLPAPER 20
#define COLOR_DESKTOP 1

static char wallpaper[4096];
static unsigned int desktop_color;

static void show(const char *call)
{
    const char *name = getenv("USER32_STUB_STATE");
    FILE *state = name ? fopen(name, "a") : NULL;
    printf("%s: wallpaper=%s color=%06X\n", call, wallpaper, desktop_color);
    fflush(stdout);
    if (state)
    {
        fprintf(state, "%s: wallpaper=%s color=%06X\n", call, wallpaper, desktop_color);
        fclose(state);
    }
}

int SystemParametersInfo(int action, int arg, const char *path, int mode)
{
    if (action != SPI_SETDESKWALLPAPER || path == NULL)
        return 0;
    strncpy(wallpaper, path, sizeof wallpaper - 1);
    show("SystemParametersInfo");
    return 1;
}

/* Colours are COLORREF values, 0x00BBGGRR. */
int SetSysColors(int count, const int *elements, const unsigned int *colors)
{
    for (int i = 0; i < count; i++)
        if (elements[i] == COLOR_DESKTOP)
            desktop_color = colors[i];
    show("SetSysColors");
    return 1;
}
