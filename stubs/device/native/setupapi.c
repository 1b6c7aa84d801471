/* Stand-in for the Windows SetupAPI (setupapi.dll) and registry (advapi32.dll) calls that SOLRITOR.IO's
 * cSetupDiWin32Wrapper makes (EnumDevices; getModemRegKey for Get/SetModemAPN, which read and write the modem's
 * UserInit value); built as libsetupapi.so and libadvapi32.so beside SOLRITOR.IO.dll, where Mono looks for them.
 * Only the called members exist, with the handle types the caller declares.
 * The devices present are read, like Windows does, from the machine registry: Mono's file-backed one
 * (MONO_REGISTRY_PATH, or <Mono config dir>/mono/registry), key SYSTEM\CurrentControlSet\Enum\<bus>\<id>\<instance>
 * with the values ClassGUID, HardwareID, FriendlyName, DeviceDesc, Mfg, LocationInformation and Driver
 * (-> SYSTEM\CurrentControlSet\Control\Class\<Driver>, value AttachedTo for modems). A device stand-in
 * (stubs/device) writes these keys while it runs (and its process id: once that process is gone, the device is
 * no longer present). No keys: no devices. */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <errno.h>
#include <signal.h>
#include <glob.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <termios.h>
#include <fcntl.h>
#include <poll.h>
#include <unistd.h>

typedef struct { uint32_t cbSize; unsigned char ClassGuid[16]; uint32_t DevInst; uint32_t Reserved; } DEVINFO_DATA;

#define MAX_SETS 16
#define MAX_DEVICES 32
#define MAX_KEYS 64
#define INVALID_HANDLE ((intptr_t)-1)

static struct { int used; int count; int interfaces; char dirs[MAX_DEVICES][512]; unsigned char guid[16]; } sets[MAX_SETS];
static char keys[MAX_KEYS][1024];
static unsigned next_key;

/* Windows' fixed setup class GUIDs of the two classes the caller asks for. */
static const struct { const char *name; const char *guid; } classes[] = {
	{ "ports", "{4D36E978-E325-11CE-BFC1-08002BE10318}" },
	{ "modem", "{4D36E96D-E325-11CE-BFC1-08002BE10318}" },
};

static void guid_to_text(const unsigned char *g, char *s)
{
	sprintf(s, "{%02X%02X%02X%02X-%02X%02X-%02X%02X-%02X%02X-%02X%02X%02X%02X%02X%02X}",
		g[3], g[2], g[1], g[0], g[5], g[4], g[7], g[6], g[8], g[9], g[10], g[11], g[12], g[13], g[14], g[15]);
}

static void text_to_guid(const char *s, unsigned char *g)
{
	unsigned v[16];
	sscanf(s, "{%2x%2x%2x%2x-%2x%2x-%2x%2x-%2x%2x-%2x%2x%2x%2x%2x%2x}",
		&v[3], &v[2], &v[1], &v[0], &v[5], &v[4], &v[7], &v[6], &v[8], &v[9], &v[10], &v[11], &v[12], &v[13], &v[14], &v[15]);
	for (int i = 0; i < 16; i++) g[i] = (unsigned char)v[i];
}

/* Folder of HKLM in Mono's registry store (Mono keeps key names in lower case). */
static int machine_root(char *out, size_t n)
{
	const char *store = getenv("MONO_REGISTRY_PATH");
	if (store && *store) return snprintf(out, n, "%s/LocalMachine", store) < (int)n;
	const char *(*config_dir)(void) = (const char *(*)(void))dlsym(RTLD_DEFAULT, "mono_get_config_dir");
	if (!config_dir || !config_dir()) return 0;
	return snprintf(out, n, "%s/mono/registry/LocalMachine", config_dir()) < (int)n;
}

