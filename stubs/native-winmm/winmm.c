/* Stand-in for winmm.dll's MCI command strings (mciSendString, mciGetErrorString), as the audio player uses
 * them: open <file> [type <t>] alias <a>, status <a> length|position|mode, play <a> [from <ms>], pause, resume,
 * stop, seek <a> to <ms>|start|end, setaudio <a> volume to <n>, close <a>.
 * No sound is made: each alias keeps its state, the length is read from the file's WAV header and the position
 * advances with the clock while playing, stopping at the end. Built by the Components project into
 * bin/libwinmm.so and mapped by OblaVan.RentaDor.Components.dll.config. */
#include <ctype.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_OUT_OF_MEMORY 264
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_OUTOFRANGE 282
#define MCIERR_DUPLICATE_ALIAS 289
#define MCIERR_INVALID_FILE 296

#define MAX_DEVICES 64
#define MAX_TOKENS 16

enum { MODE_STOPPED, MODE_PLAYING, MODE_PAUSED };

typedef struct {
    int used;
    char alias[128];
    long length;   /* ms */
    long position; /* ms, at 'started' while playing */
    double started;
    int mode;
    long volume;
} device;

static device devices[MAX_DEVICES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static double now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000.0 + ts.tv_nsec / 1e6;
}

/* The current position; a device that played to the end is stopped there. */
static long position(device *d)
{
    if (d->mode == MODE_PLAYING) {
        long p = d->position + (long)(now_ms() - d->started);
        if (p < d->length)
            return p;
        d->position = d->length;
        d->mode = MODE_STOPPED;
    }
    return d->position;
}

static device *find(const char *alias)
{
    for (int i = 0; i < MAX_DEVICES; i++)
        if (devices[i].used && strcasecmp(devices[i].alias, alias) == 0)
            return &devices[i];
    return NULL;
}

static unsigned long le32(const unsigned char *b) { return b[0] | b[1] << 8 | b[2] << 16 | (unsigned long)b[3] << 24; }

/* Length in ms of a RIFF/WAVE file, or -1 when the file is not one. */
static long wav_length(FILE *f)
{
    unsigned char h[12], c[8], fmt[16];
    unsigned long byte_rate = 0;
    if (fread(h, 1, 12, f) != 12 || memcmp(h, "RIFF", 4) || memcmp(h + 8, "WAVE", 4))
        return -1;
    while (fread(c, 1, 8, f) == 8) {
        unsigned long size = le32(c + 4);
        if (!memcmp(c, "fmt ", 4)) {
            if (size < 16 || fread(fmt, 1, 16, f) != 16)
                return -1;
            byte_rate = le32(fmt + 8);
            size -= 16;
        } else if (!memcmp(c, "data", 4)) {
            return byte_rate ? (long)((unsigned long long)size * 1000 / byte_rate) : -1;
        }
        if (fseek(f, (long)(size + (size & 1)), SEEK_CUR))
            return -1;
    }
    return -1;
}

/* Opens the file as given, or with Windows separators turned into '/'. */
static FILE *open_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) {
        char *p = strdup(path);
        for (char *s = p; *s; s++)
            if (*s == '\\')
                *s = '/';
        f = fopen(p, "rb");
        free(p);
    }
    return f;
}

/* Splits the command into words; a word may be quoted. */
static int tokenize(char *s, char **tok)
{
    int n = 0;
    while (*s && n < MAX_TOKENS) {
        while (isspace((unsigned char)*s))
            s++;
        if (!*s)
            break;
        if (*s == '"') {
            tok[n++] = ++s;
            while (*s && *s != '"')
                s++;
        } else {
            tok[n++] = s;
            while (*s && !isspace((unsigned char)*s))
                s++;
        }
        if (*s)
            *s++ = 0;
    }
    return n;
}

static int reply(char *ret, int len, const char *fmt, long value)
{
    if (ret && len > 0)
        snprintf(ret, len, fmt, value);
    return 0;
}

static int reply_text(char *ret, int len, const char *text)
{
    if (ret && len > 0)
        snprintf(ret, len, "%s", text);
    return 0;
}

static int number(const char *s, long *value)
{
    char *end;
    *value = strtol(s, &end, 10);
    return *s && !*end;
}

static int open_device(char **tok, int n)
{
    const char *alias = tok[1];
    for (int i = 2; i + 1 < n; i++)
        if (!strcasecmp(tok[i], "alias"))
            alias = tok[i + 1];
    if (find(alias))
        return MCIERR_DUPLICATE_ALIAS;
    FILE *f = open_file(tok[1]);
    if (!f)
        return MCIERR_FILE_NOT_FOUND;
    long length = wav_length(f);
    fclose(f);
    if (length < 0)
        return MCIERR_INVALID_FILE;
    for (int i = 0; i < MAX_DEVICES; i++) {
        if (!devices[i].used) {
            device *d = &devices[i];
            memset(d, 0, sizeof *d);
            d->used = 1;
            snprintf(d->alias, sizeof d->alias, "%s", alias);
            d->length = length;
            d->volume = 1000;
            return 0;
        }
    }
    return MCIERR_OUT_OF_MEMORY;
}

