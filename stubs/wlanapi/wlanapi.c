/*
 * Stand-in for Native Wifi (wlanapi.dll), which is part of Windows and drives real adapters. This
 * small library simulates two adapters: it hands out client handles, lists the adapters in the
 * Windows x64 layout, records a profile connection and frees what it allocated. Built as
 * libwlanapi.so, which Mono loads for "wlanapi.dll".
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_SUCCESS 0
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ADAPTERS 2
#define INFO_SIZE 532 /* GUID, WCHAR strInterfaceDescription[256], WLAN_INTERFACE_STATE */
#define HANDLES 16

static const uint8_t adapter_guids[ADAPTERS][16] = {
	{ 0x11, 0x11, 0x11, 0x11, 0x22, 0x22, 0x33, 0x33, 0x44, 0x44, 0x55, 0x55, 0x55, 0x55, 0x55, 0x01 },
	{ 0x11, 0x11, 0x11, 0x11, 0x22, 0x22, 0x33, 0x33, 0x44, 0x44, 0x55, 0x55, 0x55, 0x55, 0x55, 0x02 },
};
static int open_handles[HANDLES];
/* The profile each adapter was last connected with, as UTF-16. */
static uint16_t connected_profile[ADAPTERS][256];

typedef struct {
	int wlanConnectionMode;
	const uint16_t *strProfile;
	void *pDot11Ssid, *pDesiredBssidList;
	int dot11BssType;
	unsigned int dwFlags;
} WLAN_CONNECTION_PARAMETERS;

/* Handle n is slot n - 1. */
static int handle_slot(void *h)
{
	intptr_t n = (intptr_t)h;
	return n >= 1 && n <= HANDLES && open_handles[n - 1] ? (int)n - 1 : -1;
}

unsigned int WlanOpenHandle(unsigned int clientVersion, void *reserved, unsigned int *negotiatedVersion, void **handle)
{
	if (negotiatedVersion == NULL || handle == NULL || reserved != NULL)
		return ERROR_INVALID_PARAMETER;
	for (int i = 0; i < HANDLES; i++)
		if (!open_handles[i]) {
			open_handles[i] = 1;
			*negotiatedVersion = clientVersion < 2 ? clientVersion : 2;
			*handle = (void *)(intptr_t)(i + 1);
			return ERROR_SUCCESS;
		}
	return ERROR_INVALID_HANDLE;
}

unsigned int WlanCloseHandle(void *handle, void *reserved)
{
	int i = handle_slot(handle);
	if (i < 0)
		return ERROR_INVALID_HANDLE;
	open_handles[i] = 0;
	return ERROR_SUCCESS;
}

unsigned int WlanEnumInterfaces(void *handle, void *reserved, void **list)
{
	if (handle_slot(handle) < 0)
		return ERROR_INVALID_HANDLE;
	if (list == NULL)
		return ERROR_INVALID_PARAMETER;
	uint8_t *block = calloc(1, 8 + ADAPTERS * INFO_SIZE);
	if (block == NULL)
		return 8; /* ERROR_NOT_ENOUGH_MEMORY */
	*(uint32_t *)block = ADAPTERS;
	for (int a = 0; a < ADAPTERS; a++) {
		uint8_t *info = block + 8 + a * INFO_SIZE;
		memcpy(info, adapter_guids[a], 16);
		const char *description = "Simulated wireless adapter";
		uint16_t *wide = (uint16_t *)(info + 16);
		for (int c = 0; description[c]; c++)
			wide[c] = (uint16_t)description[c];
		wide[strlen(description)] = (uint16_t)('1' + a);
		*(uint32_t *)(info + 528) = 4; /* wlan_interface_state_disconnected */
	}
	*list = block;
	return ERROR_SUCCESS;
}

unsigned int WlanConnect(void *handle, const uint8_t *guid, const WLAN_CONNECTION_PARAMETERS *parameters, void *reserved)
{
	if (handle_slot(handle) < 0)
		return ERROR_INVALID_HANDLE;
	if (guid == NULL || parameters == NULL)
		return ERROR_INVALID_PARAMETER;
	int adapter = -1;
	for (int a = 0; a < ADAPTERS; a++)
		if (memcmp(guid, adapter_guids[a], 16) == 0)
			adapter = a;
	const uint16_t *profile = parameters->strProfile;
	if (adapter < 0 || parameters->wlanConnectionMode != 0 || profile == NULL || profile[0] == 0)
		return ERROR_INVALID_PARAMETER;
	size_t n = 0;
	while (profile[n] && n < 255) {
		connected_profile[adapter][n] = profile[n];
		n++;
	}
	connected_profile[adapter][n] = 0;
	return ERROR_SUCCESS;
}

void WlanFreeMemory(void *memory)
{
	free(memory);
}