/* Reads a string value of a key folder; returns its length, or -1 when there is none. */
static int reg_read(const char *keydir, const char *name, char *out, size_t n)
{
	char path[700], pattern[300], text[65536];
	snprintf(path, sizeof path, "%s/values.xml", keydir);
	FILE *f = fopen(path, "r");
	if (!f) return -1;
	size_t len = fread(text, 1, sizeof text - 1, f);
	fclose(f);
	text[len] = 0;
	snprintf(pattern, sizeof pattern, "name=\"%s\"", name);
	char *p = strstr(text, pattern);
	if (!p) return -1;
	char *gt = strchr(p, '>');
	if (!gt || gt - p < 13 || strncmp(gt - 13, "type=\"string\"", 13) != 0) return -1;
	static const char *entities[][2] = { { "&lt;", "<" }, { "&gt;", ">" }, { "&amp;", "&" }, { "&quot;", "\"" }, { "&apos;", "'" } };
	size_t o = 0;
	for (p = gt + 1; *p && *p != '<' && o + 1 < n; ) {
		int done = 0;
		for (int i = 0; i < 5 && !done; i++)
			if (strncmp(p, entities[i][0], strlen(entities[i][0])) == 0) { out[o++] = entities[i][1][0]; p += strlen(entities[i][0]); done = 1; }
		if (!done) out[o++] = *p++;
	}
	out[o] = 0;
	return (int)o;
}

int SetupDiClassGuidsFromNameA(const char *ClassName, unsigned char *ClassGuidList, uint32_t ClassGuidListSize, uint32_t *RequiredSize)
{
	for (size_t i = 0; i < sizeof classes / sizeof classes[0]; i++)
		if (ClassName && strcasecmp(ClassName, classes[i].name) == 0) {
			*RequiredSize = 1;
			if (ClassGuidListSize >= 1) text_to_guid(classes[i].guid, ClassGuidList);
			return 1;
		}
	*RequiredSize = 0;
	return 0;
}

intptr_t SetupDiGetClassDevsA(const unsigned char *ClassGuid, uint32_t Enumerator, void *hwndParent, uint32_t Flags)
{
	char root[512], pattern[600], wanted[40], cls[64], pid[32];
	int s;
	for (s = 0; s < MAX_SETS && sets[s].used; s++) ;
	if (s == MAX_SETS || !machine_root(root, sizeof root)) return 0;
	sets[s].used = 1;
	sets[s].count = 0;
	/* DIGCF_DEVICEINTERFACE: the devices offering an interface of that class (value InterfaceClassGUID) */
	sets[s].interfaces = (Flags & 0x10) != 0;
	memcpy(sets[s].guid, ClassGuid, 16);
	guid_to_text(ClassGuid, wanted);
	snprintf(pattern, sizeof pattern, "%s/system/currentcontrolset/enum/*/*/*/values.xml", root);
	glob_t g;
	if (glob(pattern, 0, NULL, &g) == 0) {
		for (size_t i = 0; i < g.gl_pathc && sets[s].count < MAX_DEVICES; i++) {
			char *dir = sets[s].dirs[sets[s].count];
			snprintf(dir, 512, "%s", g.gl_pathv[i]);
			*strrchr(dir, '/') = 0;
			if (reg_read(dir, sets[s].interfaces ? "InterfaceClassGUID" : "ClassGUID", cls, sizeof cls) <= 0 || strcasecmp(cls, wanted) != 0) continue;
			/* a device stand-in that ended without unplugging (killed) is not present */
			if (reg_read(dir, "StandInProcessId", pid, sizeof pid) > 0 && kill(atoi(pid), 0) != 0 && errno == ESRCH) continue;
			sets[s].count++;
		}
		globfree(&g);
	}
	return (intptr_t)s + 1;
}

int SetupDiDestroyDeviceInfoList(intptr_t DeviceInfoSet)
{
	if (DeviceInfoSet < 1 || DeviceInfoSet > MAX_SETS) return 0;
	sets[DeviceInfoSet - 1].used = 0;
	return 1;
}

static const char *device_dir(intptr_t set, const DEVINFO_DATA *d)
{
	if (set < 1 || set > MAX_SETS || !sets[set - 1].used || d->DevInst >= (uint32_t)sets[set - 1].count) return NULL;
	return sets[set - 1].dirs[d->DevInst];
}

int SetupDiEnumDeviceInfo(intptr_t DeviceInfoSet, uint32_t MemberIndex, DEVINFO_DATA *DeviceInfoData)
{
	if (DeviceInfoSet < 1 || DeviceInfoSet > MAX_SETS || MemberIndex >= (uint32_t)sets[DeviceInfoSet - 1].count) return 0;
	DeviceInfoData->DevInst = MemberIndex;
	memcpy(DeviceInfoData->ClassGuid, sets[DeviceInfoSet - 1].guid, 16);
	return 1;
}