static int command(char **tok, int n, char *ret, int len)
{
    const char *verb = tok[0];
    if (!strcasecmp(verb, "open"))
        return n < 2 ? MCIERR_UNRECOGNIZED_COMMAND : open_device(tok, n);
    device *d = n < 2 ? NULL : find(tok[1]);
    if (!d)
        return MCIERR_INVALID_DEVICE_NAME;
    long value;

    if (!strcasecmp(verb, "close")) {
        d->used = 0;
    } else if (!strcasecmp(verb, "status") && n == 3) {
        if (!strcasecmp(tok[2], "length"))
            return reply(ret, len, "%ld", d->length);
        if (!strcasecmp(tok[2], "position"))
            return reply(ret, len, "%ld", position(d));
        if (!strcasecmp(tok[2], "volume"))
            return reply(ret, len, "%ld", d->volume);
        if (!strcasecmp(tok[2], "mode")) {
            position(d);
            return reply_text(ret, len, d->mode == MODE_PLAYING ? "playing" : d->mode == MODE_PAUSED ? "paused" : "stopped");
        }
        return MCIERR_UNRECOGNIZED_COMMAND;
    } else if (!strcasecmp(verb, "play")) {
        long from = position(d);
        if (n >= 4 && !strcasecmp(tok[2], "from")) {
            if (!number(tok[3], &from) || from < 0 || from > d->length)
                return MCIERR_OUTOFRANGE;
        }
        d->position = from;
        d->started = now_ms();
        d->mode = MODE_PLAYING;
    } else if (!strcasecmp(verb, "pause")) {
        if (d->mode == MODE_PLAYING) {
            d->position = position(d);
            if (d->mode == MODE_PLAYING)
                d->mode = MODE_PAUSED;
        }
    } else if (!strcasecmp(verb, "resume")) {
        if (d->mode == MODE_PAUSED) {
            d->started = now_ms();
            d->mode = MODE_PLAYING;
        }
    } else if (!strcasecmp(verb, "stop")) {
        d->position = position(d);
        d->mode = MODE_STOPPED;
    } else if (!strcasecmp(verb, "seek") && n == 4 && !strcasecmp(tok[2], "to")) {
        if (!strcasecmp(tok[3], "start"))
            value = 0;
        else if (!strcasecmp(tok[3], "end"))
            value = d->length;
        else if (!number(tok[3], &value) || value < 0 || value > d->length)
            return MCIERR_OUTOFRANGE;
        d->position = value;
        d->mode = MODE_STOPPED;
    } else if (!strcasecmp(verb, "setaudio") && n == 5 && !strcasecmp(tok[2], "volume") && !strcasecmp(tok[3], "to")) {
        if (!number(tok[4], &value) || value < 0 || value > 1000)
            return MCIERR_OUTOFRANGE;
        d->volume = value;
    } else {
        return MCIERR_UNRECOGNIZED_COMMAND;
    }
    return reply_text(ret, len, "");
}

int mciSendString(const char *cmd, char *ret, int len, void *callback)
{
    char *tok[MAX_TOKENS];
    (void)callback;
    if (ret && len > 0)
        ret[0] = 0;
    if (!cmd)
        return MCIERR_UNRECOGNIZED_COMMAND;
    char *copy = strdup(cmd);
    int n = tokenize(copy, tok);
    pthread_mutex_lock(&lock);
    int result = n == 0 ? MCIERR_UNRECOGNIZED_COMMAND : command(tok, n, ret, len);
    pthread_mutex_unlock(&lock);
    free(copy);
    return result;
}

int mciGetErrorString(int error, char *text, int len)
{
    const char *message;
    switch (error) {
    case 0: message = "The specified command was carried out."; break;
    case MCIERR_UNRECOGNIZED_COMMAND: message = "The specified command is not recognized."; break;
    case MCIERR_INVALID_DEVICE_NAME: message = "The specified device is not open or is not recognized."; break;
    case MCIERR_OUT_OF_MEMORY: message = "Too many devices are open."; break;
    case MCIERR_FILE_NOT_FOUND: message = "Cannot find the specified file."; break;
    case MCIERR_OUTOFRANGE: message = "The specified parameter is out of range."; break;
    case MCIERR_DUPLICATE_ALIAS: message = "The specified alias is already in use."; break;
    case MCIERR_INVALID_FILE: message = "The file cannot be played: it is not a WAV file."; break;
    default:
        if (text && len > 0)
            snprintf(text, len, "Unknown MCI error %d.", error);
        return 0;
    }
    if (text && len > 0)
        snprintf(text, len, "%s", message);
    return 1;
}
