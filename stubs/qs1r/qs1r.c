/*
 * Stand-in for the QS1R receiver's native library "qs1r" (the Windows USB driver library that
 * qs1r_revc/qs.cs binds with [DllImport("qs1r")]). Built as libqs1r.so beside the exe, it plays a
 * plain device: it keeps what the Set_* calls set and returns it from the Get_* calls, loads a
 * firmware or FPGA file when the file exists, and its two digital down-converters deliver the I/Q of
 * one test carrier, computed from the set LO frequency, encode clock and stage 1 decimation.
 * Channel 0's complex rate is clock / (2 * stage 1 decimation): 125 MHz / (2 * 1302) = 48003 Hz,
 * the server's DSP rate; channel 1's is clock / stage 1, which the server's spectrum thread halves
 * to the span it reports (r:specsr, clock / (2 * stage 1)).
 * Channel 0 is paced at that rate; channel 1 delivers at once.
 *
 * The carrier comes from the environment:
 *   QS1R_CARRIER_HZ          its frequency in Hz (default 10000000, the server's default tuning)
 *   QS1R_CARRIER_MODULATION  am (default; 1 kHz tone, 50 %), fm (1 kHz tone, 2 kHz deviation) or cw
 * Only the functions that the server calls are here.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define TWO_PI 6.283185307179586
#define FULL_SCALE 2147483647.0
#define CARRIER_LEVEL 0.05      /* of full scale, -26 dBFS */
#define NOISE_LEVEL 0.00001     /* of full scale, -100 dBFS */
#define TONE_HZ 1000.0
#define FM_DEVIATION_HZ 2000.0

struct channel
{
    float frequency;        /* LO frequency (Set_Frequency_CHx) */
    int decimation[4];      /* stage 1 to 4 decimation registers */
    double upper_phase;     /* the carrier's image at +carrier - LO */
    double lower_phase;     /* the carrier's image at -carrier - LO */
    double tone_phase;
    double due;             /* pacing: when the samples delivered so far are due */
};

static float clock_frequency = 125000000.0f;
static int vid, pid, control_register, dc_offset, pga, randomizer, dither;
static int firmware_loaded, device_open;
static char fpga_image[256];
static struct channel ch0, ch1;
static double carrier_hz = -1.0;
static char modulation[8] = "am";
static unsigned int noise_state = 1;

static int file_exists(const char *filename, char *basename_out)
{
    /* The server passes Windows paths (folder + "\" + name). */
    char path[4096];
    char *p;
    strncpy(path, filename, sizeof(path) - 1);
    path[sizeof(path) - 1] = 0;
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    if (basename_out)
    {
        p = strrchr(path, '/');
        strncpy(basename_out, p ? p + 1 : path, 255);
    }
    return access(path, R_OK) == 0;
}

static double noise(void)
{
    noise_state = noise_state * 1664525u + 1013904223u;
    return ((double)noise_state / 4294967296.0 - 0.5) * 2.0 * NOISE_LEVEL * FULL_SCALE;
}

static double wrap(double phase)
{
    return phase - TWO_PI * floor(phase / TWO_PI);
}

/* Fills re/im with what the channel's down-converter makes of the carrier: the real input
 * a(t) cos(theta(t)) has images at +carrier and -carrier; each one that falls within the channel's
 * band (|offset| < rate / 2) comes out at its offset from the LO with half the amplitude. */
static int fill(struct channel *c, int *re, int *im, int blocksize)
{
    double rate, upper, lower, amplitude, deviation;
    int i;

    if (!device_open || c->decimation[0] <= 0 || blocksize <= 0)
        return -1;
    if (carrier_hz < 0)
    {
        const char *f = getenv("QS1R_CARRIER_HZ");
        const char *m = getenv("QS1R_CARRIER_MODULATION");
        carrier_hz = f ? atof(f) : 10000000.0;
        if (m)
            strncpy(modulation, m, sizeof(modulation) - 1);
    }
    rate = clock_frequency / ((c == &ch0 ? 2.0 : 1.0) * c->decimation[0]);
    for (i = 0; i < blocksize; i++)
    {
        amplitude = CARRIER_LEVEL * FULL_SCALE / 2.0;
        deviation = 0.0;
        if (strcmp(modulation, "am") == 0)
            amplitude *= 1.0 + 0.5 * sin(c->tone_phase);
        else if (strcmp(modulation, "fm") == 0)
            deviation = FM_DEVIATION_HZ * cos(c->tone_phase);
        upper = carrier_hz + deviation - c->frequency;
        lower = -carrier_hz - deviation - c->frequency;
        re[i] = (int)noise();
        im[i] = (int)noise();
        if (fabs(upper) < rate / 2)
        {
            re[i] += (int)(amplitude * cos(c->upper_phase));
            im[i] += (int)(amplitude * sin(c->upper_phase));
        }
        if (fabs(lower) < rate / 2)
        {
            re[i] += (int)(amplitude * cos(c->lower_phase));
            im[i] += (int)(amplitude * sin(c->lower_phase));
        }
        c->upper_phase = wrap(c->upper_phase + TWO_PI * upper / rate);
        c->lower_phase = wrap(c->lower_phase + TWO_PI * lower / rate);
        c->tone_phase = wrap(c->tone_phase + TWO_PI * TONE_HZ / rate);
    }
    return blocksize * 8;
}

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

