/* Stand-in for Windows Remote Access Service: the rasapi32.dll calls and the RasDialDlg of rasdlg.dll that SOLRITOR.Utils
 * SOLRITOR.Utils' RasAPI makes for RasEntry, RasConnection and RasConnectionEnumerator (CybeRa.UIBlocks.Configuration.GDP04 cNetworkConnection's
 * dial-up entry). Built as librasapi32.so (and librasdlg.so, a link to it) beside SOLRITOR.Utils.dll, where Mono
 * looks for them; Mono calls the A functions with the ANSI structures (CharSet.Auto), laid out as on Windows.
 * Entries are kept, as on Windows, in the default phonebook file rasphone.pbk under the user's application data
 * (Microsoft/Network/Connections/Pbk, the file RasEntry edits itself), one [entry] section each; the user name and
 * password go into the section too. A dial answers at once with a connection in state connected, kept in this
 * process until hung up; dials and hang-ups are reported on standard error. */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef uint32_t DWORD;

#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INVALID_NAME 123
#define ERROR_ALREADY_EXISTS 183
#define ERROR_BUFFER_TOO_SMALL 603
#define ERROR_CANNOT_OPEN_PHONEBOOK 621
#define ERROR_CANNOT_FIND_PHONEBOOK_ENTRY 623
#define ERROR_INVALID_SIZE 632
#define ERROR_PORT_NOT_AVAILABLE 633
#define RASCS_Connected 0x2000

typedef struct { unsigned char a, b, c, d; } RASIPADDR;
typedef struct { uint32_t Data1; uint16_t Data2, Data3; unsigned char Data4[8]; } GUID;

typedef struct {
	DWORD dwSize, dwfOptions, dwCountryID, dwCountryCode;
	char szAreaCode[11], szLocalPhoneNumber[129];
	DWORD dwAlternateOffset;
	RASIPADDR ipaddr, ipaddrDns, ipaddrDnsAlt, ipaddrWins, ipaddrWinsAlt;
	DWORD dwFrameSize, dwfNetProtocols, dwFramingProtocol;
	char szScript[260], szAutodialDll[260], szAutodialFunc[260], szDeviceType[17], szDeviceName[129];
	char szX25PadType[33], szX25Address[201], szX25Facilities[201], szX25UserData[201];
	DWORD dwChannels, dwReserved1, dwReserved2, dwSubEntries, dwDialMode, dwDialExtraPercent,
		dwDialExtraSampleSeconds, dwHangUpExtraPercent, dwHangUpExtraSampleSeconds, dwIdleDisconnectSeconds,
		dwType, dwEncryptionType, dwCustomAuthKey;
	GUID guidId;
	char szCustomDialDll[260];
	DWORD dwVpnStrategy;
} RASENTRYA;

typedef struct {
	DWORD dwSize;
	char szEntryName[257], szPhoneNumber[129], szCallbackNumber[129], szUserName[257], szPassword[257], szDomain[16];
	DWORD dwSubEntry;
	uintptr_t dwCallbackId;
} RASDIALPARAMSA;

typedef struct {
	DWORD dwSize;
	intptr_t hrasconn;
	char szEntryName[257], szDeviceType[17], szDeviceName[129], szPhonebook[260];
	DWORD dwSubEntry;
} RASCONNA;

typedef struct {
	DWORD dwSize, rasconnstate, dwError;
	char szDeviceType[17], szDeviceName[129];
} RASCONNSTATUSA;

typedef struct {
	DWORD dwSize;
	void *hwndOwner;
	DWORD dwFlags;
	int32_t xDlg, yDlg;
	DWORD dwSubEntry, dwError;
	uintptr_t reserved, reserved2;
} RASDIALDLG;

