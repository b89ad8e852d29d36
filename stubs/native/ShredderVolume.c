/* Stand-in for ShredderVolume.dll (volume shredder): the "drives" are the folders listed in
   SHREDDER_DRIVES (':'-separated), each a volume of STANDIN_VOLUME_SIZE bytes. Free-space shredding
   writes the free bytes into a temporary file with the method's passes; formatting overwrites every
   file, empties the folder and writes the label to .label. Both run on their own pthread. */
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#include "utf16.h"

#define STANDIN_VOLUME_SIZE (4 * 1024 * 1024)
#define MAX_BUSY 16
#define CHUNK 65536
#define TEMP_NAME ".shredder-free.tmp"

typedef int (*progress_fn)(int64_t current, int64_t total, int completed);

struct job
{
    int used, format, pct;
    volatile int stop;
    char path[PATH_MAX];
    char *label;
    progress_fn cb;
    int64_t method, cur, total;
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct job jobs[MAX_BUSY];

/* UTF-8 path to UTF-16 Windows form ('/' becomes '\', one trailing '\'); returns units written. */
static int to_windows(const char *s, uint16_t *o)
{
    const unsigned char *u = (const unsigned char *)s;
    int n = 0;
    while (*u)
    {
        uint32_t c = *u++;
        if (c >= 0xF0)
            c = (c & 7) << 18 | (u[0] & 0x3F) << 12 | (u[1] & 0x3F) << 6 | (u[2] & 0x3F), u += 3;
        else if (c >= 0xE0)
            c = (c & 15) << 12 | (u[0] & 0x3F) << 6 | (u[1] & 0x3F), u += 2;
        else if (c >= 0xC0)
            c = (c & 31) << 6 | (u[0] & 0x3F), u += 1;
        if (c >= 0x10000)
        {
            if (o)
                o[n] = 0xD800 + ((c - 0x10000) >> 10), o[n + 1] = 0xDC00 + ((c - 0x10000) & 0x3FF);
            n += 2;
        }
        else
        {
            if (o)
                o[n] = c == '/' ? '\\' : c;
            n++;
        }
    }
    if (o)
        o[n] = '\\';
    return n + 1;
}

/* Calls fn for each drive folder (without trailing '/'); stops when fn returns nonzero. */
static int each_drive(int (*fn)(const char *, void *), void *arg)
{
    const char *env = getenv("SHREDDER_DRIVES");
    char *copy, *tok, *save, *end;
    int r = 0;
    if (!env)
        return 0;
    copy = strdup(env);
    for (tok = strtok_r(copy, ":", &save); tok && !r; tok = strtok_r(NULL, ":", &save))
    {
        for (end = tok + strlen(tok); end > tok + 1 && end[-1] == '/'; end--)
            *(end - 1) = 0;
        r = fn(tok, arg);
    }
    free(copy);
    return r;
}

static int count_drive(const char *d, void *arg)
{
    *(int *)arg += to_windows(d, NULL) + 1;
    return 0;
}

static int put_drive(const char *d, void *arg)
{
    uint16_t **p = arg;
    *p += to_windows(d, *p);
    *(*p)++ = 0;
    return 0;
}

static int match_drive(const char *d, void *arg)
{
    return strcmp(d, arg) == 0;
}

int GetDrivesList(uint16_t *buffer, int length, int *returned)
{
    int need = 1;
    each_drive(count_drive, &need);
    *returned = need;
    if (!buffer || length == 0)
        return 1;
    if (length < need)
    {
        errno = ERANGE;
        return 0;
    }
    each_drive(put_drive, &buffer);
    *buffer = 0;
    return 1;
}

/* Layout: bits 0-7 algorithm, 8-15 data, 16-23 finalData, 24-39 rewrite. */
int64_t MakeMethod(int algo, uint8_t data, uint8_t finalData, uint16_t rewrite)
{
    return (int64_t)(algo & 0xFF) | (int64_t)data << 8 | (int64_t)finalData << 16 | (int64_t)rewrite << 24;
}

static int pass_count(int64_t m)
{
    static const int counts[] = { 1, 1, 2, 3, 7, 7, 7, 35 };
    int algo = m & 0xFF, rewrite = (m >> 24) & 0xFFFF;
    if (algo == 8)
        return rewrite ? rewrite : 1;
    return algo >= 1 && algo <= 7 ? counts[algo] : 1;
}

static void report(struct job *j, int completed)
{
    int pct = j->total ? (int)(j->cur * 100 / j->total) : 100;
    if (!completed && pct == j->pct)
        return;
    j->pct = pct;
    if (j->cb && !j->cb(j->cur, j->total, completed))
        j->stop = 1;
}

/* Writes size bytes at the start of fd once per pass; returns 0 when stopped or failed. */
static int overwrite(struct job *j, int fd, int64_t size)
{
    int passes = pass_count(j->method), pass, i;
    uint8_t data = j->method >> 8, final = j->method >> 16, *buf = malloc(CHUNK);
    int64_t off;
    int ok = 1;
    for (pass = 0; ok && pass < passes && !j->stop; pass++)
    {
        int last = pass == passes - 1;
        if (last || data)
            memset(buf, last ? final : data, CHUNK);
        else
            for (i = 0; i < CHUNK; i++)
                buf[i] = (uint8_t)((i * 131 + pass * 17) ^ (i >> 8));
        ok = lseek(fd, 0, SEEK_SET) == 0;
        for (off = 0; ok && off < size && !j->stop; off += CHUNK)
        {
            size_t len = size - off < CHUNK ? (size_t)(size - off) : CHUNK;
            ok = write(fd, buf, len) == (ssize_t)len;
            j->cur += len;
            report(j, 0);
        }
        ok = ok && fsync(fd) == 0;
    }
    free(buf);
    return ok && !j->stop;
}

/* mode 0: add regular file sizes to j->total; 1: overwrite regular files; 2: remove everything. */
static void walk(struct job *j, const char *dir, int mode)
{
    DIR *d = opendir(dir);
    struct dirent *e;
    struct stat st;
    char p[PATH_MAX];
    if (!d)
        return;
    while ((e = readdir(d)) && !(mode == 1 && j->stop))
    {
        if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, ".."))
            continue;
        snprintf(p, sizeof p, "%s/%s", dir, e->d_name);
        if (lstat(p, &st))
            continue;
        if (S_ISDIR(st.st_mode))
        {
            walk(j, p, mode);
            if (mode == 2)
                rmdir(p);
        }
        else if (mode == 2)
            unlink(p);
        else if (S_ISREG(st.st_mode) && mode == 0)
            j->total += st.st_size;
        else if (S_ISREG(st.st_mode))
        {
            int fd = open(p, O_WRONLY);
            if (fd >= 0)
            {
                overwrite(j, fd, st.st_size);
                close(fd);
            }
        }
    }
    closedir(d);
}

