/* Stand-in for the Windows logoff (user32.dll's ExitWindowsEx), which these machines lack.
   It logs no session off: it names the request on stderr and reports success.
   Mono loads it for "user32.dll" as libuser32.so from LD_LIBRARY_PATH. */
#include <stdio.h>

int ExitWindowsEx(unsigned int uFlags, unsigned int dwReason)
{
    fprintf(stderr, "ExitWindowsEx: logoff requested (flags 0x%x, reason 0x%x)\n", uFlags, dwReason);
    return 1;
}