/* Device interfaces: one per device of a DIGCF_DEVICEINTERFACE set, its path the key's value DevicePath (SOLRITOR.Utils's
 * DeviceClass: the volumes and disks a device stand-in offers). SOLRITOR.IO's GetDevicePathForSerialPortName and
 * FindDeviceParentId ask for the USB ones, which no stand-in lists, so they find no parent device path. */
typedef struct { uint32_t cbSize; unsigned char InterfaceClassGuid[16]; uint32_t Flags; uintptr_t Reserved; } INTERFACE_DATA;

int SetupDiEnumDeviceInterfaces(intptr_t DeviceInfoSet, DEVINFO_DATA *DeviceInfoData, const unsigned char *InterfaceClassGuid,
                                uint32_t MemberIndex, INTERFACE_DATA *DeviceInterfaceData)
{
	if (DeviceInfoSet < 1 || DeviceInfoSet > MAX_SETS || !sets[DeviceInfoSet - 1].used || !sets[DeviceInfoSet - 1].interfaces
		|| memcmp(InterfaceClassGuid, sets[DeviceInfoSet - 1].guid, 16) != 0) return 0;
	uint32_t index = DeviceInfoData ? (MemberIndex == 0 ? DeviceInfoData->DevInst : (uint32_t)-1) : MemberIndex;
	if (index >= (uint32_t)sets[DeviceInfoSet - 1].count) { errno = 259; return 0; } /* ERROR_NO_MORE_ITEMS */
	memcpy(DeviceInterfaceData->InterfaceClassGuid, InterfaceClassGuid, 16);
	DeviceInterfaceData->Flags = 1; /* SPINT_ACTIVE */
	DeviceInterfaceData->Reserved = index;
	return 1;
}

/* SP_DEVICE_INTERFACE_DETAIL_DATA_A: cbSize, then the path */
int SetupDiGetDeviceInterfaceDetailA(intptr_t DeviceInfoSet, INTERFACE_DATA *DeviceInterfaceData, char *Detail,
	uint32_t DetailSize, uint32_t *RequiredSize, DEVINFO_DATA *DeviceInfoData)
{
	char path[512];
	DEVINFO_DATA d = { 0 };
	d.DevInst = (uint32_t)DeviceInterfaceData->Reserved;
	const char *dir = device_dir(DeviceInfoSet, &d);
	int len;
	if (!dir || (len = reg_read(dir, "DevicePath", path, sizeof path)) < 0) { errno = 13; return 0; } /* ERROR_INVALID_DATA */
	if (RequiredSize) *RequiredSize = 4 + (uint32_t)len + 1;
	if (DeviceInfoData) { DeviceInfoData->DevInst = d.DevInst; memcpy(DeviceInfoData->ClassGuid, sets[DeviceInfoSet - 1].guid, 16); }
	if (!Detail || DetailSize < 4 + (uint32_t)len + 1) { errno = 122; return 0; } /* ERROR_INSUFFICIENT_BUFFER */
	memcpy(Detail + 4, path, (size_t)len + 1);
	return 1;
}

int SetupDiGetDeviceInterfaceDetail(intptr_t DeviceInfoSet, INTERFACE_DATA *DeviceInterfaceData, char *Detail,
	uint32_t DetailSize, uint32_t *RequiredSize, DEVINFO_DATA *DeviceInfoData)
{
	return SetupDiGetDeviceInterfaceDetailA(DeviceInfoSet, DeviceInterfaceData, Detail, DetailSize, RequiredSize, DeviceInfoData);
}

int SetupDiGetDeviceRegistryProperty(intptr_t DeviceInfoSet, DEVINFO_DATA *DeviceInfoData, uint32_t Property,
	uint32_t *PropertyRegDataType, char *PropertyBuffer, uint32_t PropertyBufferSize, uint32_t *RequiredSize)
{
	static const char *names[] = { [0x0] = "DeviceDesc", [0x1] = "HardwareID", [0xB] = "Mfg", [0xC] = "FriendlyName",
		[0xD] = "LocationInformation", [0xE] = "PhysicalDeviceObjectName" };
	char value[1024];
	const char *dir = device_dir(DeviceInfoSet, DeviceInfoData);
	int len;
	if (dir && Property == 0x16) { /* SPDRP_ENUMERATOR_NAME: the bus, the key under Enum (Enum\<bus>\<id>\<instance>) */
		char *end = strrchr(dir, '/');
		for (int i = 0; i < 2 && end; i++) { while (end > dir && *--end != '/') ; }
		const char *bus = end ? end + 1 : dir;
		for (len = 0; bus[len] && bus[len] != '/' && len + 1 < (int)sizeof value; len++) value[len] = (char)toupper((unsigned char)bus[len]);
		value[len] = 0;
	} else {
		if (!dir || Property >= sizeof names / sizeof names[0] || !names[Property]) return 0;
		len = reg_read(dir, names[Property], value, sizeof value);
		if (len < 0) return 0;
	}
	*RequiredSize = (uint32_t)len + 1;
	*PropertyRegDataType = 1; /* REG_SZ */
	if (!PropertyBuffer || PropertyBufferSize < (uint32_t)len + 1) return 0;
	memcpy(PropertyBuffer, value, (size_t)len + 1);
	return 1;
}