static void *run(void *arg)
{
    struct job *j = arg;
    char p[PATH_MAX + 32];
    progress_fn cb = j->cb;
    int64_t cur, total;
    int passes = pass_count(j->method), fd;

    j->total = 0;
    walk(j, j->path, 0);
    if (!j->format)
    {
        int64_t free_bytes = STANDIN_VOLUME_SIZE - j->total;
        j->total = free_bytes > 0 ? free_bytes * passes : 0;
        snprintf(p, sizeof p, "%s/%s", j->path, TEMP_NAME);
        fd = open(p, O_WRONLY | O_CREAT | O_TRUNC, 0600);
        if (fd >= 0)
        {
            overwrite(j, fd, j->total / passes);
            close(fd);
            unlink(p);
        }
    }
    else
    {
        j->total *= passes;
        walk(j, j->path, 1);
        if (!j->stop)
        {
            FILE *f;
            walk(j, j->path, 2);
            snprintf(p, sizeof p, "%s/.label", j->path);
            if ((f = fopen(p, "w")))
            {
                fputs(j->label, f);
                fclose(f);
            }
        }
    }

    pthread_mutex_lock(&lock);
    cur = j->cur;
    total = j->total;
    free(j->label);
    j->used = 0;
    pthread_mutex_unlock(&lock);
    if (cb)
        cb(cur, total, 1);
    return NULL;
}

static int start(const uint16_t *volume, int format, const uint16_t *label, progress_fn cb, int64_t method)
{
    char *path = to_utf8(volume, 1);
    struct stat st;
    struct job *j = NULL;
    pthread_t t;
    pthread_attr_t attr;
    int i, err = 0;

    pthread_mutex_lock(&lock);
    if (!each_drive(match_drive, path))
        err = ENODEV;
    else if (stat(path, &st) || !S_ISDIR(st.st_mode))
        err = ENOENT;
    for (i = 0; i < MAX_BUSY && !err; i++)
        if (jobs[i].used && !strcmp(jobs[i].path, path))
            err = EBUSY;
    for (i = 0; i < MAX_BUSY && !err && !j; i++)
        if (!jobs[i].used)
            j = &jobs[i];
    if (!err && !j)
        err = EBUSY;
    if (!err)
    {
        memset(j, 0, sizeof *j);
        j->used = 1;
        j->format = format;
        j->pct = -1;
        j->cb = cb;
        j->method = method;
        j->label = label ? to_utf8(label, 0) : strdup("");
        snprintf(j->path, sizeof j->path, "%s", path);
        pthread_attr_init(&attr);
        pthread_attr_setdetachstate(&attr, PTHREAD_CREATE_DETACHED);
        if (pthread_create(&t, &attr, run, j))
        {
            free(j->label);
            j->used = 0;
            err = EAGAIN;
        }
        pthread_attr_destroy(&attr);
    }
    pthread_mutex_unlock(&lock);
    free(path);
    errno = err;
    return !err;
}

static int stop(const uint16_t *volume, int format)
{
    char *path = to_utf8(volume, 1);
    int i, r = 0;
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_BUSY; i++)
        if (jobs[i].used && jobs[i].format == format && !strcmp(jobs[i].path, path))
            r = jobs[i].stop = 1;
    pthread_mutex_unlock(&lock);
    free(path);
    return r;
}

int StartShredderVolume(const uint16_t *volume, progress_fn progress, int64_t method)
{
    return start(volume, 0, NULL, progress, method);
}

int StopShredderVolume(const uint16_t *volume)
{
    return stop(volume, 0);
}

int StartShredderFormat(const uint16_t *volume, int formatType, const uint16_t *label, int clusterSize,
                        progress_fn progress, int64_t method)
{
    return start(volume, 1, label, progress, method);
}

int StopShredderFormat(const uint16_t *volume)
{
    return stop(volume, 1);
}
