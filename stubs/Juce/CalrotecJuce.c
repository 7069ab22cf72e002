// Stand-in for the native "CalrotecJuce" audio bridge: one input and one output device, an output that plays pushed samples in real time, an input that calls back with silence.
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <time.h>

typedef void (*LogCallback)(const char *message);
typedef void (*DevicesCallback)(const char *json);
typedef void (*MicCallback)(float *samples, int numSamples, int numChannels);

#define SAMPLE_RATE 48000
#define CHANNELS 2
#define BLOCK_FRAMES (SAMPLE_RATE / 100)            /* 10 ms */
#define OUTPUT_CAPACITY (SAMPLE_RATE * CHANNELS)    /* one second of interleaved samples */

static const char *INPUT_NAME = "Default Input";
static const char *OUTPUT_NAME = "Default Output";

static const char *INPUT_DEVICES_JSON =
    "[{\"Name\":\"Default Input\",\"IsDefault\":true,\"Type\":\"Stand-in\",\"Driver\":\"CalrotecJuce\","
    "\"DefaultSampleRate\":48000,\"AvailableSampleRates\":[44100,48000],\"InputChannels\":[\"Input 1\",\"Input 2\"]}]";
static const char *OUTPUT_DEVICES_JSON =
    "[{\"Name\":\"Default Output\",\"IsDefault\":true,\"Type\":\"Stand-in\",\"Driver\":\"CalrotecJuce\","
    "\"DefaultSampleRate\":48000,\"AvailableSampleRates\":[44100,48000],\"OutputChannels\":[\"Output 1\",\"Output 2\"]}]";

static LogCallback log_callback;
static char error_message[256];

static pthread_mutex_t output_lock = PTHREAD_MUTEX_INITIALIZER;
static int output_running;
static pthread_t output_thread;
static float output_buffer[OUTPUT_CAPACITY];
static size_t output_start, output_count;           /* ring buffer of interleaved samples */

static int input_running;
static pthread_t input_thread;
static MicCallback mic_callback;

static void log_message(const char *format, ...)
{
    char message[256];
    va_list args;
    if (!log_callback) return;
    va_start(args, format);
    vsnprintf(message, sizeof message, format, args);
    va_end(args);
    log_callback(message);
}

static const char *format_error(const char *format, const char *name)
{
    snprintf(error_message, sizeof error_message, format, name ? name : "(null)");
    return error_message;
}

static void sleep_block(void)
{
    struct timespec t = {0, 10 * 1000 * 1000};
    nanosleep(&t, NULL);
}

/* The device plays 10 ms of the queued samples every 10 ms. */
static void *output_loop(void *arg)
{
    (void)arg;
    while (__atomic_load_n(&output_running, __ATOMIC_ACQUIRE)) {
        sleep_block();
        pthread_mutex_lock(&output_lock);
        size_t played = output_count < BLOCK_FRAMES * CHANNELS ? output_count : BLOCK_FRAMES * CHANNELS;
        output_start = (output_start + played) % OUTPUT_CAPACITY;
        output_count -= played;
        pthread_mutex_unlock(&output_lock);
    }
    return NULL;
}

/* The microphone hears nothing: 10 ms of silence every 10 ms. */
static void *input_loop(void *arg)
{
    static float silence[BLOCK_FRAMES * CHANNELS];
    (void)arg;
    while (__atomic_load_n(&input_running, __ATOMIC_ACQUIRE)) {
        sleep_block();
        if (__atomic_load_n(&input_running, __ATOMIC_ACQUIRE))
            mic_callback(silence, BLOCK_FRAMES, CHANNELS);
    }
    return NULL;
}

void Init(LogCallback callback)
{
    log_callback = callback;
}

int JuceHaveInputDevicesChanged(void)
{
    return 0;
}

void JuceGetInputDevices(DevicesCallback callback)
{
    callback(INPUT_DEVICES_JSON);
}

