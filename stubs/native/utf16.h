/* UTF-16 helpers shared by the two native stand-ins (Shredder.c, ShredderVolume.c). */
#include <stdint.h>
#include <stdlib.h>

static size_t wlen(const uint16_t *s)
{
    size_t n = 0;
    while (s[n])
        n++;
    return n;
}

/* UTF-16 to UTF-8; for paths '\' becomes '/' and trailing '/' are dropped. */
static char *to_utf8(const uint16_t *s, int path)
{
    size_t n = wlen(s), i;
    char *o = malloc(n * 3 + 1), *p = o;
    for (i = 0; i < n; i++)
    {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80)
            *p++ = path && c == '\\' ? '/' : (char)c;
        else if (c < 0x800)
        {
            *p++ = 0xC0 | c >> 6;
            *p++ = 0x80 | (c & 0x3F);
        }
        else if (c < 0x10000)
        {
            *p++ = 0xE0 | c >> 12;
            *p++ = 0x80 | (c >> 6 & 0x3F);
            *p++ = 0x80 | (c & 0x3F);
        }
        else
        {
            *p++ = 0xF0 | c >> 18;
            *p++ = 0x80 | (c >> 12 & 0x3F);
            *p++ = 0x80 | (c >> 6 & 0x3F);
            *p++ = 0x80 | (c & 0x3F);
        }
    }
    while (path && p > o + 1 && p[-1] == '/')
        p--;
    *p = 0;
    return o;
}
