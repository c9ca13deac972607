/* Stand-ins for the counter program's devices and Windows-only calls, built as libvelvodevices.so
 * and mapped by velvoTix.exe.config:
 *   readcard - the card reader. The card "in the reader" is the first line of the file named by
 *              VELVOTIX_CARD (default: card.txt in the working folder); no file means no card.
 *   BitBlt   - gdi32's screen copy, which FrmDGCLOper uses for a receipt image; it copies nothing. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int readcard(int port, int mode, char *data1, char *data2, int times, int timeout)
{
    const char *path = getenv("VELVOTIX_CARD");
    FILE *f = fopen(path && *path ? path : "card.txt", "r");
    if (!f)
        return -3; /* no card */
    char line[256] = "";
    if (!fgets(line, sizeof line, f)) {
        fclose(f);
        return -4; /* unreadable card */
    }
    fclose(f);
    line[strcspn(line, "\r\n")] = 0;
    data1[0] = 0;
    strcpy(data2, line);
    return 0;
}

long BitBlt(void *dest, int x, int y, int w, int h, void *src, int sx, int sy, int rop)
{
    return 1;
}
