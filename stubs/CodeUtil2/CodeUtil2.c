/*
 * Stands in for CodeUtil2, the code reader vendor's native library that 025 (Wrapper.CodeUtil2)
 * P/Invokes as Lib\x64\CodeUtil2.dll (Mono maps the name to libCodeUtil2.so through
 * Wrapper.CodeUtil2.dll.config). It holds only the functions 025 calls: the device list and
 * handles, open/close with the data and image callbacks, commands, the line settings and the reader
 * information. A device is a serial port; commands go to it as text ending in CR, and what the
 * reader sends back is read by a thread per open device: text lines ending in CR LF are handed to
 * the data callback, an image header line (<IMAGE TYPE="RAW" WIDTH=".." HEIGHT=".." .../>) is
 * followed by WIDTH * HEIGHT bytes of 8-bit pixels, handed to the image callback in parts with
 * their progress and then whole. Texts asked for into a caller's buffer fill it up with NULs (025
 * reads the whole buffer).
 */
#include <errno.h>
#include <fcntl.h>
#include <glob.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

/* Result codes as 051's Result names them */
enum { CODE_OK = 0, ERR_INVAL = 8, ERR_NODEV = 9, ERR_NOMEM = 10, ERR_BUSY = 14,
       ERR_NOTCONNECTED = 17, ERR_TIMEDOUT = 21 };
enum { CODE_DEVICE_ADD = 0 };
enum { DATA_NON_PACKET = 1 };

typedef void (*DeviceNotificationCallback)(int status, const char *xml, size_t length);
typedef int (*ReceiveDataCallback)(intptr_t handle, int type, const char *buffer, size_t size);
typedef int (*ImageUploadProgressCallback)(intptr_t handle, const char *header, size_t headerLength,
                                           const unsigned char *image, size_t imageLength, int progress);

#define MAX_DEVICES 64
#define HANDLE_BASE 0x1000
#define LINE_MAX_LEN 65536
#define IMAGE_PART 4096

struct device {
    char path[256];
    int fd;
    int baudrate, databits, stopbits, parity;
    volatile int running;
    pthread_t reader;
    ReceiveDataCallback on_data;
    ImageUploadProgressCallback on_image;
    /* a reader information request waiting for the next line */
    int info_wanted;
    char info[1024];
    pthread_cond_t info_done;
};

static struct device devices[MAX_DEVICES];
static int device_count;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static DeviceNotificationCallback notify;

static struct device *device_of(intptr_t handle)
{
    intptr_t i = handle - HANDLE_BASE;
    return i >= 0 && i < device_count ? &devices[i] : NULL;
}

static intptr_t add_device(const char *path)
{
    for (int i = 0; i < device_count; i++)
        if (strcmp(devices[i].path, path) == 0)
            return HANDLE_BASE + i;
    if (device_count == MAX_DEVICES || strlen(path) >= sizeof(devices[0].path))
        return 0;
    struct device *d = &devices[device_count];
    memset(d, 0, sizeof(*d));
    strcpy(d->path, path);
    d->fd = -1;
    d->baudrate = 115200;
    d->databits = 8;
    pthread_cond_init(&d->info_done, NULL);
    return HANDLE_BASE + device_count++;
}

/* <CodeDevices><device><type/><path/><devHandle/></device>...</CodeDevices>, the length written */
static int device_list(char *buffer, size_t length)
{
    size_t n = (size_t)snprintf(buffer, length, "<CodeDevices>");
    for (int i = 0; i < device_count && n < length; i++)
        n += (size_t)snprintf(buffer + n, length - n,
                              "<device><type>WIRED_SERIAL</type><path>%s</path><devHandle>%X</devHandle></device>",
                              devices[i].path, HANDLE_BASE + i);
    if (n < length)
        n += (size_t)snprintf(buffer + n, length - n, "</CodeDevices>");
    return n < length ? (int)n : -ERR_NOMEM;
}

static speed_t speed_of(int baudrate)
{
    switch (baudrate) {
    case 9600: return B9600;
    case 19200: return B19200;
    case 38400: return B38400;
    case 57600: return B57600;
    default: return B115200;
    }
}

/* raw line with the device's settings: parity 0 none, 1 odd, 2 even; stop bits 2 = two */
static void apply_settings(struct device *d)
{
    struct termios t;
    if (d->fd < 0 || tcgetattr(d->fd, &t) != 0)
        return;
    cfmakeraw(&t);
    cfsetspeed(&t, speed_of(d->baudrate));
    t.c_cflag &= ~(CSIZE | CSTOPB | PARENB | PARODD);
    t.c_cflag |= (d->databits == 7 ? CS7 : CS8) | CLOCAL | CREAD;
    if (d->stopbits == 2)
        t.c_cflag |= CSTOPB;
    if (d->parity == 1)
        t.c_cflag |= PARENB | PARODD;
    else if (d->parity == 2)
        t.c_cflag |= PARENB;
    tcsetattr(d->fd, TCSANOW, &t);
}

