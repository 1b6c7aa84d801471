/* Stand-in for the two user32 calls of SOLRITOR.IO's plug-and-play notification (cPNPEventHandler), and SOLRITOR.CloseApplication's PostMessage
 * (see its note at the end). Linux has no
 * WM_DEVICECHANGE: while a window is registered, a thread watches the devices listed in the machine registry (where a
 * device stand-in, stubs/device, lists itself while it runs; see setupapi.c) and, when the list changes, posts the
 * window WM_DEVICECHANGE with DBT_DEVICEARRIVAL or DBT_DEVICEREMOVECOMPLETE and a device-interface broadcast, as
 * Windows does on a plug or unplug. The message goes through Mono's WinForms queue (XplatUI.PostMessage), reached
 * with Mono's embedding calls. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <glob.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/stat.h>

#define WM_DEVICECHANGE 0x0219
#define DBT_DEVICEARRIVAL 0x8000
#define DBT_DEVICEREMOVECOMPLETE 0x8004

static void *window, *domain; /* the registering window, and the application domain it lives in */
static volatile int registered;
static pthread_t watcher;
static struct { uint32_t size, devicetype, reserved; unsigned char classguid[16]; uint16_t name[1]; } broadcast = { sizeof broadcast, 5 };

/* The devices listed now: how many, and a sum over the paths of their keys (Mono's file-backed registry) and the times
 * their values were written, so that a device unplugged and plugged again between two looks still counts as a change. */
static unsigned long listed(size_t *count)
{
	char pattern[600];
	const char *store = getenv("MONO_REGISTRY_PATH");
	const char *(*config_dir)(void) = (const char *(*)(void))dlsym(RTLD_DEFAULT, "mono_get_config_dir");
	if (store && *store) snprintf(pattern, sizeof pattern, "%s/LocalMachine/system/currentcontrolset/enum/*/*/*/values.xml", store);
	else if (config_dir && config_dir()) snprintf(pattern, sizeof pattern, "%s/mono/registry/LocalMachine/system/currentcontrolset/enum/*/*/*/values.xml", config_dir());
	else return 0;
	unsigned long sum = 0;
	glob_t g;
	*count = 0;
	if (glob(pattern, 0, NULL, &g) == 0) {
		*count = g.gl_pathc;
		for (size_t i = 0; i < g.gl_pathc; i++) {
			struct stat st;
			for (const char *c = g.gl_pathv[i]; *c; c++) sum = sum * 31 + (unsigned char)*c + 1;
			if (stat(g.gl_pathv[i], &st) == 0) sum = sum * 31 + (unsigned long)st.st_mtim.tv_sec * 1000000000UL + st.st_mtim.tv_nsec;
		}
		globfree(&g);
	}
	return sum;
}

/* XplatUI.PostMessage(window, WM_DEVICECHANGE, event, &broadcast), on a thread of its own: a native thread that
 * once entered the runtime stays known to its garbage collector until it ends, so the watcher never enters it. */
static void *post(void *event)
{
	void *(*attach)(void *) = (void *(*)(void *))dlsym(RTLD_DEFAULT, "mono_thread_attach");
	void (*detach)(void *) = (void (*)(void *))dlsym(RTLD_DEFAULT, "mono_thread_detach");
	void *(*image_loaded)(const char *) = (void *(*)(const char *))dlsym(RTLD_DEFAULT, "mono_image_loaded");
	void *(*class_from_name)(void *, const char *, const char *) = (void *(*)(void *, const char *, const char *))dlsym(RTLD_DEFAULT, "mono_class_from_name");
	void *(*method_from_name)(void *, const char *, int) = (void *(*)(void *, const char *, int))dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
	void *(*invoke)(void *, void *, void **, void **) = (void *(*)(void *, void *, void **, void **))dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
	if (!domain || !attach || !detach || !image_loaded || !class_from_name || !method_from_name || !invoke) return NULL;
	void *thread = attach(domain);
	void *image = image_loaded("System.Windows.Forms");
	void *xplatui = image ? class_from_name(image, "System.Windows.Forms", "XplatUI") : NULL;
	void *method = xplatui ? method_from_name(xplatui, "PostMessage", 4) : NULL;
	if (method) {
		int message = WM_DEVICECHANGE;
		void *wparam = (void *)event, *lparam = &broadcast, *exception = NULL;
		void *args[] = { &window, &message, &wparam, &lparam };
		invoke(method, NULL, args, &exception);
	}
	detach(thread);
	return NULL;
}

static void *watch(void *unused)
{
	size_t count, before_count;
	unsigned long before = listed(&before_count);
	while (registered) {
		sleep(1);
		unsigned long now = listed(&count);
		pthread_t poster;
		if (now != before && registered &&
		    pthread_create(&poster, NULL, post, (void *)(uintptr_t)(count < before_count ? DBT_DEVICEREMOVECOMPLETE : DBT_DEVICEARRIVAL)) == 0)
			pthread_join(poster, NULL);
		before = now;
		before_count = count;
	}
	return NULL;
}

void *RegisterDeviceNotification(void *hRecipient, void *filter, uint32_t flags)
{
	void *(*domain_get)(void) = (void *(*)(void))dlsym(RTLD_DEFAULT, "mono_domain_get");
	window = hRecipient;
	domain = domain_get ? domain_get() : NULL;
	if (filter) memcpy(broadcast.classguid, (char *)filter + 12, 16); /* the interface class it listens for */
	if (!registered) {
		registered = 1;
		if (pthread_create(&watcher, NULL, watch, NULL) == 0) pthread_detach(watcher);
	}
	return (void *)1;
}

int UnregisterDeviceNotification(void *handle)
{
	registered = 0;
	return 1;
}

/* SOLRITOR.CloseApplication's fallback when its close message got no answer in time: PostMessage(main window, WM_QUIT), after which it
 * waits for the program to end and kills it. Mono lists no main window of another program (MainWindowHandle is 0), and
 * no other program's window can be reached from here; a null window posts into the caller's own queue, as on Windows. */
int PostMessage(void *hWnd, uint32_t msg, uintptr_t wParam, intptr_t lParam)
{
	return hWnd == NULL;
}