/* the entry fields the phonebook keeps (the others read back as 0), under their keys */
#define NUM(key, field) { key, offsetof(RASENTRYA, field), 0 }
#define STR(key, field) { key, offsetof(RASENTRYA, field), sizeof(((RASENTRYA *)0)->field) }
static const struct { const char *key; size_t offset, size; } FIELDS[] = {
	NUM("Type", dwType), NUM("Options", dwfOptions), NUM("CountryID", dwCountryID), NUM("CountryCode", dwCountryCode),
	STR("AreaCode", szAreaCode), STR("PhoneNumber", szLocalPhoneNumber), STR("DEVICE", szDeviceType),
	STR("Device", szDeviceName), NUM("NetProtocols", dwfNetProtocols), NUM("FramingProtocol", dwFramingProtocol),
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* ---- the phonebook file: lines, [entry] sections of key=value lines ---- */

typedef struct { char **lines; int count; char path[1024]; } phonebook;

static int phonebook_path(const char *pbk, char *out, size_t n)
{
	if (pbk && *pbk) return snprintf(out, n, "%s", pbk) < (int)n;
	const char *config = getenv("XDG_CONFIG_HOME"), *home = getenv("HOME");
	if (config && *config) return snprintf(out, n, "%s/Microsoft/Network/Connections/Pbk/rasphone.pbk", config) < (int)n;
	return home && snprintf(out, n, "%s/.config/Microsoft/Network/Connections/Pbk/rasphone.pbk", home) < (int)n;
}

static void pb_add(phonebook *pb, int at, const char *line)
{
	pb->lines = realloc(pb->lines, (pb->count + 1) * sizeof(char *));
	memmove(pb->lines + at + 1, pb->lines + at, (pb->count - at) * sizeof(char *));
	pb->lines[at] = strdup(line);
	pb->count++;
}

static void pb_remove(phonebook *pb, int at)
{
	free(pb->lines[at]);
	memmove(pb->lines + at, pb->lines + at + 1, (pb->count - at - 1) * sizeof(char *));
	pb->count--;
}

/* 0, or the RAS error; a missing file reads as an empty phonebook */
static DWORD pb_read(const char *pbk, phonebook *pb)
{
	memset(pb, 0, sizeof(*pb));
	if (!phonebook_path(pbk, pb->path, sizeof(pb->path))) return ERROR_CANNOT_OPEN_PHONEBOOK;
	FILE *f = fopen(pb->path, "r");
	if (!f) return errno == ENOENT ? 0 : ERROR_CANNOT_OPEN_PHONEBOOK;
	char *line = NULL;
	size_t size = 0;
	ssize_t n;
	while ((n = getline(&line, &size, f)) >= 0) {
		while (n > 0 && (line[n - 1] == '\n' || line[n - 1] == '\r')) line[--n] = 0;
		pb_add(pb, pb->count, line);
	}
	free(line);
	fclose(f);
	return 0;
}

static DWORD pb_write(phonebook *pb)
{
	char dir[1024];
	snprintf(dir, sizeof(dir), "%s", pb->path);
	for (char *p = dir + 1; *p; p++)
		if (*p == '/') { *p = 0; mkdir(dir, 0700); *p = '/'; }
	FILE *f = fopen(pb->path, "w");
	if (!f) return ERROR_CANNOT_OPEN_PHONEBOOK;
	for (int i = 0; i < pb->count; i++) fprintf(f, "%s\n", pb->lines[i]);
	return fclose(f) == 0 ? 0 : ERROR_CANNOT_OPEN_PHONEBOOK;
}

static void pb_free(phonebook *pb)
{
	for (int i = 0; i < pb->count; i++) free(pb->lines[i]);
	free(pb->lines);
}

/* index of the first line of section [name], or -1 */
static int pb_section(phonebook *pb, const char *name)
{
	for (int i = 0; i < pb->count; i++)
		if (pb->lines[i][0] == '[' && strlen(pb->lines[i]) == strlen(name) + 2 &&
		    !strncmp(pb->lines[i] + 1, name, strlen(name)) && pb->lines[i][strlen(name) + 1] == ']')
			return i + 1;
	return -1;
}

static int pb_find(phonebook *pb, int start, const char *key)
{
	size_t n = strlen(key);
	for (int i = start; i < pb->count && pb->lines[i][0] != '['; i++)
		if (!strncmp(pb->lines[i], key, n) && pb->lines[i][n] == '=') return i;
	return -1;
}

static const char *pb_get(phonebook *pb, int start, const char *key)
{
	int i = pb_find(pb, start, key);
	return i < 0 ? "" : pb->lines[i] + strlen(key) + 1;
}

static void pb_set(phonebook *pb, int start, const char *key, const char *value)
{
	char line[1024];
	snprintf(line, sizeof(line), "%s=%s", key, value);
	int i = pb_find(pb, start, key);
	if (i >= 0) { free(pb->lines[i]); pb->lines[i] = strdup(line); }
	else {
		for (i = start; i < pb->count && pb->lines[i][0] != '['; i++);
		while (i > start && pb->lines[i - 1][0] == 0) i--;
		pb_add(pb, i, line);
	}
}

static void copy(char *to, size_t size, const char *from)
{
	snprintf(to, size, "%s", from ? from : "");
}

static int valid_name(const char *name)
{
	return name && *name && *name != '.' && !strpbrk(name, "[]\r\n");
}

/* ---- entries ---- */

DWORD RasValidateEntryNameA(const char *pbk, const char *name)
{
	if (!valid_name(name)) return ERROR_INVALID_NAME;
	phonebook pb;
	pthread_mutex_lock(&lock);
	DWORD err = pb_read(pbk, &pb);
	if (!err && pb_section(&pb, name) >= 0) err = ERROR_ALREADY_EXISTS;
	pb_free(&pb);
	pthread_mutex_unlock(&lock);
	return err;
}

DWORD RasSetEntryPropertiesA(const char *pbk, const char *name, RASENTRYA *entry, DWORD size, void *devInfo, DWORD devSize)
{
	if (!entry || entry->dwSize != sizeof(RASENTRYA) || size < sizeof(RASENTRYA)) return ERROR_INVALID_SIZE;
	if (!valid_name(name)) return ERROR_INVALID_NAME;
	phonebook pb;
	pthread_mutex_lock(&lock);
	DWORD err = pb_read(pbk, &pb);
	if (!err) {
		int start = pb_section(&pb, name);
		if (start < 0) {
			char header[300];
			snprintf(header, sizeof(header), "[%s]", name);
			if (pb.count > 0) pb_add(&pb, pb.count, "");
			pb_add(&pb, pb.count, header);
			start = pb.count;
		}
		for (size_t f = 0; f < sizeof(FIELDS) / sizeof(FIELDS[0]); f++) {
			char value[300];
			const char *p = (const char *)entry + FIELDS[f].offset;
			if (FIELDS[f].size) copy(value, sizeof(value) < FIELDS[f].size ? sizeof(value) : FIELDS[f].size, p);
			else snprintf(value, sizeof(value), "%u", *(const DWORD *)p);
			pb_set(&pb, start, FIELDS[f].key, value);
		}
		err = pb_write(&pb);
	}
	pb_free(&pb);
	pthread_mutex_unlock(&lock);
	return err;
}

DWORD RasGetEntryPropertiesA(const char *pbk, const char *name, RASENTRYA *entry, DWORD *size, void *devInfo, DWORD *devSize)
{
	if (!size) return ERROR_INVALID_PARAMETER;
	phonebook pb;
	pthread_mutex_lock(&lock);
	DWORD err = pb_read(pbk, &pb);
	int start = err ? -1 : pb_section(&pb, name ? name : "");
	if (!err && start < 0) err = ERROR_CANNOT_FIND_PHONEBOOK_ENTRY;
	else if (!err && (!entry || *size < sizeof(RASENTRYA))) { *size = sizeof(RASENTRYA); err = ERROR_BUFFER_TOO_SMALL; }
	else if (!err && entry->dwSize != sizeof(RASENTRYA)) err = ERROR_INVALID_SIZE;
	else if (!err) {
		memset((char *)entry + sizeof(DWORD), 0, sizeof(RASENTRYA) - sizeof(DWORD));
		for (size_t f = 0; f < sizeof(FIELDS) / sizeof(FIELDS[0]); f++) {
			char *p = (char *)entry + FIELDS[f].offset;
			const char *value = pb_get(&pb, start, FIELDS[f].key);
			if (FIELDS[f].size) copy(p, FIELDS[f].size, value);
			else *(DWORD *)p = (DWORD)strtoul(value, NULL, 10);
		}
		if (devSize) *devSize = 0;
	}
	pb_free(&pb);
	pthread_mutex_unlock(&lock);
	return err;
}

DWORD RasDeleteEntryA(const char *pbk, const char *name)
{
	phonebook pb;
	pthread_mutex_lock(&lock);
	DWORD err = pb_read(pbk, &pb);
	int start = err ? -1 : pb_section(&pb, name ? name : "");
	if (!err && start < 0) err = ERROR_CANNOT_FIND_PHONEBOOK_ENTRY;
	else if (!err) {
		int header = start - 1;
		pb_remove(&pb, header);
		while (header < pb.count && pb.lines[header][0] != '[') pb_remove(&pb, header);
		if (header > 0 && pb.lines[header - 1][0] == 0) pb_remove(&pb, header - 1);
		err = pb_write(&pb);
	}
	pb_free(&pb);
	pthread_mutex_unlock(&lock);
	return err;
}

DWORD RasSetEntryDialParamsA(const char *pbk, RASDIALPARAMSA *params, int removePassword)
{
	if (!params || params->dwSize != sizeof(RASDIALPARAMSA)) return ERROR_INVALID_SIZE;
	phonebook pb;
	pthread_mutex_lock(&lock);
	DWORD err = pb_read(pbk, &pb);
	int start = err ? -1 : pb_section(&pb, params->szEntryName);
	if (!err && start < 0) err = ERROR_CANNOT_FIND_PHONEBOOK_ENTRY;
	else if (!err) {
		pb_set(&pb, start, "UserName", params->szUserName);
		pb_set(&pb, start, "Password", removePassword ? "" : params->szPassword);
		pb_set(&pb, start, "Domain", params->szDomain);
		err = pb_write(&pb);
	}
	pb_free(&pb);
	pthread_mutex_unlock(&lock);
	return err;
}

DWORD RasGetEntryDialParamsA(const char *pbk, RASDIALPARAMSA *params, int *passwordRetrieved)
{
	if (!params || params->dwSize != sizeof(RASDIALPARAMSA)) return ERROR_INVALID_SIZE;
	phonebook pb;
	pthread_mutex_lock(&lock);
	DWORD err = pb_read(pbk, &pb);
	int start = err ? -1 : pb_section(&pb, params->szEntryName);
	if (!err && start < 0) err = ERROR_CANNOT_FIND_PHONEBOOK_ENTRY;
	else if (!err) {
		copy(params->szPhoneNumber, sizeof(params->szPhoneNumber), "");
		copy(params->szCallbackNumber, sizeof(params->szCallbackNumber), "");
		copy(params->szUserName, sizeof(params->szUserName), pb_get(&pb, start, "UserName"));
		copy(params->szPassword, sizeof(params->szPassword), pb_get(&pb, start, "Password"));
		copy(params->szDomain, sizeof(params->szDomain), pb_get(&pb, start, "Domain"));
		if (passwordRetrieved) *passwordRetrieved = params->szPassword[0] != 0;
	}
	pb_free(&pb);
	pthread_mutex_unlock(&lock);
	return err;
}

/* ---- connections of this process ---- */

#define MAX_CONNS 16
static struct { intptr_t handle; char entry[257], deviceType[17], deviceName[129], phonebook[260]; } conns[MAX_CONNS];
static int connCount;
static intptr_t nextHandle = 0x5A000;

static int conn_index(intptr_t handle)
{
	for (int i = 0; i < connCount; i++)
		if (conns[i].handle == handle) return i;
	return -1;
}

/* The dial dialog: dials the entry (as read from the phonebook) and returns TRUE once it is connected. */
int RasDialDlgA(const char *pbk, const char *name, const char *phoneNumber, RASDIALDLG *info)
{
	if (!info) return 0;
	if (info->dwSize != sizeof(RASDIALDLG)) { info->dwError = ERROR_INVALID_SIZE; return 0; }
	RASENTRYA entry;
	DWORD size = sizeof(entry);
	entry.dwSize = sizeof(entry);
	DWORD err = RasGetEntryPropertiesA(pbk, name, &entry, &size, NULL, NULL);
	RASDIALPARAMSA params;
	memset(&params, 0, sizeof(params));
	params.dwSize = sizeof(params);
	copy(params.szEntryName, sizeof(params.szEntryName), name);
	if (!err) err = RasGetEntryDialParamsA(pbk, &params, NULL);
	info->dwError = err;
	if (err) {
		fprintf(stderr, "RAS stand-in: dialling \"%s\" failed, error %u\n", name ? name : "", err);
		return 0;
	}
	pthread_mutex_lock(&lock);
	int i;
	for (i = 0; i < connCount && strcmp(conns[i].entry, name); i++);
	if (i == connCount && connCount < MAX_CONNS) {
		conns[i].handle = nextHandle++;
		copy(conns[i].entry, sizeof(conns[i].entry), name);
		copy(conns[i].deviceType, sizeof(conns[i].deviceType), entry.szDeviceType);
		copy(conns[i].deviceName, sizeof(conns[i].deviceName), entry.szDeviceName);
		phonebook_path(pbk, conns[i].phonebook, sizeof(conns[i].phonebook));
		connCount++;
		fprintf(stderr, "RAS stand-in: \"%s\" connected: dialled %s on %s \"%s\" as user \"%s\"\n", name,
			phoneNumber && *phoneNumber ? phoneNumber : entry.szLocalPhoneNumber, entry.szDeviceType, entry.szDeviceName, params.szUserName);
	}
	pthread_mutex_unlock(&lock);
	if (i == MAX_CONNS) info->dwError = ERROR_PORT_NOT_AVAILABLE;
	return i < MAX_CONNS;
}

DWORD RasEnumConnectionsA(RASCONNA *conn, DWORD *size, DWORD *count)
{
	if (!size || !count) return ERROR_INVALID_PARAMETER;
	if (!conn || conn->dwSize != sizeof(RASCONNA)) return ERROR_INVALID_SIZE;
	pthread_mutex_lock(&lock);
	DWORD err = 0, need = connCount * sizeof(RASCONNA);
	*count = connCount;
	if (*size < need) { *size = need; err = ERROR_BUFFER_TOO_SMALL; }
	else
		for (int i = 0; i < connCount; i++) {
			memset(&conn[i], 0, sizeof(RASCONNA));
			conn[i].dwSize = sizeof(RASCONNA);
			conn[i].hrasconn = conns[i].handle;
			copy(conn[i].szEntryName, sizeof(conn[i].szEntryName), conns[i].entry);
			copy(conn[i].szDeviceType, sizeof(conn[i].szDeviceType), conns[i].deviceType);
			copy(conn[i].szDeviceName, sizeof(conn[i].szDeviceName), conns[i].deviceName);
			copy(conn[i].szPhonebook, sizeof(conn[i].szPhonebook), conns[i].phonebook);
		}
	pthread_mutex_unlock(&lock);
	return err;
}

DWORD RasGetConnectStatusA(intptr_t handle, RASCONNSTATUSA *status)
{
	if (!status || status->dwSize != sizeof(RASCONNSTATUSA)) return ERROR_INVALID_SIZE;
	pthread_mutex_lock(&lock);
	int i = conn_index(handle);
	if (i >= 0) {
		status->rasconnstate = RASCS_Connected;
		status->dwError = 0;
		copy(status->szDeviceType, sizeof(status->szDeviceType), conns[i].deviceType);
		copy(status->szDeviceName, sizeof(status->szDeviceName), conns[i].deviceName);
	}
	pthread_mutex_unlock(&lock);
	return i < 0 ? ERROR_INVALID_HANDLE : 0;
}

DWORD RasHangUpA(intptr_t handle)
{
	pthread_mutex_lock(&lock);
	int i = conn_index(handle);
	if (i >= 0) {
		fprintf(stderr, "RAS stand-in: \"%s\" disconnected\n", conns[i].entry);
		conns[i] = conns[--connCount];
	}
	pthread_mutex_unlock(&lock);
	return i < 0 ? ERROR_INVALID_HANDLE : 0;
}

/* ---- error texts of the codes above ---- */

DWORD RasGetErrorStringA(unsigned error, char *buffer, DWORD size)
{
	static const struct { unsigned code; const char *text; } TEXTS[] = {
		{ ERROR_BUFFER_TOO_SMALL, "The buffer is too small." },
		{ ERROR_CANNOT_OPEN_PHONEBOOK, "The system could not open the phone book file." },
		{ ERROR_CANNOT_FIND_PHONEBOOK_ENTRY, "The system could not find the phone book entry for this connection." },
		{ ERROR_INVALID_SIZE, "The structure size is incorrect." },
	};
	for (size_t i = 0; i < sizeof(TEXTS) / sizeof(TEXTS[0]); i++)
		if (TEXTS[i].code == error) {
			if (!buffer || size <= strlen(TEXTS[i].text)) return ERROR_BUFFER_TOO_SMALL;
			strcpy(buffer, TEXTS[i].text);
			return 0;
		}
	return ERROR_INVALID_PARAMETER;
}
