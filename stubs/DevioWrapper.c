/* Stand-in for the calibration device's DevioWrapper.dll: no device is reached.
   StartCalibration reports progress 0, 10, ... 100 from a worker thread. */
#include <pthread.h>
#include <unistd.h>

typedef void (*ProgressCallback)(int value);

static ProgressCallback progress;
static pthread_t worker;
static volatile int stopping;
static int running;

static void *calibrate(void *unused)
{
    for (int value = 0; value <= 100 && !stopping; value += 10) {
        progress(value);
        if (value < 100)
            usleep(20000);
    }
    return unused;
}

void StartCalibration(ProgressCallback callback)
{
    progress = callback;
    stopping = 0;
    running = pthread_create(&worker, NULL, calibrate, NULL) == 0;
}

void StopCalibration(void)
{
    stopping = 1;
    if (running)
        pthread_join(worker, NULL);
    running = 0;
}
