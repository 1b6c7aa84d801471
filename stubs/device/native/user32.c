/* Stand-in for the two user32 calls of 010's plug-and-play notification (cPNPEventHandler): Linux has no
   WM_DEVICECHANGE, so registering succeeds and no device event ever arrives; the device manager scans at start. */
#include <stdint.h>
void *RegisterDeviceNotification(void *hRecipient, void *filter, uint32_t flags) { return (void *)1; }
int UnregisterDeviceNotification(void *handle) { return 1; }