int SetupDiGetDeviceRegistryPropertyA(intptr_t DeviceInfoSet, DEVINFO_DATA *DeviceInfoData, uint32_t Property,
	uint32_t *PropertyRegDataType, char *PropertyBuffer, uint32_t PropertyBufferSize, uint32_t *RequiredSize)
{
	return SetupDiGetDeviceRegistryProperty(DeviceInfoSet, DeviceInfoData, Property, PropertyRegDataType, PropertyBuffer,
		PropertyBufferSize, RequiredSize);
}

intptr_t SetupDiOpenDevRegKey(intptr_t DeviceInfoSet, DEVINFO_DATA *DeviceInfoData, uint32_t Scope, uint32_t HwProfile,
	uint32_t KeyType, int samDesired)
{
	char root[512], driver[256];
	const char *dir = device_dir(DeviceInfoSet, DeviceInfoData);
	if (!dir) return INVALID_HANDLE;
	unsigned k = next_key++ % MAX_KEYS;
	if (KeyType == 2) { /* DIREG_DRV: the driver key the Driver value names */
		if (reg_read(dir, "Driver", driver, sizeof driver) <= 0 || !machine_root(root, sizeof root)) return INVALID_HANDLE;
		for (char *c = driver; *c; c++) *c = *c == '\\' ? '/' : (char)tolower((unsigned char)*c);
		snprintf(keys[k], sizeof keys[k], "%s/system/currentcontrolset/control/class/%s", root, driver);
	} else { /* DIREG_DEV */
		snprintf(keys[k], sizeof keys[k], "%s/device parameters", dir);
	}
	return k + 1;
}

int RegQueryValueExA(intptr_t hKey, const char *lpValueName, void *lpReserved, uint32_t *lpType, char *lpData, uint32_t *lpcbData)
{
	char value[1024];
	if (hKey < 1 || hKey > MAX_KEYS) return 6; /* ERROR_INVALID_HANDLE */
	int len = reg_read(keys[hKey - 1], lpValueName, value, sizeof value);
	if (len < 0) return 2; /* ERROR_FILE_NOT_FOUND */
	*lpType = 1;
	if (!lpData || *lpcbData < (uint32_t)len + 1) { *lpcbData = (uint32_t)len + 1; return 234; /* ERROR_MORE_DATA */ }
	memcpy(lpData, value, (size_t)len + 1);
	*lpcbData = (uint32_t)len + 1;
	return 0;
}

/* Writes a string value into the key's folder, in the form Mono's registry keeps it (values.xml). */
int RegSetValueExA(intptr_t hKey, const char *lpValueName, uint32_t Reserved, uint32_t dwType, const unsigned char *lpData, uint32_t cbData)
{
	char path[1100], text[65536], value[4096], head[300];
	if (hKey < 1 || hKey > MAX_KEYS) return 6; /* ERROR_INVALID_HANDLE */
	if (dwType != 1 || !lpValueName) return 87; /* ERROR_INVALID_PARAMETER: only REG_SZ */
	size_t o = 0;
	for (uint32_t i = 0; i < cbData && lpData[i] && o + 7 < sizeof value; i++) {
		const char *e = lpData[i] == '&' ? "&amp;" : lpData[i] == '<' ? "&lt;" : lpData[i] == '>' ? "&gt;" : lpData[i] == '"' ? "&quot;" : NULL;
		if (e) { strcpy(value + o, e); o += strlen(e); } else value[o++] = (char)lpData[i];
	}
	value[o] = 0;
	snprintf(path, sizeof path, "%s/values.xml", keys[hKey - 1]);
	size_t len = 0;
	FILE *f = fopen(path, "r");
	if (f) { len = fread(text, 1, sizeof text - 1, f); fclose(f); }
	text[len] = 0;
	char *end = strstr(text, "</values>");
	if (!end) { strcpy(text, "<values>\n"); end = text + strlen(text); }
	*end = 0;
	/* the value's old element goes */
	snprintf(head, sizeof head, "<value name=\"%s\"", lpValueName);
	char *old = strstr(text, head);
	if (old) {
		char *close = strstr(old, "</value>");
		if (close) memmove(old, close + 8 + (close[8] == '\n'), strlen(close + 8 + (close[8] == '\n')) + 1);
	}
	f = fopen(path, "w");
	if (!f) return 2; /* ERROR_FILE_NOT_FOUND: no such key */
	fprintf(f, "%s<value name=\"%s\"\ntype=\"string\">%s</value>\n</values>\n", text, lpValueName, value);
	fclose(f);
	return 0;
}

