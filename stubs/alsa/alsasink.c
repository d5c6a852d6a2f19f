/*
 * Stand-in for a sound card: the sink that stubs/alsa/asoundrc points ALSA's default device at.
 * ALSA's file plugin pipes the played frames here; this writes them to a file and takes them no
 * faster than a card would play them, so the stream runs in real time.
 * Usage: alsasink RATE CHANNELS BITS FILE   (the file holds the raw frames as played)
 */
#include <stdio.h>
#include <stdlib.h>
#include <time.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    char buffer[4096];
    ssize_t n;
    double bytes_per_second, due = 0, t;
    struct timespec now;
    FILE *out;

    if (argc != 5 || (out = fopen(argv[4], "wb")) == NULL)
        return 1;
    bytes_per_second = atof(argv[1]) * atof(argv[2]) * atof(argv[3]) / 8;
    while ((n = read(0, buffer, sizeof(buffer))) > 0)
    {
        fwrite(buffer, 1, n, out);
        fflush(out);
        clock_gettime(CLOCK_MONOTONIC, &now);
        t = now.tv_sec + now.tv_nsec / 1e9;
        /* after a pause (the stream stopped) the time starts anew */
        if (due < t - 0.25)
            due = t;
        due += n / bytes_per_second;
        if (due > t)
            usleep((useconds_t)((due - t) * 1e6));
    }
    fclose(out);
    return 0;
}
