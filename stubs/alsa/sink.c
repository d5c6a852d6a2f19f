/*
 * Stand-in for a sound card: the ALSA PCM type "sink" (libasound_module_pcm_sink.so) that
 * stubs/alsa/asoundrc makes ALSA's default device. It takes the played frames (interleaved float32,
 * as opened) into a file and plays them out by the clock like a card: its hardware pointer follows
 * the time since the start, never past the frames written, and a timer that ticks once a period is
 * its poll descriptor, so the stream runs in real time.
 */
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/timerfd.h>
#include <alsa/asoundlib.h>
#include <alsa/pcm_external.h>

typedef struct {
    snd_pcm_ioplug_t io;
    int file;
    snd_pcm_uframes_t written;   /* frames taken since prepare */
    snd_pcm_uframes_t played;    /* frames played by the clock since prepare */
    double since;                /* the time at which played was reached */
} sink_t;

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static int sink_start(snd_pcm_ioplug_t *io)
{
    ((sink_t *)io->private_data)->since = now();
    return 0;
}

static int sink_stop(snd_pcm_ioplug_t *io)
{
    return 0;
}

static snd_pcm_sframes_t sink_pointer(snd_pcm_ioplug_t *io)
{
    sink_t *sink = io->private_data;
    double t = now();
    snd_pcm_uframes_t frames;

    if (io->state != SND_PCM_STATE_RUNNING && io->state != SND_PCM_STATE_DRAINING)
        return sink->played;
    frames = (snd_pcm_uframes_t)((t - sink->since) * io->rate);
    if (frames >= sink->written - sink->played)
    {
        /* all that was written is played: the card waits for more */
        sink->played = sink->written;
        sink->since = t;
    }
    else
    {
        sink->played += frames;
        sink->since += (double)frames / io->rate;
    }
    return sink->played;
}

static snd_pcm_sframes_t sink_transfer(snd_pcm_ioplug_t *io, const snd_pcm_channel_area_t *areas,
                                       snd_pcm_uframes_t offset, snd_pcm_uframes_t size)
{
    sink_t *sink = io->private_data;
    const char *buffer = (const char *)areas[0].addr + (areas[0].first + offset * areas[0].step) / 8;
    size_t left = snd_pcm_frames_to_bytes(io->pcm, size);
    ssize_t n;

    while (left > 0)
    {
        n = write(sink->file, buffer, left);
        if (n < 0 && errno != EINTR)
            return -errno;
        if (n > 0)
        {
            buffer += n;
            left -= n;
        }
    }
    if (sink->played == sink->written)
        sink->since = now();
    sink->written += size;
    return size;
}

static int sink_prepare(snd_pcm_ioplug_t *io)
{
    sink_t *sink = io->private_data;
    struct itimerspec tick;

    sink->written = sink->played = 0;
    tick.it_interval.tv_sec = io->period_size / io->rate;
    tick.it_interval.tv_nsec = (long)(io->period_size % io->rate * 1000000000ULL / io->rate);
    tick.it_value = tick.it_interval;
    return timerfd_settime(io->poll_fd, 0, &tick, NULL) < 0 ? -errno : 0;
}

/* a tick of the timer: there may be room for a period */
static int sink_poll_revents(snd_pcm_ioplug_t *io, struct pollfd *pfds, unsigned int nfds,
                             unsigned short *revents)
{
    uint64_t ticks;

    if (read(pfds[0].fd, &ticks, sizeof(ticks)) < 0)
        ticks = 0;
    *revents = (pfds[0].revents & (POLLERR | POLLNVAL)) | (ticks > 0 ? POLLOUT : 0);
    return 0;
}

static int sink_close(snd_pcm_ioplug_t *io)
{
    sink_t *sink = io->private_data;

    close(io->poll_fd);
    close(sink->file);
    free(sink);
    return 0;
}