int RegCloseKey(intptr_t hKey)
{
	return hKey >= 1 && hKey <= MAX_KEYS ? 0 : 6;
}

/* Driver packages (SOLRITOR.DriverInstaller): SetupAddToSourceList and SetupCopyOEMInf, and newdev's
 * DiInstallDriver (newdev.c) through it. Windows copies the INF into %WinDir%\Inf as oem<N>.inf; here that
 * folder is Inf/ of Mono's machine registry store (beside LocalMachine). An INF already there with the same
 * contents is not copied again (with SP_COPY_NOOVERWRITE it fails with ERROR_FILE_EXISTS). Each copy is
 * printed on standard error. */
int SetupAddToSourceList(uint32_t Flags, const char *Source)
{
	return Source != NULL;
}

static int inf_store(char *out, size_t n)
{
	char root[600];
	if (!machine_root(root, sizeof root)) return 0;
	*strrchr(root, '/') = 0;
	if (snprintf(out, n, "%s/Inf", root) >= (int)n) return 0;
	mkdir(root, 0755);
	return mkdir(out, 0755) == 0 || errno == EEXIST;
}

static long read_file(const char *path, char **data)
{
	FILE *f = fopen(path, "rb");
	if (!f) return -1;
	fseek(f, 0, SEEK_END);
	long len = ftell(f);
	fseek(f, 0, SEEK_SET);
	*data = malloc(len + 1);
	len = (long)fread(*data, 1, len, f);
	fclose(f);
	return len;
}

int SetupCopyOEMInf(const char *SourceInfFileName, const char *OEMSourceMediaLocation, uint32_t OEMSourceMediaType,
	uint32_t CopyStyle, char *DestinationInfFileName, uint32_t DestinationInfFileNameSize, uint32_t *RequiredSize,
	char **DestinationInfFileNameComponent)
{
	char source[1024], store[700], dest[800], *data, *other;
	snprintf(source, sizeof source, "%s", SourceInfFileName ? SourceInfFileName : "");
	for (char *c = source; *c; c++) if (*c == '\\') *c = '/';
	long len = read_file(source, &data), olen;
	if (len < 0) { errno = 2; return 0; } /* ERROR_FILE_NOT_FOUND */
	if (!inf_store(store, sizeof store)) { free(data); errno = 3; return 0; } /* ERROR_PATH_NOT_FOUND */
	int n, found = 0;
	for (n = 0; ; n++) {
		snprintf(dest, sizeof dest, "%s/oem%d.inf", store, n);
		if ((olen = read_file(dest, &other)) < 0) break;
		found = olen == len && memcmp(other, data, len) == 0;
		free(other);
		if (found) break;
	}
	if (!found) {
		FILE *f = fopen(dest, "wb");
		if (!f || fwrite(data, 1, len, f) != (size_t)len) { if (f) fclose(f); free(data); errno = 5; return 0; } /* ERROR_ACCESS_DENIED */
		fclose(f);
	}
	free(data);
	fprintf(stderr, "SetupCopyOEMInf: %s %s %s\n", source, found ? "already in the store as" : "copied to", dest);
	if (RequiredSize) *RequiredSize = (uint32_t)strlen(dest) + 1;
	if (DestinationInfFileName && DestinationInfFileNameSize > strlen(dest)) strcpy(DestinationInfFileName, dest);
	if (found && (CopyStyle & 0x8)) { errno = 80; return 0; } /* SP_COPY_NOOVERWRITE: ERROR_FILE_EXISTS */
	return 1;
}