void JuceGetOutputDevices(DevicesCallback callback)
{
    callback(OUTPUT_DEVICES_JSON);
}

const char *JuceStartAudioOutput(const char *name)
{
    if (!name || strcmp(name, OUTPUT_NAME) != 0) return format_error("No audio output device named '%s'", name);
    if (output_running) return NULL;
    pthread_mutex_lock(&output_lock);
    output_start = output_count = 0;
    pthread_mutex_unlock(&output_lock);
    __atomic_store_n(&output_running, 1, __ATOMIC_RELEASE);
    if (pthread_create(&output_thread, NULL, output_loop, NULL) != 0) {
        output_running = 0;
        return format_error("Could not start audio output '%s'", name);
    }
    log_message("audio output started: %s, %d channels at %d Hz", name, CHANNELS, SAMPLE_RATE);
    return NULL;
}

const char *JuceStopAudioOutput(void)
{
    if (!output_running) return NULL;
    __atomic_store_n(&output_running, 0, __ATOMIC_RELEASE);
    pthread_join(output_thread, NULL);
    log_message("audio output stopped");
    return NULL;
}

const char *JuceStartAudioInput(const char *name, MicCallback callback)
{
    if (!name || strcmp(name, INPUT_NAME) != 0) return format_error("No audio input device named '%s'", name);
    if (!callback) return format_error("No callback for audio input '%s'", name);
    if (input_running) {
        __atomic_store_n(&input_running, 0, __ATOMIC_RELEASE);
        pthread_join(input_thread, NULL);
    }
    mic_callback = callback;
    __atomic_store_n(&input_running, 1, __ATOMIC_RELEASE);
    if (pthread_create(&input_thread, NULL, input_loop, NULL) != 0) {
        input_running = 0;
        return format_error("Could not start audio input '%s'", name);
    }
    log_message("audio input started: %s, %d channels at %d Hz", name, CHANNELS, SAMPLE_RATE);
    return NULL;
}

const char *JuceStopAudioInput(void)
{
    if (!input_running) return NULL;
    __atomic_store_n(&input_running, 0, __ATOMIC_RELEASE);
    pthread_join(input_thread, NULL);
    log_message("audio input stopped");
    return NULL;
}

/* Queues interleaved samples for the output; when more than a second waits, the oldest are dropped. */
const char *JucePushAudioToOutput(const float *buffer, int numSamples, int numChannels)
{
    if (!output_running) return "Audio output is not started";
    if (numChannels != CHANNELS) {
        snprintf(error_message, sizeof error_message, "Audio output has %d channels, got %d", CHANNELS, numChannels);
        return error_message;
    }
    if (numSamples < 0 || (numSamples > 0 && !buffer)) return "No samples to push";

    pthread_mutex_lock(&output_lock);
    size_t total = (size_t)numSamples * CHANNELS;
    const float *samples = buffer;
    if (total > OUTPUT_CAPACITY) {
        samples += total - OUTPUT_CAPACITY;
        total = OUTPUT_CAPACITY;
    }
    for (size_t i = 0; i < total; i++) {
        if (output_count == OUTPUT_CAPACITY) {
            output_start = (output_start + 1) % OUTPUT_CAPACITY;
            output_count--;
        }
        output_buffer[(output_start + output_count) % OUTPUT_CAPACITY] = samples[i];
        output_count++;
    }
    pthread_mutex_unlock(&output_lock);
    return NULL;
}

/* The samples per channel still waiting to be played. */
uint64_t GetAudioOutputRemainingSize(void)
{
    pthread_mutex_lock(&output_lock);
    uint64_t frames = output_count / CHANNELS;
    pthread_mutex_unlock(&output_lock);
    return frames;
}

void FlushAudioOutput(void)
{
    pthread_mutex_lock(&output_lock);
    output_start = output_count = 0;
    pthread_mutex_unlock(&output_lock);
}
