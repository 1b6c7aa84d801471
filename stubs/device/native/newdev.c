/* Stand-in for newdev.dll's DiInstallDriver, which SOLRITOR.DriverInstaller calls on Vista and later (here
 * the kernel's version counts as Windows'): the INF goes into the driver store as SetupCopyOEMInf puts it there
 * (setupapi.c); an INF already in the store installs again. No reboot is needed. Built as libnewdev.so beside
 * SOLRITOR.DriverInstaller.exe, with libNewdev.so for the caller's spelling. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>

int SetupCopyOEMInf(const char *SourceInfFileName, const char *OEMSourceMediaLocation, uint32_t OEMSourceMediaType,
	uint32_t CopyStyle, char *DestinationInfFileName, uint32_t DestinationInfFileNameSize, uint32_t *RequiredSize,
	char **DestinationInfFileNameComponent);

int DiInstallDriver(void *hwndParent, const char *FullInfPath, uint32_t Flags, int32_t *NeedReboot)
{
	char path[1024];
	size_t i = 0;
	/* LPTStr: one byte or two per character, as the runtime marshals it */
	int wide = FullInfPath && FullInfPath[0] && !FullInfPath[1];
	for (const char *p = FullInfPath; p && *p && i + 1 < sizeof path; p += wide ? 2 : 1) path[i++] = *p;
	path[i] = 0;
	if (NeedReboot) *NeedReboot = 0;
	if (Flags != 0) { errno = 87; return 0; } /* ERROR_INVALID_PARAMETER */
	uint32_t size = 0;
	if (!SetupCopyOEMInf(path, NULL, 1, 0, NULL, 0, &size, NULL)) return 0;
	fprintf(stderr, "DiInstallDriver: %s installed\n", path);
	return 1;
}