/* kernel32 calls of SOLRITOR.Utils's DriveInfo (built into this library, linked as libkernel32.so): the volume and disk a device
 * stand-in offers are keys under Enum with the values DevicePath, DiskNumber and, for a volume, VolumeName and
 * MountPoint (the folder the stand-in's card is in). CreateFile opens such a device by its path, DeviceIoControl
 * answers IOCTL_VOLUME_GET_VOLUME_DISK_EXTENTS and IOCTL_STORAGE_GET_DEVICE_NUMBER with its DiskNumber, and the
 * volume-name calls map a volume's path to its name and its name to its mount point. The same handles answer
 * USBIOWrapper cUSBIOPort's USBIO driver requests and pipe reads and writes (usbio_request, ReadFile, WriteFile). */
#define MAX_FILES 16
static char files[MAX_FILES][512];
/* a USBIO pipe handle: the stand-in's port it is bound to (-1: none), and whether its pending read is aborted */
static int pipes[MAX_FILES] = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
static volatile int aborted[MAX_FILES];

/* The device key folder whose value _name is _value (without regard to case); 0 when none. */
static int find_device(const char *_name, const char *_value, char *dir, size_t n)
{
	char root[512], pattern[600], value[1024], pid[32];
	int found = 0;
	if (!_value || !machine_root(root, sizeof root)) return 0;
	snprintf(pattern, sizeof pattern, "%s/system/currentcontrolset/enum/*/*/*/values.xml", root);
	glob_t g;
	if (glob(pattern, 0, NULL, &g) != 0) return 0;
	for (size_t i = 0; i < g.gl_pathc && !found; i++) {
		snprintf(dir, n, "%s", g.gl_pathv[i]);
		*strrchr(dir, '/') = 0;
		if (reg_read(dir, _name, value, sizeof value) < 0 || strcasecmp(value, _value) != 0) continue;
		if (reg_read(dir, "StandInProcessId", pid, sizeof pid) > 0 && kill(atoi(pid), 0) != 0 && errno == ESRCH) continue;
		found = 1;
	}
	globfree(&g);
	return found;
}

intptr_t CreateFileA(const char *lpFileName, uint32_t dwDesiredAccess, uint32_t dwShareMode, void *lpSecurityAttributes,
	uint32_t dwCreationDisposition, uint32_t dwFlagsAndAttributes, intptr_t hTemplateFile)
{
	char dir[512];
	int f;
	for (f = 0; f < MAX_FILES && files[f][0]; f++) ;
	if (f == MAX_FILES) { errno = 4; return -1; } /* ERROR_TOO_MANY_OPEN_FILES */
	if (!find_device("DevicePath", lpFileName, dir, sizeof dir)) { errno = 2; return -1; } /* ERROR_FILE_NOT_FOUND */
	snprintf(files[f], sizeof files[f], "%s", dir);
	pipes[f] = -1;
	aborted[f] = 0;
	return 0x1000 + f;
}

intptr_t CreateFile(const char *lpFileName, uint32_t dwDesiredAccess, uint32_t dwShareMode, void *lpSecurityAttributes,
	uint32_t dwCreationDisposition, uint32_t dwFlagsAndAttributes, intptr_t hTemplateFile)
{
	return CreateFileA(lpFileName, dwDesiredAccess, dwShareMode, lpSecurityAttributes, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile);
}

int CloseHandle(intptr_t hObject)
{
	if (hObject < 0x1000 || hObject >= 0x1000 + MAX_FILES || !files[hObject - 0x1000][0]) { errno = 6; return 0; } /* ERROR_INVALID_HANDLE */
	files[hObject - 0x1000][0] = 0;
	if (pipes[hObject - 0x1000] >= 0) close(pipes[hObject - 0x1000]);
	pipes[hObject - 0x1000] = -1;
	return 1;
}

/* USBIO driver requests (USBIOWrapper cUSBIOPort) on a device a stand-in lists under the driver's interface class, with the
 * values ProductId and bcdDevice (hex) and Port (the stand-in's pseudo-terminal): the device descriptor, a
 * configuration, binding a pipe (the handle then reads and writes the stand-in's port), reset, cycle and abort.
 * A failed request sets the driver's status as the Win32 error: 0xE0000000 | USBIO_ERR_xxx. */