static int int_element(const char *xml, const char *name, int fallback)
{
    char tag[32];
    snprintf(tag, sizeof(tag), "<%s>", name);
    const char *p = strstr(xml, tag);
    return p ? atoi(p + strlen(tag)) : fallback;
}

static int int_attribute(const char *xml, const char *name)
{
    char attribute[32];
    snprintf(attribute, sizeof(attribute), "%s=\"", name);
    const char *p = strstr(xml, attribute);
    return p ? atoi(p + strlen(attribute)) : 0;
}

/* one complete line from the reader: the answer a reader information request waits for, or data */
static void on_line(struct device *d, intptr_t handle, const char *line, size_t size)
{
    pthread_mutex_lock(&lock);
    if (d->info_wanted) {
        size_t n = size < sizeof(d->info) - 1 ? size : sizeof(d->info) - 1;
        memcpy(d->info, line, n);
        d->info[n] = '\0';
        d->info_wanted = 0;
        pthread_cond_signal(&d->info_done);
        pthread_mutex_unlock(&lock);
        return;
    }
    pthread_mutex_unlock(&lock);
    if (d->on_data)
        d->on_data(handle, DATA_NON_PACKET, line, size);
}

static void *read_device(void *arg)
{
    struct device *d = arg;
    intptr_t handle = HANDLE_BASE + (d - devices);
    char *line = malloc(LINE_MAX_LEN);
    size_t used = 0;
    char header[512] = "";
    unsigned char *image = NULL;
    size_t image_size = 0, image_used = 0, reported = 0;
    int image_cancelled = 0;

    while (d->running) {
        struct pollfd p = { d->fd, POLLIN, 0 };
        if (poll(&p, 1, 100) <= 0)
            continue;
        unsigned char buffer[4096];
        ssize_t got = read(d->fd, buffer, sizeof(buffer));
        if (got <= 0) {
            if (got < 0 && errno != EAGAIN && errno != EINTR)
                usleep(100000);
            continue;
        }
        for (ssize_t i = 0; i < got; i++) {
            if (image) {
                image[image_used++] = buffer[i];
                if (image_used < image_size && image_used - reported < IMAGE_PART)
                    continue;
                reported = image_used;
                int progress = (int)(100 * image_used / image_size);
                if (!image_cancelled && d->on_image)
                    image_cancelled = d->on_image(handle, header, strlen(header),
                                                  image_used == image_size ? image : NULL,
                                                  image_used == image_size ? image_size : 0, progress) < 0;
                if (image_used == image_size) {
                    free(image);
                    image = NULL;
                }
                continue;
            }
            if (buffer[i] == '\n' || used == LINE_MAX_LEN - 1) {
                if (used > 0 && line[used - 1] == '\r')
                    used--;
                line[used] = '\0';
                int width = int_attribute(line, "WIDTH"), height = int_attribute(line, "HEIGHT");
                if (strncmp(line, "<IMAGE", 6) == 0 && width > 0 && height > 0 && used < sizeof(header)) {
                    strcpy(header, line);
                    image_size = (size_t)width * (size_t)height;
                    image = malloc(image_size);
                    image_used = reported = 0;
                    image_cancelled = 0;
                    if (d->on_image)
                        image_cancelled = d->on_image(handle, header, strlen(header), NULL, 0, 0) < 0;
                } else if (used > 0) {
                    on_line(d, handle, line, used);
                }
                used = 0;
            } else {
                line[used++] = (char)buffer[i];
            }
        }
    }
    free(image);
    free(line);
    return NULL;
}

int Code_Init(void)
{
    return CODE_OK;
}

int Code_Init2(DeviceNotificationCallback callback)
{
    notify = callback;
    return CODE_OK;
}

/* the serial ports of this machine; a port opened by its name later (a pty) joins the list then */
int Code_DetectDevices(char *buffer, size_t length, DeviceNotificationCallback callback)
{
    static const char *patterns[] = { "/dev/ttyS*", "/dev/ttyUSB*", "/dev/ttyACM*" };
    pthread_mutex_lock(&lock);
    notify = callback;
    for (size_t p = 0; p < sizeof(patterns) / sizeof(patterns[0]); p++) {
        glob_t g;
        if (glob(patterns[p], 0, NULL, &g) == 0)
            for (size_t i = 0; i < g.gl_pathc; i++)
                add_device(g.gl_pathv[i]);
        globfree(&g);
    }
    int n = device_list(buffer, length);
    pthread_mutex_unlock(&lock);
    return n;
}

int Code_GetDeviceList(char *buffer, size_t length)
{
    pthread_mutex_lock(&lock);
    int n = device_list(buffer, length);
    pthread_mutex_unlock(&lock);
    return n;
}