static const snd_pcm_ioplug_callback_t sink_callback = {
    .start = sink_start,
    .stop = sink_stop,
    .pointer = sink_pointer,
    .transfer = sink_transfer,
    .prepare = sink_prepare,
    .poll_revents = sink_poll_revents,
    .close = sink_close,
};

/* pcm.NAME { type sink; file "FILE" }: plays into FILE, emptied at each open */
SND_PCM_PLUGIN_DEFINE_FUNC(sink)
{
    static const unsigned int access[] = { SND_PCM_ACCESS_RW_INTERLEAVED, SND_PCM_ACCESS_MMAP_INTERLEAVED };
    static const unsigned int format[] = { SND_PCM_FORMAT_FLOAT_LE };
    snd_config_iterator_t i, next;
    const char *file = NULL, *id;
    sink_t *sink;
    int err;

    snd_config_for_each(i, next, conf)
    {
        snd_config_t *n = snd_config_iterator_entry(i);
        if (snd_config_get_id(n, &id) < 0 || !strcmp(id, "comment") || !strcmp(id, "type") || !strcmp(id, "hint"))
            continue;
        if (strcmp(id, "file") || snd_config_get_string(n, &file) < 0)
        {
            SNDERR("Unknown field %s", id);
            return -EINVAL;
        }
    }
    if (file == NULL || stream != SND_PCM_STREAM_PLAYBACK)
        return -EINVAL;

    sink = calloc(1, sizeof(*sink));
    if (sink == NULL)
        return -ENOMEM;
    sink->file = open(file, O_WRONLY | O_CREAT | O_TRUNC | O_CLOEXEC, 0644);
    sink->io.poll_fd = timerfd_create(CLOCK_MONOTONIC, TFD_NONBLOCK | TFD_CLOEXEC);
    if (sink->file < 0 || sink->io.poll_fd < 0)
    {
        err = -errno;
        close(sink->file);
        close(sink->io.poll_fd);
        free(sink);
        return err;
    }
    sink->io.version = SND_PCM_IOPLUG_VERSION;
    sink->io.name = "Sound card stand-in";
    sink->io.flags = SND_PCM_IOPLUG_FLAG_BOUNDARY_WA;
    sink->io.poll_events = POLLIN;
    sink->io.callback = &sink_callback;
    sink->io.private_data = sink;

    err = snd_pcm_ioplug_create(&sink->io, name, stream, mode);
    if (err < 0)
    {
        close(sink->file);
        close(sink->io.poll_fd);
        free(sink);
        return err;
    }
    if ((err = snd_pcm_ioplug_set_param_list(&sink->io, SND_PCM_IOPLUG_HW_ACCESS, 2, access)) < 0 ||
        (err = snd_pcm_ioplug_set_param_list(&sink->io, SND_PCM_IOPLUG_HW_FORMAT, 1, format)) < 0 ||
        (err = snd_pcm_ioplug_set_param_minmax(&sink->io, SND_PCM_IOPLUG_HW_CHANNELS, 1, 2)) < 0 ||
        (err = snd_pcm_ioplug_set_param_minmax(&sink->io, SND_PCM_IOPLUG_HW_RATE, 8000, 192000)) < 0 ||
        (err = snd_pcm_ioplug_set_param_minmax(&sink->io, SND_PCM_IOPLUG_HW_PERIOD_BYTES, 256, 1 << 20)) < 0 ||
        (err = snd_pcm_ioplug_set_param_minmax(&sink->io, SND_PCM_IOPLUG_HW_PERIODS, 2, 64)) < 0 ||
        (err = snd_pcm_ioplug_set_param_minmax(&sink->io, SND_PCM_IOPLUG_HW_BUFFER_BYTES, 512, 4 << 20)) < 0)
    {
        snd_pcm_ioplug_delete(&sink->io);
        return err;
    }
    *pcmp = sink->io.pcm;
    return 0;
}

SND_PCM_PLUGIN_SYMBOL(sink);