static int usbio_request(int f, uint32_t function, const unsigned char *in, uint32_t in_size, unsigned char *out,
	uint32_t out_size, uint32_t *returned)
{
	char value[512];
	*returned = 0;
	switch (function) {
	case 1: /* GET_DESCRIPTOR: the device descriptor */
		if (out_size < 18) { errno = (int)0xE0001002; return 0; } /* USBIO_ERR_INVALID_OUTBUFFER */
		memset(out, 0, 18);
		out[0] = 18; out[1] = 1; out[3] = 2; out[7] = 64; out[8] = 0xD6; out[9] = 0x16; out[17] = 1;
		unsigned v = reg_read(files[f], "ProductId", value, sizeof value) > 0 ? (unsigned)strtoul(value, NULL, 16) : 0;
		out[10] = v & 0xFF; out[11] = v >> 8;
		v = reg_read(files[f], "bcdDevice", value, sizeof value) > 0 ? (unsigned)strtoul(value, NULL, 16) : 0;
		out[12] = v & 0xFF; out[13] = v >> 8;
		*returned = 18;
		return 1;
	case 20: /* GET_CONFIGURATION_INFO: nothing to tell */
		if (out && out_size) memset(out, 0, out_size);
		*returned = out_size;
		return 1;
	case 30: /* BIND_PIPE: the stand-in's port */
		if (pipes[f] >= 0) { errno = (int)0xE0001008; return 0; } /* USBIO_ERR_ALREADY_BOUND */
		if (reg_read(files[f], "Port", value, sizeof value) <= 0 || (pipes[f] = open(value, O_RDWR | O_NOCTTY)) < 0) {
			pipes[f] = -1; errno = (int)0xE0007000; return 0; /* USBIO_ERR_DEVICE_GONE */
		}
		aborted[f] = 0;
		return 1;
	case 33: /* ABORT_PIPE: a pending read returns */
		aborted[f] = 1;
		return 1;
	case 32: /* RESET_PIPE: what the port holds is dropped */
		if (pipes[f] >= 0) tcflush(pipes[f], TCIFLUSH);
		return 1;
	case 9: case 21: case 28: case 31: /* SET_CONFIGURATION, RESET_DEVICE, CYCLE_PORT, UNBIND_PIPE */
		return 1;
	default:
		errno = (int)0xE000100F; /* USBIO_ERR_INVALID_IOCTL */
		return 0;
	}
}

/* Data of a bound pipe: a read waits for the port's data (at most 200 ms, then returns none). */
int ReadFile(intptr_t hFile, unsigned char *lpBuffer, uint32_t nNumberOfBytesToRead, uint32_t *lpNumberOfBytesRead, void *lpOverlapped)
{
	*lpNumberOfBytesRead = 0;
	if (hFile < 0x1000 || hFile >= 0x1000 + MAX_FILES || pipes[hFile - 0x1000] < 0) { errno = (int)0xE0001009; return 0; } /* USBIO_ERR_NOT_BOUND */
	int f = (int)hFile - 0x1000;
	struct pollfd p = { pipes[f], POLLIN, 0 };
	if (aborted[f]) { errno = (int)0xE0010000; return 0; } /* USBIO_ERR_CANCELED */
	if (poll(&p, 1, 200) <= 0) return 1;
	if (p.revents & (POLLHUP | POLLERR)) { errno = (int)0xE0007000; return 0; } /* USBIO_ERR_DEVICE_GONE */
	ssize_t n = read(pipes[f], lpBuffer, nNumberOfBytesToRead);
	if (n < 0) { errno = (int)0xE0007000; return 0; }
	*lpNumberOfBytesRead = (uint32_t)n;
	return 1;
}

int WriteFile(intptr_t hFile, const unsigned char *lpBuffer, uint32_t nNumberOfBytesToWrite, uint32_t *lpNumberOfBytesWritten, void *lpOverlapped)
{
	*lpNumberOfBytesWritten = 0;
	if (hFile < 0x1000 || hFile >= 0x1000 + MAX_FILES || pipes[hFile - 0x1000] < 0) { errno = (int)0xE0001009; return 0; }
	ssize_t n = write(pipes[hFile - 0x1000], lpBuffer, nNumberOfBytesToWrite);
	if (n < 0) { errno = (int)0xE0007000; return 0; }
	*lpNumberOfBytesWritten = (uint32_t)n;
	return 1;
}

