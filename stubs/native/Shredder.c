/* Stand-in for Shredder.dll (file shredder): overwrites each listed file in place with the
   method's passes, fsyncs and unlinks it, reporting through the deleted/progress callbacks. */
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#include "utf16.h"

#define CHUNK 65536

typedef int (*deleted_fn)(const uint16_t *name);
typedef int (*progress_fn)(int percent);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static uint16_t **list;
static int count, algo = 1;
static uint8_t pass_data, final_data;
static uint16_t rewrite_count;
static volatile int running, stop_flag;

static int pass_count(void)
{
    static const int counts[] = { 1, 1, 2, 3, 7, 7, 7, 35 };
    if (algo == 8)
        return rewrite_count ? rewrite_count : 1;
    return algo >= 1 && algo <= 7 ? counts[algo] : 1;
}

/* Pass bytes: data for all passes but the last (a fixed pattern when 0), finalData for the last. */
static void fill(uint8_t *b, int pass, int last)
{
    int i;
    if (last || pass_data)
        memset(b, last ? final_data : pass_data, CHUNK);
    else
        for (i = 0; i < CHUNK; i++)
            b[i] = (uint8_t)((i * 131 + pass * 17) ^ (i >> 8));
}

void AddFile(const uint16_t *name)
{
    size_t n = (wlen(name) + 1) * 2;
    uint16_t *c = malloc(n);
    memcpy(c, name, n);
    pthread_mutex_lock(&lock);
    list = realloc(list, (count + 1) * sizeof *list);
    list[count++] = c;
    pthread_mutex_unlock(&lock);
}

void ClearList(void)
{
    pthread_mutex_lock(&lock);
    while (count)
        free(list[--count]);
    free(list);
    list = NULL;
    pthread_mutex_unlock(&lock);
}

void SetMethod(int algorithm, uint8_t data, uint8_t finalData, uint16_t rewrite)
{
    pthread_mutex_lock(&lock);
    algo = algorithm;
    pass_data = data;
    final_data = finalData;
    rewrite_count = rewrite;
    pthread_mutex_unlock(&lock);
}

int StopShredder(void)
{
    int r;
    pthread_mutex_lock(&lock);
    r = running;
    if (r)
        stop_flag = 1;
    pthread_mutex_unlock(&lock);
    return r;
}

int StartShredder(deleted_fn deleted, progress_fn progress)
{
    uint16_t **names;
    int n, i, pass, passes, ok = 1, pct = -1;
    int64_t total = 0, done = 0, size, off;
    uint8_t *buf;
    struct stat st;

    pthread_mutex_lock(&lock);
    if (running)
    {
        pthread_mutex_unlock(&lock);
        errno = EBUSY;
        return 0;
    }
    running = 1;
    stop_flag = 0;
    n = count;
    passes = pass_count();
    names = malloc((n + 1) * sizeof *names);
    for (i = 0; i < n; i++)
    {
        size_t len = (wlen(list[i]) + 1) * 2;
        names[i] = memcpy(malloc(len), list[i], len);
    }
    pthread_mutex_unlock(&lock);

    buf = malloc(CHUNK);
    for (i = 0; i < n; i++)
    {
        char *p = to_utf8(names[i], 1);
        total += (stat(p, &st) == 0 ? (int64_t)st.st_size * passes : 0) + 1;
        free(p);
    }

    for (i = 0; i < n && !stop_flag; i++)
    {
        char *p = to_utf8(names[i], 1);
        int fd = open(p, O_WRONLY), good = fd >= 0 && fstat(fd, &st) == 0 && S_ISREG(st.st_mode);
        size = good ? st.st_size : 0;
        for (pass = 0; good && pass < passes && !stop_flag; pass++)
        {
            fill(buf, pass, pass == passes - 1);
            good = lseek(fd, 0, SEEK_SET) == 0;
            for (off = 0; good && off < size && !stop_flag; off += CHUNK)
            {
                size_t len = size - off < CHUNK ? (size_t)(size - off) : CHUNK;
                good = write(fd, buf, len) == (ssize_t)len;
                done += len;
                if (progress && done * 100 / total != pct)
                {
                    pct = (int)(done * 100 / total);
                    if (!progress(pct))
                        stop_flag = 1;
                }
            }
            good = good && fsync(fd) == 0;
        }
        if (fd >= 0)
            close(fd);
        good = good && !stop_flag && unlink(p) == 0;
        free(p);
        done++;
        if (!good)
            ok = 0;
        else if (deleted && !deleted(names[i]))
            stop_flag = 1;
        if (progress && !stop_flag && done * 100 / total != pct)
        {
            pct = (int)(done * 100 / total);
            if (!progress(pct))
                stop_flag = 1;
        }
    }
    if (i < n)
        ok = 0;
    if (progress && !stop_flag && pct != 100)
        progress(100);

    for (i = 0; i < n; i++)
        free(names[i]);
    free(names);
    free(buf);
    pthread_mutex_lock(&lock);
    running = 0;
    stop_flag = 0;
    pthread_mutex_unlock(&lock);
    return ok;
}
