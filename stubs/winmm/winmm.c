/* Plain stand-in for the microphone: the waveIn part of winmm.dll that NAudio's WaveIn calls
   under Mono (which resolves winmm.dll to libwinmm.so on LD_LIBRARY_PATH). One device; a
   thread fills the queued buffers in real time with the PCM of the WAV file named by MIC_WAV
   (silence when it is unset or used up) and calls the CALLBACK_FUNCTION with WIM_DATA.
   Build: gcc -shared -fPIC -o libwinmm.so winmm.c -lpthread */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define WIM_DATA 0x3C0
#define WHDR_DONE 0x01
#define WHDR_PREPARED 0x02
#define WHDR_INQUEUE 0x10
#define MMSYSERR_INVALHANDLE 5
#define QUEUE 64

typedef struct wavehdr {
    char *lpData;
    uint32_t dwBufferLength;
    uint32_t dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags;
    uint32_t dwLoops;
    struct wavehdr *lpNext;
    uintptr_t reserved;
} WAVEHDR;

typedef void (*callback_t)(void *hwi, uint32_t msg, uintptr_t instance, WAVEHDR *hdr, uintptr_t reserved);

typedef struct {
    callback_t callback;
    uintptr_t instance;
    uint32_t bytes_per_sec;
    WAVEHDR *queue[QUEUE];
    int head, count, running;
    FILE *wav;
    pthread_t thread;
    pthread_mutex_t lock;
} device;

unsigned int waveInGetNumDevs(void) { return 1; }

int waveInOpen(void **phwi, uintptr_t id, const uint8_t *format, void *callback, uintptr_t instance, uint32_t flags)
{
    device *d = calloc(1, sizeof(device));
    memcpy(&d->bytes_per_sec, format + 8, 4);
    d->callback = (callback_t)callback;
    d->instance = instance;
    pthread_mutex_init(&d->lock, NULL);
    *phwi = d;
    return 0;
}

int waveInPrepareHeader(device *d, WAVEHDR *h, unsigned int size) { h->dwFlags |= WHDR_PREPARED; return 0; }

int waveInUnprepareHeader(device *d, WAVEHDR *h, unsigned int size) { h->dwFlags &= ~WHDR_PREPARED; return 0; }

int waveInAddBuffer(device *d, WAVEHDR *h, unsigned int size)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    h->dwFlags = (h->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    h->dwBytesRecorded = 0;
    if (d->count < QUEUE) d->queue[(d->head + d->count++) % QUEUE] = h;
    pthread_mutex_unlock(&d->lock);
    return 0;
}

/* the PCM of MIC_WAV: positioned at its data chunk */
static FILE *open_wav(void)
{
    const char *path = getenv("MIC_WAV");
    FILE *f = path ? fopen(path, "rb") : NULL;
    char id[4];
    uint32_t len;
    if (!f) return NULL;
    fseek(f, 12, SEEK_SET);
    while (fread(id, 1, 4, f) == 4 && fread(&len, 4, 1, f) == 1) {
        if (memcmp(id, "data", 4) == 0) return f;
        fseek(f, len + (len & 1), SEEK_CUR);
    }
    fclose(f);
    return NULL;
}

static void *record(void *arg)
{
    device *d = arg;
    struct timespec next;
    clock_gettime(CLOCK_MONOTONIC, &next);
    for (;;) {
        WAVEHDR *h = NULL;
        pthread_mutex_lock(&d->lock);
        if (!d->running) { pthread_mutex_unlock(&d->lock); break; }
        if (d->count > 0) h = d->queue[d->head];
        pthread_mutex_unlock(&d->lock);
        if (!h) {
            struct timespec wait = {0, 5000000};
            nanosleep(&wait, NULL);
            clock_gettime(CLOCK_MONOTONIC, &next);
            continue;
        }
        /* a buffer takes as long to fill as the sound it holds */
        long ns = (long)((double)h->dwBufferLength * 1e9 / d->bytes_per_sec);
        next.tv_nsec += ns % 1000000000;
        next.tv_sec += ns / 1000000000 + next.tv_nsec / 1000000000;
        next.tv_nsec %= 1000000000;
        clock_nanosleep(CLOCK_MONOTONIC, TIMER_ABSTIME, &next, NULL);
        pthread_mutex_lock(&d->lock);
        if (!d->running) { pthread_mutex_unlock(&d->lock); break; }
        d->head = (d->head + 1) % QUEUE;
        d->count--;
        pthread_mutex_unlock(&d->lock);
        size_t got = d->wav ? fread(h->lpData, 1, h->dwBufferLength, d->wav) : 0;
        memset(h->lpData + got, 0, h->dwBufferLength - got);
        h->dwBytesRecorded = h->dwBufferLength;
        h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
        d->callback(d, WIM_DATA, d->instance, h, 0);
    }
    return NULL;
}

int waveInStart(device *d)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    if (d->running) return 0;
    if (!d->wav) d->wav = open_wav();
    d->running = 1;
    pthread_create(&d->thread, NULL, record, d);
    return 0;
}

int waveInStop(device *d)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    int was = d->running;
    d->running = 0;
    pthread_mutex_unlock(&d->lock);
    if (was && !pthread_equal(pthread_self(), d->thread)) pthread_join(d->thread, NULL);
    return 0;
}

int waveInReset(device *d)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    waveInStop(d);
    pthread_mutex_lock(&d->lock);
    while (d->count > 0) {
        WAVEHDR *h = d->queue[d->head];
        d->head = (d->head + 1) % QUEUE;
        d->count--;
        h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
    }
    pthread_mutex_unlock(&d->lock);
    return 0;
}

int waveInClose(device *d)
{
    if (!d) return MMSYSERR_INVALHANDLE;
    waveInReset(d);
    if (d->wav) fclose(d->wav);
    pthread_mutex_destroy(&d->lock);
    free(d);
    return 0;
}