int DeviceIoControl(intptr_t hDevice, uint32_t dwIoControlCode, void *lpInBuffer, uint32_t nInBufferSize, unsigned char *lpOutBuffer,
	uint32_t nOutBufferSize, uint32_t *lpBytesReturned, void *lpOverlapped)
{
	char number[32];
	if (hDevice < 0x1000 || hDevice >= 0x1000 + MAX_FILES || !files[hDevice - 0x1000][0]) { errno = 6; return 0; }
	if ((dwIoControlCode >> 16) == 0x22 && ((dwIoControlCode >> 2) & 0xFFF) >= 0x800)
		return usbio_request(hDevice - 0x1000, ((dwIoControlCode >> 2) & 0xFFF) - 0x800, lpInBuffer, nInBufferSize, lpOutBuffer, nOutBufferSize, lpBytesReturned);
	if (reg_read(files[hDevice - 0x1000], "DiskNumber", number, sizeof number) <= 0) { errno = 1; return 0; } /* ERROR_INVALID_FUNCTION */
	uint32_t disk = (uint32_t)atoi(number);
	if (dwIoControlCode == 0x00560000 && nOutBufferSize >= 32) { /* VOLUME_DISK_EXTENTS with one extent on the disk */
		memset(lpOutBuffer, 0, 32);
		lpOutBuffer[0] = 1;
		memcpy(lpOutBuffer + 8, &disk, 4);
		*lpBytesReturned = 32;
		return 1;
	}
	if (dwIoControlCode == 0x002D1080 && nOutBufferSize >= 12) { /* STORAGE_DEVICE_NUMBER: FILE_DEVICE_DISK, disk, partition 0 */
		uint32_t answer[3] = { 7, disk, 0 };
		memcpy(lpOutBuffer, answer, 12);
		*lpBytesReturned = 12;
		return 1;
	}
	errno = 1;
	return 0;
}

int GetVolumeNameForVolumeMountPointA(const char *lpszVolumeMountPoint, char *lpszVolumeName, uint32_t cchBufferLength)
{
	char dir[512], path[512], name[512];
	snprintf(path, sizeof path, "%s", lpszVolumeMountPoint ? lpszVolumeMountPoint : "");
	size_t l = strlen(path);
	if (l && path[l - 1] == '\\') path[l - 1] = 0;
	if (!find_device("DevicePath", path, dir, sizeof dir) && !find_device("MountPoint", lpszVolumeMountPoint, dir, sizeof dir)) { errno = 2; return 0; }
	int len = reg_read(dir, "VolumeName", name, sizeof name);
	if (len < 0) { errno = 2; return 0; }
	if ((uint32_t)len + 1 > cchBufferLength) { errno = 206; return 0; } /* ERROR_FILENAME_EXCED_RANGE */
	memcpy(lpszVolumeName, name, (size_t)len + 1);
	return 1;
}

int GetVolumeNameForVolumeMountPoint(const char *lpszVolumeMountPoint, char *lpszVolumeName, uint32_t cchBufferLength)
{
	return GetVolumeNameForVolumeMountPointA(lpszVolumeMountPoint, lpszVolumeName, cchBufferLength);
}

int GetVolumePathNamesForVolumeNameA(const char *lpszVolumeName, char *lpszVolumePathNames, uint32_t cchBufferLength, uint32_t *lpcchReturnLength)
{
	char dir[512], mount[512];
	if (!find_device("VolumeName", lpszVolumeName, dir, sizeof dir)) { errno = 2; return 0; }
	int len = reg_read(dir, "MountPoint", mount, sizeof mount);
	if (len < 0) len = 0;
	*lpcchReturnLength = (uint32_t)len + 2;
	if (cchBufferLength < (uint32_t)len + 2) { errno = 234; return 0; } /* ERROR_MORE_DATA */
	memcpy(lpszVolumePathNames, mount, (size_t)len);
	lpszVolumePathNames[len] = lpszVolumePathNames[len + 1] = 0;
	return 1;
}

int GetVolumePathNamesForVolumeName(const char *lpszVolumeName, char *lpszVolumePathNames, uint32_t cchBufferLength, uint32_t *lpcchReturnLength)
{
	return GetVolumePathNamesForVolumeNameA(lpszVolumeName, lpszVolumePathNames, cchBufferLength, lpcchReturnLength);
}
