/*
 * Stand-in for Windows' wininet.dll, which does not exist off Windows: only
 * InternetGetConnectedState, which NETDNS.CheckInternetConnection P/Invokes. It answers from this
 * machine's network interfaces: connected when an interface other than loopback is up and running
 * with an address. Built by .ci/run as libwininet.so, which Mono loads for "wininet.dll".
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *description, int reserved)
{
    struct ifaddrs *list, *i;
    int connected = 0;

    (void)reserved;
    *description = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (i = list; i != NULL; i = i->ifa_next)
        if (i->ifa_addr != NULL && (i->ifa_flags & IFF_UP) && (i->ifa_flags & IFF_RUNNING) && !(i->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    freeifaddrs(list);
    if (connected)
        *description = INTERNET_CONNECTION_LAN;
    return connected;
}
