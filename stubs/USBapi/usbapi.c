/*
 * Stand-in for the PROX USB reader's DLL (USBapi.dll / usbapi.dll / USBapi_sil.dll) that
 * FrmTomTanitimi calls through P/Invoke; mapped to this library with <dllmap> entries in
 * AK_D2.exe.config. The cards the reader holds are the lines of a text file, one card id
 * per line (8 characters, e.g. 12AB34CD): $AK_D2_PROX_FILE, else prox.txt in the current
 * directory (the program's). No file means no reader: the calls return 0.
 *   int USB_GetCount(int *nCount)                    number of cards read
 *   int USB_ReadData(int *nCount, byte id[][10], byte date[][12], byte patrol[5])
 *                                                    id row k: bytes 2..9 = card id characters
 *   int USB_DelData(void)                            forget the cards read (empties the file)
 * Each returns 1 on success.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EN_COK 60001 /* rows the callers allocate */

static const char *dosya(void)
{
    const char *yol = getenv("AK_D2_PROX_FILE");
    return (yol && *yol) ? yol : "prox.txt";
}

/* Reads the card ids (up to EN_COK) into ids (8 chars each); returns the count or -1. */
static int kartlar(char (*ids)[8])
{
    char satir[256];
    int n = 0;
    FILE *f = fopen(dosya(), "r");
    if (!f)
        return -1;
    while (n < EN_COK && fgets(satir, sizeof satir, f)) {
        char *s = satir, *e;
        size_t boy;
        while (*s == ' ' || *s == '\t') s++;
        e = s + strcspn(s, " \t\r\n");
        boy = (size_t)(e - s);
        if (boy == 0)
            continue;
        if (ids) {
            if (boy > 8) boy = 8;
            memset(ids[n], '0', 8);               /* short ids are left-padded with '0' */
            memcpy(ids[n] + 8 - boy, s, boy);
        }
        n++;
    }
    fclose(f);
    return n;
}

int USB_GetCount(int *nCount)
{
    int n = kartlar(NULL);
    if (n < 0)
        return 0;
    *nCount = n;
    return 1;
}

int USB_ReadData(int *nCount, unsigned char *buttonid, unsigned char *buttondate, unsigned char *patrolnum)
{
    static char ids[EN_COK][8];
    int k, n = kartlar(ids);
    if (n < 0)
        return 0;
    for (k = 0; k < n; k++) {
        memset(buttonid + k * 10, 0, 10);
        memcpy(buttonid + k * 10 + 2, ids[k], 8);
        memset(buttondate + k * 12, 0, 12);
    }
    memset(patrolnum, 0, 5);
    *nCount = n;
    return 1;
}

int USB_DelData(void)
{
    FILE *f = fopen(dosya(), "r");
    if (!f)
        return 0;
    fclose(f);
    f = fopen(dosya(), "w");
    if (!f)
        return 0;
    fclose(f);
    return 1;
}
