/* Stand-in for iSIPException.dll, the PDM client's error texts: not the real one. Only the
 * function that NewDSN calls is here. It returns a UTF-16 text, ending in a 0 unit, that names
 * the code it is given; the text stays valid until the next call. */
#include <stdint.h>
#include <stdio.h>

static uint16_t text[64];

const uint16_t *GetSIPErrorInfo(int i_rt)
{
    char ascii[64];
    int i, length = snprintf(ascii, sizeof ascii, "SIP error %d", i_rt);

    for (i = 0; i <= length; i++)
        text[i] = (unsigned char) ascii[i];
    return text;
}
