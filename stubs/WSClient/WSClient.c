/* Stand-in for WSClient.dll, the client of the PDM system's sign-in service: not the real one,
 * and no login is made. Only the function that NewDSN calls is here. It reports a user logged
 * in (0) unless the environment variable WSCLIENT_LOGIN_STATE gives another code. */
#include <stdlib.h>

int iWSC_CheckLoginState(void)
{
    const char *state = getenv("WSCLIENT_LOGIN_STATE");
    return state ? atoi(state) : 0;
}