int Set_ClockCal(float clockf) { clock_frequency = clockf; return 0; }
int Set_ID(int v, int p) { vid = v; pid = p; return 0; }

int LoadFirmware(int v, int p, const char *filename)
{
    if (!file_exists(filename, NULL))
        return -1;
    firmware_loaded = 1;
    return 0;
}

int Init_QS1R(void)
{
    if (!firmware_loaded)
        return -1;
    device_open = 1;
    return 0;
}

int Quit_QS1R(void) { device_open = 0; return 0; }

int LoadFPGA(int v, int p, const char *filename)
{
    char name[256] = "";
    if (!device_open || !file_exists(filename, name))
        return -1;
    strcpy(fpga_image, name);
    return 0;
}

/* The ID register reads back the name of the loaded FPGA image. */
int Get_IDRegister(unsigned char *buffer, int length)
{
    strncpy((char *)buffer, fpga_image, length);
    return length;
}

int Set_Frequency_CH0(float frequency, float correction) { ch0.frequency = frequency; return 0; }
int Set_Frequency_CH1(float frequency, float correction) { ch1.frequency = frequency; return 0; }
int Set_DC_Offset_ADC(int correction) { dc_offset = correction; return 0; }
int Set_Control_Register(int val) { control_register = val; return 0; }
int Set_PGA(int val) { pga = val; return 0; }
int Set_Randomizer(int val) { randomizer = val; return 0; }
int Set_Dither(int val) { dither = val; return 0; }

int Set_CH0_STG1_Decimation(int deci) { ch0.decimation[0] = deci; return 0; }
int Set_CH0_STG2_Decimation(int deci) { ch0.decimation[1] = deci; return 0; }
int Set_CH0_STG3_Decimation(int deci) { ch0.decimation[2] = deci; return 0; }
int Set_CH0_STG4_Decimation(int deci) { ch0.decimation[3] = deci; return 0; }
int Set_CH1_STG1_Decimation(int deci) { ch1.decimation[0] = deci; return 0; }
int Set_CH1_STG2_Decimation(int deci) { ch1.decimation[1] = deci; return 0; }
int Set_CH1_STG3_Decimation(int deci) { ch1.decimation[2] = deci; return 0; }
int Set_CH1_STG4_Decimation(int deci) { ch1.decimation[3] = deci; return 0; }
int Get_DecimationRegister_CH0(void) { return ch0.decimation[0]; }
int Get_DecimationRegister_CH1(void) { return ch1.decimation[0]; }

/* Returns the byte count (8 per I/Q pair) once the block's time has come, like the device's
 * bulk pipe. A reader that falls more than 0.25 s behind finds the FIFO overrun and starts anew. */
int Get_Block_Int32_CH0(int *re, int *im, int blocksize)
{
    int ret = fill(&ch0, re, im, blocksize);
    double t = now();
    if (ret < 0)
        return ret;
    if (ch0.due < t - 0.25)
        ch0.due = t;
    ch0.due += blocksize * 2.0 * ch0.decimation[0] / clock_frequency;
    if (ch0.due > t)
        usleep((useconds_t)((ch0.due - t) * 1e6));
    return ret;
}

int Get_Block_Int32_CH1(int *re, int *im, int blocksize)
{
    return fill(&ch1, re, im, blocksize);
}

/* The DAC takes the processed block; there is nothing to play it. */
int Write_Block_Int32_DAC(int *re, int *im, int blocksize) { return blocksize * 8; }

/* I2C writes reach the VHF converter's attenuator; nothing answers. */
int WriteI2C(int i2c_addr, unsigned char *buffer, int length) { return length; }
