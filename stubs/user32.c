/*
 * Stand-in for the Windows desktop behind Wallpaper.Set: user32's SystemParametersInfo, built
 * as libuser32.so beside the exe, where Mono finds DllImport("user32.dll"). It records the
 * wallpaper path it is given, one line, in desktop_wallpaper.txt beside this library. The
 * registry key Wallpaper.Set opens (HKCU\Control Panel\Desktop, Mono's file-based registry) is
 * made by the build (Directory.Build.targets here).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

#define SPI_SETDESKWALLPAPER 20

int SystemParametersInfo(int uAction, int uParam, const char *lpvParam, int fuWinIni)
{
	char strFile[4096];
	Dl_info info;
	FILE *f;
	char *pSlash;

	if (uAction != SPI_SETDESKWALLPAPER || lpvParam == NULL)
		return 0;
	if (!dladdr((void *)SystemParametersInfo, &info) || info.dli_fname == NULL)
		return 0;
	/* room is kept for the file name that replaces the library's */
	snprintf(strFile, sizeof(strFile) - 32, "%s", info.dli_fname);
	pSlash = strrchr(strFile, '/');
	strcpy(pSlash ? pSlash + 1 : strFile, "desktop_wallpaper.txt");
	f = fopen(strFile, "w");
	if (f == NULL)
		return 0;
	fprintf(f, "%s\n", lpvParam);
	fclose(f);
	return 1;
}
