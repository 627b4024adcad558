/* Stand-in for Windows' wininet.dll (not the real library): only InternetGetConnectedState, which
 * CommonHelpers.IsConnectedToInternet calls. It reports "connected" when the program's way to its
 * central server is open: a TCP connection to the proxy named by http_proxy (the central server
 * stand-in) succeeds. Mono loads it through the dllmap in eDAL.dll.config. */
#include <arpa/inet.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

int InternetGetConnectedState(int *description, int reserved)
{
    const char *proxy = getenv("http_proxy");
    char host[256] = "";
    int port = 80, ok = 0;
    *description = 0;
    if (!proxy || sscanf(proxy, "http://%255[^:/]:%d", host, &port) < 1) return 0;
    struct sockaddr_in addr = { .sin_family = AF_INET, .sin_port = htons(port) };
    if (inet_pton(AF_INET, host, &addr.sin_addr) != 1) return 0;
    int s = socket(AF_INET, SOCK_STREAM, 0);
    if (s >= 0 && connect(s, (struct sockaddr *)&addr, sizeof addr) == 0) { ok = 1; *description = 0x02; /* LAN */ }
    if (s >= 0) close(s);
    return ok;
}
