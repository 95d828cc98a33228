/*
 * Stand-in for the Windows Service Control Manager as reached through advapi32.dll. The real manager
 * is part of Windows and absent here, so this small library does its bookkeeping and no more: each
 * service's record (name, display name, path, start type, state) lives in a file in the folder that
 * SCM_STUB_DIR names (else /tmp/scm-stub), so that one process sees what the last one did. It starts
 * no process: a start or control only moves the recorded state. Built as libadvapi32.so, which Mono
 * loads for "advapi32.dll".
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define SERVICE_STOPPED 1
#define SERVICE_RUNNING 4
#define SERVICE_PAUSED 7
#define SERVICE_CONTROL_STOP 1
#define SERVICE_CONTROL_PAUSE 2
#define SERVICE_CONTROL_CONTINUE 3
#define SERVICE_ACCEPT_STOP 1
#define SERVICE_ACCEPT_PAUSE_CONTINUE 2

typedef struct {
	unsigned int dwServiceType, dwCurrentState, dwControlsAccepted, dwWin32ExitCode,
		dwServiceSpecificExitCode, dwCheckPoint, dwWaitHint;
} SERVICE_STATUS;

typedef struct {
	char name[256], display[256], path[1024];
	unsigned int startType, state;
} record;

/* Handle n is slot n - 1: an empty name marks the manager, a name marks a service. */
#define MAX_HANDLES 64
static struct { int used; char name[256]; } handles[MAX_HANDLES];

static const char *folder(void)
{
	const char *dir = getenv("SCM_STUB_DIR");
	if (dir == NULL || *dir == '\0')
		dir = "/tmp/scm-stub";
	mkdir(dir, 0755);
	return dir;
}

static void record_path(const char *name, char *out, size_t size)
{
	snprintf(out, size, "%s/%s.service", folder(), name);
}

static int load(const char *name, record *r)
{
	char path[1400], line[1100];
	record_path(name, path, sizeof path);
	FILE *f = fopen(path, "r");
	if (f == NULL)
		return 0;
	memset(r, 0, sizeof *r);
	char *fields[3] = { r->name, r->display, r->path };
	size_t sizes[3] = { sizeof r->name, sizeof r->display, sizeof r->path };
	for (int i = 0; i < 3 && fgets(line, sizeof line, f); i++) {
		line[strcspn(line, "\n")] = '\0';
		snprintf(fields[i], sizes[i], "%s", line);
	}
	int ok = fscanf(f, "%u %u", &r->startType, &r->state) == 2;
	fclose(f);
	return ok;
}

static int save(const record *r)
{
	char path[1400];
	record_path(r->name, path, sizeof path);
	FILE *f = fopen(path, "w");
	if (f == NULL)
		return 0;
	fprintf(f, "%s\n%s\n%s\n%u %u\n", r->name, r->display, r->path, r->startType, r->state);
	return fclose(f) == 0;
}

static void *new_handle(const char *name)
{
	for (int i = 0; i < MAX_HANDLES; i++)
		if (!handles[i].used) {
			handles[i].used = 1;
			snprintf(handles[i].name, sizeof handles[i].name, "%s", name);
			return (void *)(long)(i + 1);
		}
	return NULL;
}

/* The slot of an open handle, or -1. */
static int slot(void *h)
{
	long n = (long)h;
	return n >= 1 && n <= MAX_HANDLES && handles[n - 1].used ? (int)n - 1 : -1;
}

static int is_manager(void *h)
{
	int i = slot(h);
	return i >= 0 && handles[i].name[0] == '\0';
}

/* Loads the record of a service handle. */
static int service_of(void *h, record *r)
{
	int i = slot(h);
	return i >= 0 && handles[i].name[0] != '\0' && load(handles[i].name, r);
}

void *OpenSCManager(const char *machine, const char *database, unsigned int access)
{
	return new_handle("");
}

int CloseServiceHandle(void *h)
{
	int i = slot(h);
	if (i < 0)
		return 0;
	handles[i].used = 0;
	return 1;
}

void *OpenService(void *scm, const char *name, unsigned int access)
{
	record r;
	if (!is_manager(scm) || name == NULL || *name == '\0' || !load(name, &r))
		return NULL;
	return new_handle(name);
}

void *CreateService(void *scm, const char *name, const char *display, unsigned int access,
	unsigned int serviceType, unsigned int startType, unsigned int errorControl, const char *path,
	const char *loadOrderGroup, int tagId, const char *dependencies, const char *startName,
	const char *password)
{
	record r;
	if (!is_manager(scm) || name == NULL || *name == '\0' || path == NULL || load(name, &r))
		return NULL;
	memset(&r, 0, sizeof r);
	snprintf(r.name, sizeof r.name, "%s", name);
	snprintf(r.display, sizeof r.display, "%s", display ? display : name);
	snprintf(r.path, sizeof r.path, "%s", path);
	r.startType = startType;
	r.state = SERVICE_STOPPED;
	return save(&r) ? new_handle(name) : NULL;
}

int DeleteService(void *h)
{
	record r;
	char path[1400];
	if (!service_of(h, &r))
		return 0;
	record_path(r.name, path, sizeof path);
	return remove(path) == 0;
}

int StartService(void *h, unsigned int argc, const char *argv)
{
	record r;
	if (!service_of(h, &r) || r.state != SERVICE_STOPPED)
		return 0;
	r.state = SERVICE_RUNNING;
	return save(&r);
}

int QueryServiceStatus(void *h, SERVICE_STATUS *status)
{
	record r;
	if (!service_of(h, &r) || status == NULL)
		return 0;
	memset(status, 0, sizeof *status);
	status->dwServiceType = 0x10;
	status->dwCurrentState = r.state;
	if (r.state == SERVICE_RUNNING || r.state == SERVICE_PAUSED)
		status->dwControlsAccepted = SERVICE_ACCEPT_STOP | SERVICE_ACCEPT_PAUSE_CONTINUE;
	return 1;
}

/* Stop from running or paused, pause from running, continue from paused, codes 128 to 255 while
 * running; anything else is refused and the state stays. */
int ControlService(void *h, unsigned int control, SERVICE_STATUS *status)
{
	record r;
	if (!service_of(h, &r))
		return 0;
	unsigned int next = 0;
	if (control == SERVICE_CONTROL_STOP && (r.state == SERVICE_RUNNING || r.state == SERVICE_PAUSED))
		next = SERVICE_STOPPED;
	else if (control == SERVICE_CONTROL_PAUSE && r.state == SERVICE_RUNNING)
		next = SERVICE_PAUSED;
	else if (control == SERVICE_CONTROL_CONTINUE && r.state == SERVICE_PAUSED)
		next = SERVICE_RUNNING;
	else if (control >= 128 && control <= 255 && r.state == SERVICE_RUNNING)
		next = r.state;
	if (next == 0)
		return 0;
	r.state = next;
	return save(&r) && (status == NULL || QueryServiceStatus(h, status));
}