intptr_t Code_GetDeviceHandle(const char *path)
{
    if (path == NULL || access(path, R_OK | W_OK) != 0)
        return 0;
    pthread_mutex_lock(&lock);
    int before = device_count;
    intptr_t handle = add_device(path);
    char *list = device_count > before ? malloc(LINE_MAX_LEN) : NULL;
    int n = list ? device_list(list, LINE_MAX_LEN) : 0;
    DeviceNotificationCallback callback = notify;
    pthread_mutex_unlock(&lock);
    /* the caller's device list learns of the new port before it looks the handle up */
    if (n > 0 && callback)
        callback(CODE_DEVICE_ADD, list, (size_t)n);
    free(list);
    return handle;
}

int Code_OpenDevice(intptr_t handle, ReceiveDataCallback onReceiveData, ImageUploadProgressCallback onImageProgress)
{
    struct device *d = device_of(handle);
    if (d == NULL)
        return ERR_NODEV;
    if (d->fd >= 0)
        return ERR_BUSY;
    d->fd = open(d->path, O_RDWR | O_NOCTTY | O_NONBLOCK);
    if (d->fd < 0)
        return ERR_NODEV;
    apply_settings(d);
    d->on_data = onReceiveData;
    d->on_image = onImageProgress;
    d->running = 1;
    if (pthread_create(&d->reader, NULL, read_device, d) != 0) {
        close(d->fd);
        d->fd = -1;
        return ERR_NOMEM;
    }
    return CODE_OK;
}

int Code_CloseDevice(intptr_t handle)
{
    struct device *d = device_of(handle);
    if (d == NULL)
        return ERR_NODEV;
    if (d->fd < 0)
        return CODE_OK;
    d->running = 0;
    if (pthread_equal(pthread_self(), d->reader))
        pthread_detach(d->reader);
    else
        pthread_join(d->reader, NULL);
    close(d->fd);
    d->fd = -1;
    return CODE_OK;
}

/* the port stays in the list (it is still there); its handle is closed */
int Code_DestroyDevice(intptr_t handle)
{
    return Code_CloseDevice(handle);
}

int Code_SendCommand(intptr_t handle, const char *command, size_t size)
{
    struct device *d = device_of(handle);
    if (d == NULL)
        return ERR_NODEV;
    if (d->fd < 0)
        return ERR_NOTCONNECTED;
    char *text = malloc(size + 1);
    if (text == NULL)
        return ERR_NOMEM;
    memcpy(text, command, size);
    text[size] = '\r';
    size_t written = 0;
    while (written < size + 1) {
        ssize_t n = write(d->fd, text + written, size + 1 - written);
        if (n < 0 && errno == EAGAIN) {
            usleep(1000);
            continue;
        }
        if (n <= 0)
            break;
        written += (size_t)n;
    }
    free(text);
    return written == size + 1 ? CODE_OK : ERR_NOTCONNECTED;
}

/* <settings><baudrate/><databits/><stopbits/><parity/></settings>, applied to an open port at once */
int Code_SetCommSettings(intptr_t handle, const char *xml, size_t length)
{
    struct device *d = device_of(handle);
    if (d == NULL)
        return ERR_NODEV;
    if (xml == NULL || memchr(xml, '\0', length) == NULL)
        return ERR_INVAL;
    d->baudrate = int_element(xml, "baudrate", d->baudrate);
    d->databits = int_element(xml, "databits", d->databits);
    d->stopbits = int_element(xml, "stopbits", d->stopbits);
    d->parity = int_element(xml, "parity", d->parity);
    apply_settings(d);
    return CODE_OK;
}

int Code_GetCommSettings(intptr_t handle, char *buffer, size_t length)
{
    struct device *d = device_of(handle);
    if (d == NULL)
        return ERR_NODEV;
    memset(buffer, 0, length);
    int n = snprintf(buffer, length,
                     "<settings><baudrate>%d</baudrate><databits>%d</databits><stopbits>%d</stopbits><parity>%d</parity></settings>",
                     d->baudrate, d->databits, d->stopbits, d->parity);
    return n >= 0 && (size_t)n < length ? CODE_OK : ERR_NOMEM;
}

/* asks the reader for its firmware information (RDFWG) and returns its answer */
int Code_GetReaderInfo(intptr_t handle, char *buffer, size_t length)
{
    struct device *d = device_of(handle);
    if (d == NULL)
        return ERR_NODEV;
    if (d->fd < 0)
        return ERR_NOTCONNECTED;
    pthread_mutex_lock(&lock);
    d->info_wanted = 1;
    pthread_mutex_unlock(&lock);
    int result = Code_SendCommand(handle, "RDFWG", 5);
    struct timespec until;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += 2;
    pthread_mutex_lock(&lock);
    while (result == CODE_OK && d->info_wanted)
        if (pthread_cond_timedwait(&d->info_done, &lock, &until) == ETIMEDOUT)
            result = ERR_TIMEDOUT;
    d->info_wanted = 0;
    if (result == CODE_OK) {
        memset(buffer, 0, length);
        snprintf(buffer, length, "%s", d->info);
    }
    pthread_mutex_unlock(&lock);
    return result;
}
