/*
 * Stand-in for the native Dante driver wrapper (DanteDriverWrapperNative.dll), which drives Dante
 * audio-network devices and can't be had here. Mono's dllmap
 * (DanteControllerBusiness/App.config) points DanteControllerBusiness' own DllImport calls here.
 *
 * It keeps the devices that a test or a run adds (DanteDriverWrapperStandIn_AddDevice, then
 * DanteDriverWrapperStandIn_SetDeviceValue for each value the device reports) and answers the
 * driver's calls from that state: discovery reports the added devices while the listener runs,
 * requests are answered through the property callback, and renames, labels, subscriptions and
 * flows change the state. A device value that nobody set is answered empty or zero. Each answer
 * is a snapshot of the state; the latest snapshots stay valid while the caller reads them.
 *
 * A device's values by key: default_name, reachable (0: it can't be connected), sample_rate,
 * sample_rates ("44100;48000"), latency, default_latency (microseconds), pullup, pullups, locked,
 * capabilities (hexadecimal mask), software_version, firmware_version, dante_model_id,
 * dante_model_name, manufacturer_id, manufacturer_name, model_name, model_version,
 * manf_firmware_version, redundancy, redundancy_reboot, primary_ and secondary_ status ("UP DHCP"),
 * ip, netmask, dns, gateway, mac, link_speed, tx_bandwidth, rx_bandwidth, tx_errors, rx_errors and
 * port_status ("MASTER"), clock_source, clock_state, servo_state, clock_drift, clock_mute_flags,
 * clock_preferred, unicast_delay_requests, word_clock_status, subdomain, uuid, master_uuid,
 * grandmaster_uuid, max_tx_flows, max_tx_flow_slots and max_rx_flows.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <netpacket/packet.h>
#include <pthread.h>
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_DEVICES 64
#define MAX_CHANNELS 64
#define MAX_FLOWS 32
#define MAX_SLOTS 64
#define MAX_VALUES 64
#define MAX_LIST 16
#define MAX_SNAPSHOTS 64
#define TEXT 64

/* Property types, as DanteControllerBusiness' adapters register them. */
#define TYPE_VERSION 1
#define TYPE_INTERFACE 2
#define TYPE_CLOCK 3
#define TYPE_SAMPLE_RATE 4
#define TYPE_ENCODING 5
#define TYPE_MANF_VERSION 6
#define TYPE_PULLUP 7
#define TYPE_INTERFACE_STATISTICS 8
#define TYPE_LOCK_STATUS 9
#define TYPE_RX_CHANNELS 10
#define TYPE_TX_CHANNELS 11
#define TYPE_AVAILABLE_INTERFACES 12
#define TYPE_CURRENT_INTERFACES 13
#define TYPE_TX_FLOWS 14
#define TYPE_RX_FLOWS 18

#define CONNECTION_ESTABLISHED 5
#define CONNECTION_NOT_ESTABLISHED 6

typedef void (*connection_state_callback)(int state);
typedef void (*device_found_callback)(const char *deviceNames);
typedef void (*property_changed_callback)(const char *deviceName, void *property);

typedef struct
{
    char key[32];
    char value[TEXT];
} value_t;

typedef struct
{
    char name[TEXT];
    char label[TEXT];
    char subscribedChannel[TEXT];
    char subscribedDevice[TEXT];
} channel_t;

typedef struct
{
    uint16_t id;
    int slots;
    uint16_t channels[MAX_SLOTS];
} flow_t;

typedef struct
{
    bool used;
    bool connected;
    char name[TEXT];
    int txCount;
    int rxCount;
    channel_t tx[MAX_CHANNELS];
    channel_t rx[MAX_CHANNELS];
    int flowCount;
    flow_t flows[MAX_FLOWS];
    value_t values[MAX_VALUES];
} device_t;

typedef struct snapshot snapshot_t;

/* A network interface of a device, as it runs or as it takes effect after a reboot. */
typedef struct
{
    const snapshot_t *snapshot;
    char prefix[32];
    void *rebootConfig;
} interface_t;

typedef struct
{
    uint16_t index;
    const char *status;
} port_t;

typedef struct
{
    int size;
    int values[MAX_LIST];
} list_t;

typedef struct
{
    char name[TEXT];
    char mac[TEXT];
} local_interface_t;

struct snapshot
{
    uint32_t type;
    device_t device;
    char rxStatus[MAX_CHANNELS][TEXT];
    char subscription[MAX_CHANNELS][2 * TEXT];
    char text[MAX_FLOWS][4 * MAX_SLOTS];
    char flowName[MAX_FLOWS][8];
    interface_t interfaces[2];
    interface_t rebootInterfaces[2];
    int interfaceCount;
    port_t ports[2];
    int portCount;
    list_t list;
    int rxFlows;
    int localCount;
    local_interface_t local[MAX_LIST];
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static device_t devices[MAX_DEVICES];
static bool listening;
static connection_state_callback onConnectionStateChanged;
static device_found_callback onDeviceFound;
static property_changed_callback onPropertyChanged;
static snapshot_t *snapshots[MAX_SNAPSHOTS];
static int nextSnapshot;
static char appliedInterfaces[2][TEXT];

static void copy(char *target, const char *source)
{
    snprintf(target, TEXT, "%s", source == NULL ? "" : source);
}

static device_t *find(const char *name)
{
    for (int i = 0; name != NULL && i < MAX_DEVICES; i++)
    {
        if (devices[i].used && strcmp(devices[i].name, name) == 0)
            return &devices[i];
    }
    return NULL;
}

static const char *value_of(const device_t *device, const char *key)
{
    for (int i = 0; i < MAX_VALUES; i++)
    {
        if (strcmp(device->values[i].key, key) == 0)
            return device->values[i].value;
    }
    return "";
}

static void set_value(device_t *device, const char *key, const char *value)
{
    value_t *free_slot = NULL;
    for (int i = 0; i < MAX_VALUES; i++)
    {
        if (strcmp(device->values[i].key, key) == 0)
        {
            copy(device->values[i].value, value);
            return;
        }
        if (free_slot == NULL && device->values[i].key[0] == '\0')
            free_slot = &device->values[i];
    }
    if (free_slot != NULL)
    {
        snprintf(free_slot->key, sizeof(free_slot->key), "%s", key);
        copy(free_slot->value, value);
    }
}

static void set_number(device_t *device, const char *key, long value)
{
    char text[TEXT];
    snprintf(text, sizeof(text), "%ld", value);
    set_value(device, key, text);
}

static long number_of(const device_t *device, const char *key)
{
    return strtol(value_of(device, key), NULL, 0);
}

/* A semicolon-separated list of numbers, such as "44100;48000". */
static void parse_list(const char *text, list_t *list)
{
    list->size = 0;
    while (text != NULL && *text != '\0' && list->size < MAX_LIST)
    {
        char *end;
        long value = strtol(text, &end, 0);
        if (end == text)
            break;
        list->values[list->size++] = (int)value;
        text = *end == ';' ? end + 1 : end;
    }
}

/* "Out1;Out2" gives two channels named Out1 and Out2. */
static int parse_channels(const char *names, channel_t *channels)
{
    int count = 0;
    while (names != NULL && *names != '\0' && count < MAX_CHANNELS)
    {
        const char *end = strchr(names, ';');
        size_t length = end == NULL ? strlen(names) : (size_t)(end - names);
        memset(&channels[count], 0, sizeof(channel_t));
        snprintf(channels[count].name, TEXT, "%.*s", (int)length, names);
        if (length > 0)
            count++;
        names = end == NULL ? "" : end + 1;
    }
    return count;
}

static const char *tx_label(const channel_t *channel)
{
    return channel->label[0] != '\0' ? channel->label : channel->name;
}

/* The 1-based id of the transmit channel that has the name or label, or 0. */
static int find_tx(const device_t *device, const char *name)
{
    for (int i = 0; i < device->txCount; i++)
    {
        if (strcmp(device->tx[i].name, name) == 0 || strcmp(device->tx[i].label, name) == 0)
            return i + 1;
    }
    return 0;
}

static bool in_flow(const device_t *device, int channelId)
{
    for (int f = 0; f < device->flowCount; f++)
    {
        for (int s = 0; s < device->flows[f].slots; s++)
        {
            if (device->flows[f].channels[s] == channelId)
                return true;
        }
    }
    return false;
}

/* What a receive channel's subscription resolves to on the network as it is now. */
static const char *rx_status(const device_t *device, const channel_t *channel)
{
    if (channel->subscribedChannel[0] == '\0')
        return "-";
    if (strcmp(channel->subscribedDevice, ".") == 0)
        return find_tx(device, channel->subscribedChannel) ? "SUBSCRIBE_SELF" : "INVALID_CHANNEL";
    const device_t *transmitter = find(channel->subscribedDevice);
    if (transmitter == NULL)
        return "UNRESOLVED";
    int id = find_tx(transmitter, channel->subscribedChannel);
    if (id == 0)
        return "INVALID_CHANNEL";
    if (strcmp(value_of(transmitter, "sample_rate"), value_of(device, "sample_rate")) != 0)
        return "CHANNEL_FORMAT";
    return in_flow(transmitter, id) ? "STATIC" : "DYNAMIC";
}

static void fill_interface(snapshot_t *snapshot, interface_t *item, const char *prefix, interface_t *reboot)
{
    item->snapshot = snapshot;
    snprintf(item->prefix, sizeof(item->prefix), "%s", prefix);
    item->rebootConfig = reboot;
}

static void add_port(snapshot_t *snapshot, uint16_t index, const char *key)
{
    const char *status = value_of(&snapshot->device, key);
    if (status[0] == '\0')
        return;
    port_t *port = &snapshot->ports[snapshot->portCount++];
    port->index = index;
    port->status = status;
}

static void local_interfaces(snapshot_t *snapshot)
{
    struct ifaddrs *all;
    if (getifaddrs(&all) != 0)
        return;
    for (struct ifaddrs *item = all; item != NULL && snapshot->localCount < MAX_LIST; item = item->ifa_next)
    {
        if (item->ifa_addr == NULL || item->ifa_addr->sa_family != AF_PACKET || (item->ifa_flags & IFF_LOOPBACK))
            continue;
        struct sockaddr_ll *link = (struct sockaddr_ll *)item->ifa_addr;
        local_interface_t *local = &snapshot->local[snapshot->localCount++];
        copy(local->name, item->ifa_name);
        for (int i = 0; i < link->sll_halen && i < 8; i++)
            sprintf(local->mac + 2 * i, "%02X", link->sll_addr[i]);
    }
    freeifaddrs(all);
}

/* Takes a snapshot of the device for one property type; the caller holds the lock. */
static snapshot_t *take(uint32_t type, const device_t *device)
{
    snapshot_t *snapshot = calloc(1, sizeof(snapshot_t));
    snapshot->type = type;
    if (device != NULL)
        snapshot->device = *device;
    device_t *copy_of = &snapshot->device;
    for (int i = 0; device != NULL && i < device->rxCount; i++)
    {
        const channel_t *channel = &device->rx[i];
        snprintf(snapshot->rxStatus[i], TEXT, "%s", rx_status(device, channel));
        if (channel->subscribedChannel[0] != '\0')
            snprintf(snapshot->subscription[i], 2 * TEXT, "%s@%s", channel->subscribedChannel, channel->subscribedDevice);
    }
    for (int f = 0; f < copy_of->flowCount; f++)
    {
        char *text = snapshot->text[f];
        snprintf(snapshot->flowName[f], sizeof(snapshot->flowName[f]), "%u", copy_of->flows[f].id);
        for (int s = 0; s < copy_of->flows[f].slots; s++)
            sprintf(text + strlen(text), s == 0 ? "%u" : ",%u", copy_of->flows[f].channels[s]);
    }
    fill_interface(snapshot, &snapshot->interfaces[0], "primary", &snapshot->rebootInterfaces[0]);
    fill_interface(snapshot, &snapshot->interfaces[1], "secondary", &snapshot->rebootInterfaces[1]);
    fill_interface(snapshot, &snapshot->rebootInterfaces[0], "primary_reboot", NULL);
    fill_interface(snapshot, &snapshot->rebootInterfaces[1], "secondary_reboot", NULL);
    snapshot->interfaceCount = value_of(copy_of, "secondary_mac")[0] != '\0' ? 2 : 1;
    add_port(snapshot, 0, "primary_port_status");
    add_port(snapshot, 1, "secondary_port_status");
    if (type == TYPE_SAMPLE_RATE)
        parse_list(value_of(copy_of, "sample_rates"), &snapshot->list);
    if (type == TYPE_PULLUP)
        parse_list(value_of(copy_of, "pullups"), &snapshot->list);
    /* One receive flow for each transmitting device that a channel's subscription reaches. */
    for (int i = 0; type == TYPE_RX_FLOWS && i < copy_of->rxCount; i++)
    {
        bool counted = strcmp(snapshot->rxStatus[i], "DYNAMIC") != 0 && strcmp(snapshot->rxStatus[i], "STATIC") != 0;
        for (int j = 0; !counted && j < i; j++)
            counted = snapshot->rxStatus[j][0] != '-' && strcmp(copy_of->rx[j].subscribedDevice, copy_of->rx[i].subscribedDevice) == 0;
        snapshot->rxFlows += counted ? 0 : 1;
    }
    if (type == TYPE_AVAILABLE_INTERFACES || type == TYPE_CURRENT_INTERFACES)
        local_interfaces(snapshot);
    if (type == TYPE_CURRENT_INTERFACES)
    {
        int count = 0;
        for (int a = 0; a < 2; a++)
        {
            for (int i = 0; i < snapshot->localCount; i++)
            {
                if (appliedInterfaces[a][0] != '\0' && strcmp(snapshot->local[i].name, appliedInterfaces[a]) == 0)
                {
                    snapshot->local[count++] = snapshot->local[i];
                    break;
                }
            }
        }
        snapshot->localCount = count;
    }
    free(snapshots[nextSnapshot]);
    snapshots[nextSnapshot] = snapshot;
    nextSnapshot = (nextSnapshot + 1) % MAX_SNAPSHOTS;
    return snapshot;
}

/* Answers through the property callback, outside the lock; the caller holds it on entry. */
static void answer(const char *name, uint32_t type, const device_t *device)
{
    char deviceName[TEXT];
    copy(deviceName, name);
    snapshot_t *snapshot = take(type, device);
    property_changed_callback callback = onPropertyChanged;
    pthread_mutex_unlock(&lock);
    if (callback != NULL)
        callback(deviceName, snapshot);
}

/* Tells a connected device's listeners that one of its properties changed. */
static void changed(device_t *device, uint32_t type)
{
    if (device != NULL && device->connected)
        answer(device->name, type, device);
    else
        pthread_mutex_unlock(&lock);
}

static void report_devices(void)
{
    char names[MAX_DEVICES * (TEXT + 1)] = "";
    for (int i = 0; i < MAX_DEVICES; i++)
    {
        if (devices[i].used)
            sprintf(names + strlen(names), "%s;", devices[i].name);
    }
    device_found_callback callback = listening ? onDeviceFound : NULL;
    pthread_mutex_unlock(&lock);
    if (callback != NULL && names[0] != '\0')
        callback(names);
}

static void request(const char *name, uint32_t type)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    if (device != NULL)
        answer(name, type, device);
    else
        pthread_mutex_unlock(&lock);
}

/* The stand-in's own calls, for a test or a run to put devices on the network. */

int DanteDriverWrapperStandIn_AddDevice(const char *name, const char *txChannels, const char *rxChannels)
{
    pthread_mutex_lock(&lock);
    device_t *device = NULL;
    for (int i = 0; name != NULL && name[0] != '\0' && find(name) == NULL && i < MAX_DEVICES; i++)
    {
        if (!devices[i].used)
        {
            device = &devices[i];
            break;
        }
    }
    if (device == NULL)
    {
        pthread_mutex_unlock(&lock);
        return -1;
    }
    memset(device, 0, sizeof(device_t));
    device->used = true;
    copy(device->name, name);
    set_value(device, "default_name", name);
    device->txCount = parse_channels(txChannels, device->tx);
    device->rxCount = parse_channels(rxChannels, device->rx);
    report_devices();
    return 0;
}

int DanteDriverWrapperStandIn_SetDeviceValue(const char *name, const char *key, const char *value)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    if (device != NULL && key != NULL)
        set_value(device, key, value);
    pthread_mutex_unlock(&lock);
    return device == NULL ? -1 : 0;
}

void DanteDriverWrapperStandIn_RemoveDevice(const char *name)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    if (device != NULL)
        device->used = false;
    pthread_mutex_unlock(&lock);
}

/* Set-up, discovery and connection. */

void DantedriverWrapper_SetLogLevel(int level)
{
    (void)level;
}

void DantedriverWrapper_SetLogFolder(const char *folder)
{
    (void)folder;
}

void DanteDriverWrapper_Init(void)
{
}

void DanteDriverWrapper_SetConnectionStateChangedCallBack(connection_state_callback callback)
{
    onConnectionStateChanged = callback;
}

void DanteDriverWrapper_SetDeviceFoundCallback(device_found_callback callback)
{
    onDeviceFound = callback;
}

void DanteDriverWrapper_SetPropertyChangedCallback(property_changed_callback callback)
{
    onPropertyChanged = callback;
}

void DanteDriverWrapper_StartListener(void)
{
    pthread_mutex_lock(&lock);
    listening = true;
    report_devices();
}

void DanteDriverWrapper_StopListener(void)
{
    pthread_mutex_lock(&lock);
    listening = false;
    pthread_mutex_unlock(&lock);
}

bool DanteDriverWrapper_IsDanteBrowserStopped(void)
{
    return !listening;
}

void DanteDriverWrapper_ClearListDevices(void)
{
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_DEVICES; i++)
        devices[i].connected = false;
    pthread_mutex_unlock(&lock);
}

void DanteDriverWrapper_ClearDevice(const char *name)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    if (device != NULL)
        device->connected = false;
    pthread_mutex_unlock(&lock);
}

/* A device connects unless its "reachable" value is 0. */
bool DanteDriverWrapper_ConnectDevice(const char *name)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    bool connected = device != NULL && strcmp(value_of(device, "reachable"), "0") != 0;
    if (device != NULL)
        device->connected = connected;
    connection_state_callback callback = onConnectionStateChanged;
    pthread_mutex_unlock(&lock);
    if (callback != NULL)
        callback(connected ? CONNECTION_ESTABLISHED : CONNECTION_NOT_ESTABLISHED);
    return connected;
}

const char *DanteDriverWrapper_GetDeviceDefaultName(const char *name)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    const char *defaultName = device == NULL ? NULL : value_of(&take(0, device)->device, "default_name");
    pthread_mutex_unlock(&lock);
    return defaultName;
}

/* Requests that the driver answers through the property callback. */

void DanteDriverWrapper_GetVersion(const char *name)
{
    request(name, TYPE_VERSION);
}

void DanteDriverWrapper_GetInterface(const char *name)
{
    request(name, TYPE_INTERFACE);
}

void DanteDriverWrapper_GetClocking(const char *name)
{
    request(name, TYPE_CLOCK);
}

void DanteDriverWrapper_GetSampleRate(const char *name)
{
    request(name, TYPE_SAMPLE_RATE);
}

void DanteDriverWrapper_GetEncoding(const char *name)
{
    request(name, TYPE_ENCODING);
}

void DanteDriverWrapper_GetManfVersion(const char *name)
{
    request(name, TYPE_MANF_VERSION);
}

void DanteDriverWrapper_GetPullup(const char *name)
{
    request(name, TYPE_PULLUP);
}

void DanteDriverWrapper_GetInterfaceStaticsStatus(const char *name)
{
    request(name, TYPE_INTERFACE_STATISTICS);
}

void DanteDriverWrapper_GetDeviceLockStatus(const char *name)
{
    request(name, TYPE_LOCK_STATUS);
}

void DantedriverWrapper_GetNetworkInterfaces(void)
{
    pthread_mutex_lock(&lock);
    answer("", TYPE_AVAILABLE_INTERFACES, NULL);
}

void DanteDriverWrapper_GetCurrentDanteInterfacesStatus(void)
{
    pthread_mutex_lock(&lock);
    answer("", TYPE_CURRENT_INTERFACES, NULL);
}

/* Requests answered at once. */

static void *snapshot_of(const char *name, uint32_t type)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    snapshot_t *snapshot = device == NULL ? NULL : take(type, device);
    pthread_mutex_unlock(&lock);
    return snapshot;
}

void *DanteDriverWrapper_GetRxChannelsOfDevice(const char *name)
{
    return snapshot_of(name, TYPE_RX_CHANNELS);
}

void *DanteDriverWrapper_GetTxChannelsOfDevice(const char *name)
{
    return snapshot_of(name, TYPE_TX_CHANNELS);
}

void *DanteDriverWrapper_GetDeviceTxFlows(const char *name)
{
    return snapshot_of(name, TYPE_TX_FLOWS);
}

void *DanteDriverWrapper_GetDeviceRxFlows(const char *name)
{
    return snapshot_of(name, TYPE_RX_FLOWS);
}

void *DanteDriverWrapper_GetCurrentDanteInterface(void)
{
    pthread_mutex_lock(&lock);
    snapshot_t *snapshot = take(TYPE_CURRENT_INTERFACES, NULL);
    pthread_mutex_unlock(&lock);
    return snapshot;
}

uint32_t DanteDriverWrapper_GetDantePropertyType(const snapshot_t *snapshot)
{
    return snapshot == NULL ? 0 : snapshot->type;
}

static uint32_t latency_of(const char *name, const char *key)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    uint32_t latency = device == NULL ? 0 : (uint32_t)number_of(device, key);
    pthread_mutex_unlock(&lock);
    return latency;
}

uint32_t DanteDriverWrapper_GetDeviceLatency(const char *name)
{
    return latency_of(name, "latency");
}

uint32_t DanteDriverWrapper_GetDeviceDefaultLatency(const char *name)
{
    return latency_of(name, "default_latency");
}

/* Changes to a device. */

/* The device takes the new name and is closed; the listener finds it again under that name. */
int DanteDriverWrapper_RenameAndCloseDevice(const char *oldName, const char *newName)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(oldName);
    if (device == NULL || newName == NULL || newName[0] == '\0' || find(newName) != NULL)
    {
        pthread_mutex_unlock(&lock);
        return -1;
    }
    copy(device->name, newName);
    device->connected = false;
    report_devices();
    return 0;
}

static channel_t *channel_of(device_t *device, uint32_t id, bool transmitter)
{
    int count = device == NULL ? 0 : transmitter ? device->txCount : device->rxCount;
    if (id < 1 || (int)id > count)
        return NULL;
    return transmitter ? &device->tx[id - 1] : &device->rx[id - 1];
}

int DanteDriverWrapper_RxchannelSetName(const char *name, uint32_t channel, const char *channelName)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    channel_t *rx = channel_of(device, channel, false);
    if (rx == NULL || channelName == NULL || channelName[0] == '\0')
    {
        pthread_mutex_unlock(&lock);
        return -1;
    }
    copy(rx->name, channelName);
    changed(device, TYPE_RX_CHANNELS);
    return 0;
}

int DanteDriverWrapper_RemoveTxLabel(const char *name, uint32_t channel, const char *label)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    channel_t *tx = channel_of(device, channel, true);
    if (tx == NULL || label == NULL || strcmp(tx->label, label) != 0)
    {
        pthread_mutex_unlock(&lock);
        return -1;
    }
    tx->label[0] = '\0';
    changed(device, TYPE_TX_CHANNELS);
    return 0;
}

int DanteDriverWrapper_AddTxLabel(const char *name, uint32_t channel, const char *label)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    channel_t *tx = channel_of(device, channel, true);
    if (tx == NULL || label == NULL || label[0] == '\0')
    {
        pthread_mutex_unlock(&lock);
        return -1;
    }
    copy(tx->label, label);
    changed(device, TYPE_TX_CHANNELS);
    return 0;
}

/* Subscribes a receive channel to a transmit channel ("." is the device itself); no channel unsubscribes. */
void DanteDriverWrapper_RxchannelSubscribe(const char *name, uint32_t channel, const char *txDevice, const char *txChannel)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    channel_t *rx = channel_of(device, channel, false);
    if (rx == NULL)
    {
        pthread_mutex_unlock(&lock);
        return;
    }
    bool subscribe = txChannel != NULL && txChannel[0] != '\0';
    copy(rx->subscribedChannel, subscribe ? txChannel : "");
    copy(rx->subscribedDevice, subscribe ? txDevice : "");
    changed(device, TYPE_RX_CHANNELS);
}

static bool flow_taken(const device_t *device, uint16_t flowId)
{
    for (int f = 0; f < device->flowCount; f++)
    {
        if (device->flows[f].id == flowId)
            return true;
    }
    return false;
}

/* Flow 0 takes the lowest free number. A device with max_tx_flows or max_tx_flow_slots set takes
 * no more flows or slots than that. */
void DanteDriverWrapper_AddTxflow(const char *name, uint16_t flowId, uint16_t slots, const uint16_t *channels)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    long maxFlows = device == NULL ? 0 : number_of(device, "max_tx_flows");
    long maxSlots = device == NULL ? 0 : number_of(device, "max_tx_flow_slots");
    for (uint16_t id = 1; device != NULL && flowId == 0; id++)
        flowId = flow_taken(device, id) ? 0 : id;
    if (device == NULL || flow_taken(device, flowId) || device->flowCount >= MAX_FLOWS || (maxFlows > 0 && device->flowCount >= maxFlows)
        || slots == 0 || slots > MAX_SLOTS || (maxSlots > 0 && slots > maxSlots) || channels == NULL)
    {
        pthread_mutex_unlock(&lock);
        return;
    }
    flow_t *flow = &device->flows[device->flowCount++];
    flow->id = flowId;
    flow->slots = slots;
    memcpy(flow->channels, channels, slots * sizeof(uint16_t));
    changed(device, TYPE_TX_FLOWS);
}

void DanteDriverWrapper_DeleteTxflow(const char *name, uint16_t flowId)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    for (int f = 0; device != NULL && f < device->flowCount; f++)
    {
        if (device->flows[f].id == flowId)
        {
            device->flows[f] = device->flows[--device->flowCount];
            changed(device, TYPE_TX_FLOWS);
            return;
        }
    }
    pthread_mutex_unlock(&lock);
}

static int set_device_number(const char *name, const char *key, long value)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    if (device != NULL)
        set_number(device, key, value);
    pthread_mutex_unlock(&lock);
    return device == NULL ? -1 : 0;
}

int DanteDriverWrapper_SetSampleRate(const char *name, uint32_t rate)
{
    return set_device_number(name, "sample_rate", rate);
}

int DanteDriverWrapper_SetPullup(const char *name, uint32_t value)
{
    return set_device_number(name, "pullup", value);
}

void DanteDriverWrapper_SetDeviceLatency(const char *name, uint32_t latency)
{
    set_device_number(name, "latency", latency);
}

void DanteDriverWrapper_SetClockingUnicastDelay(const char *name, int isDisabled)
{
    set_device_number(name, "unicast_delay_requests", !isDisabled);
}

void DanteDriverWrapper_SetClockPreferMaster(const char *name, uint32_t preferred)
{
    set_device_number(name, "clock_preferred", preferred != 0);
}

void DanteDriverWrapper_SetInterfaceRedundancy(const char *name, int redundant)
{
    set_device_number(name, "redundancy_reboot", redundant != 0);
}

void DanteDriverWrapper_SetClockEnalbeSyncToExternal(const char *name, uint16_t enable)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    if (device != NULL)
        set_value(device, "clock_source", enable ? "EXTERNAL" : "INTERNAL");
    pthread_mutex_unlock(&lock);
}

/* An address set now takes effect when the device reboots; the caller holds the lock. */
static void set_reboot_address(device_t *device, uint16_t index, bool isStatic, const char *ip, const char *netmask, const char *dns, const char *gateway)
{
    const char *prefix = index == 0 ? "primary_reboot_" : "secondary_reboot_";
    const char *keys[] = { "status", "ip", "netmask", "dns", "gateway" };
    const char *values[] = { isStatic ? "UP STATIC" : "UP DHCP", ip, netmask, dns, gateway };
    char key[32];
    for (int i = 0; device != NULL && index < 2 && i < 5; i++)
    {
        snprintf(key, sizeof(key), "%s%s", prefix, keys[i]);
        set_value(device, key, isStatic || i == 0 ? values[i] : "0.0.0.0");
    }
    if (device != NULL && index < 2)
        set_value(device, index == 0 ? "primary_reboot" : "secondary_reboot", "1");
}

void DanteDriverWrapper_SetInterfaceAddressDynamic(const char *name, uint16_t index)
{
    pthread_mutex_lock(&lock);
    set_reboot_address(find(name), index, false, NULL, NULL, NULL, NULL);
    pthread_mutex_unlock(&lock);
}

void DanteDriverWrapper_SetInterfaceAddressStatic(const char *name, uint16_t index, const char *ip, const char *netmask, const char *dns, const char *gateway)
{
    pthread_mutex_lock(&lock);
    set_reboot_address(find(name), index, true, ip, netmask, dns, gateway);
    pthread_mutex_unlock(&lock);
}

/* A reboot takes the pending addresses and redundancy into use. */
void DanteDriverWrapper_SystemSoftReset(const char *name)
{
    const char *prefixes[] = { "primary", "secondary" };
    const char *keys[] = { "status", "ip", "netmask", "dns", "gateway" };
    char key[32], rebootKey[48];
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    for (int p = 0; device != NULL && p < 2; p++)
    {
        snprintf(key, sizeof(key), "%s_reboot", prefixes[p]);
        if (strcmp(value_of(device, key), "1") != 0)
            continue;
        set_value(device, key, "0");
        for (int i = 0; i < 5; i++)
        {
            snprintf(key, sizeof(key), "%s_%s", prefixes[p], keys[i]);
            snprintf(rebootKey, sizeof(rebootKey), "%s_reboot_%s", prefixes[p], keys[i]);
            set_value(device, key, value_of(device, rebootKey));
        }
    }
    if (device != NULL)
        set_value(device, "redundancy", value_of(device, "redundancy_reboot"));
    pthread_mutex_unlock(&lock);
}

/* The device forgets its subscriptions, labels and flows and takes its default name back; its
 * address goes back to DHCP after a reboot unless it is kept. */
static void clear_config(const char *name, bool keepAddress)
{
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    for (int i = 0; device != NULL && i < device->rxCount; i++)
    {
        device->rx[i].subscribedChannel[0] = '\0';
        device->rx[i].subscribedDevice[0] = '\0';
    }
    for (int i = 0; device != NULL && i < device->txCount; i++)
        device->tx[i].label[0] = '\0';
    if (device != NULL)
    {
        device->flowCount = 0;
        copy(device->name, value_of(device, "default_name"));
        device->connected = false;
    }
    if (device != NULL && !keepAddress)
        set_reboot_address(device, 0, false, NULL, NULL, NULL, NULL);
    pthread_mutex_unlock(&lock);
}

void DanteDriverWrapper_SetClearAllConfig(const char *name)
{
    clear_config(name, false);
}

void DanteDriverWrapper_SetClearConfigExceptIp(const char *name)
{
    clear_config(name, true);
}

void DanteDriverWrapper_SendIndentifyDeviceMessage(const char *name)
{
    (void)name;
}

void DanteDriverWrapper_ClearErrors(const char *name)
{
    const char *keys[] = { "primary_tx_errors", "primary_rx_errors", "secondary_tx_errors", "secondary_rx_errors" };
    pthread_mutex_lock(&lock);
    device_t *device = find(name);
    for (int i = 0; device != NULL && i < 4; i++)
        set_value(device, keys[i], "0");
    pthread_mutex_unlock(&lock);
}

void DanteDriverWrapper_ApplyDanteInterface(const char *primary, const char *secondary)
{
    pthread_mutex_lock(&lock);
    copy(appliedInterfaces[0], primary);
    copy(appliedInterfaces[1], secondary);
    pthread_mutex_unlock(&lock);
}

/* Reading an answer. Every reader takes NULL for a missing answer and gives 0 or NULL. */

#define DEVICE(p) (&((const snapshot_t *)(p))->device)
#define IN_RANGE(p, index, count) ((p) != NULL && (index) >= 0 && (index) < (count))

int DanteChannelListWrapper_GetNumOfChannels(const snapshot_t *list)
{
    return list == NULL ? 0 : list->type == TYPE_TX_CHANNELS ? list->device.txCount : list->device.rxCount;
}

int DanteChannelListWrapper_GetChannelId(const snapshot_t *list, int index)
{
    return IN_RANGE(list, index, DanteChannelListWrapper_GetNumOfChannels(list)) ? index + 1 : 0;
}

const char *DanteChannelListWrapper_GetChannelName(const snapshot_t *list, int index)
{
    if (!IN_RANGE(list, index, DanteChannelListWrapper_GetNumOfChannels(list)))
        return NULL;
    return list->type == TYPE_TX_CHANNELS ? list->device.tx[index].name : list->device.rx[index].name;
}

const char *DanteChannelListWrapper_GetLabel(const snapshot_t *list, int index)
{
    if (!IN_RANGE(list, index, DanteChannelListWrapper_GetNumOfChannels(list)))
        return NULL;
    return list->type == TYPE_TX_CHANNELS ? tx_label(&list->device.tx[index]) : list->device.rx[index].name;
}

const char *DanteChannelListWrapper_GetSubscription(const snapshot_t *list, int index)
{
    return IN_RANGE(list, index, list->device.rxCount) && list->type == TYPE_RX_CHANNELS ? list->subscription[index] : NULL;
}

const char *DanteChannelListWrapper_GetStatus(const snapshot_t *list, int index)
{
    return IN_RANGE(list, index, list->device.rxCount) && list->type == TYPE_RX_CHANNELS ? list->rxStatus[index] : NULL;
}

int MulticastFlowListWrapper_GetNumOfMulticastFlows(const snapshot_t *flows)
{
    return flows == NULL ? 0 : flows->device.flowCount;
}

int MulticastFlowListWrapper_GetMaxTxFlow(const snapshot_t *flows)
{
    return flows == NULL ? 0 : (int)number_of(DEVICE(flows), "max_tx_flows");
}

int MulticastFlowListWrapper_GetMaxTxFlowsSlots(const snapshot_t *flows)
{
    return flows == NULL ? 0 : (int)number_of(DEVICE(flows), "max_tx_flow_slots");
}

uint16_t MulticastFlowListWrapper_GetId(const snapshot_t *flows, int index)
{
    return IN_RANGE(flows, index, flows->device.flowCount) ? flows->device.flows[index].id : 0;
}

/* A flow made through AddTxflow is named by its number and set up by hand. */
const char *MulticastFlowListWrapper_GetName(const snapshot_t *flows, int index)
{
    return IN_RANGE(flows, index, flows->device.flowCount) ? flows->flowName[index] : NULL;
}

const char *MulticastFlowListWrapper_GetManual(const snapshot_t *flows, int index)
{
    return IN_RANGE(flows, index, flows->device.flowCount) ? "manual" : NULL;
}

const char *MulticastFlowListWrapper_GetChannels(const snapshot_t *flows, int index)
{
    return IN_RANGE(flows, index, flows->device.flowCount) ? flows->text[index] : NULL;
}

uint16_t RxFlowWrapper_GetNumRxFlows(const snapshot_t *flows)
{
    return flows == NULL ? 0 : (uint16_t)flows->rxFlows;
}

uint16_t RxFlowWrapper_GetMaxRxFlows(const snapshot_t *flows)
{
    return flows == NULL ? 0 : (uint16_t)number_of(DEVICE(flows), "max_rx_flows");
}

#define NUMBER_READER(function, key) \
    uint32_t function(const snapshot_t *property) { return property == NULL ? 0 : (uint32_t)number_of(DEVICE(property), key); }
#define TEXT_READER(function, key) \
    const char *function(const snapshot_t *property) { return property == NULL ? NULL : value_of(DEVICE(property), key); }

NUMBER_READER(InterfaceStaticStatusPropertyWrapper_GetPrimaryTXBandwidth, "primary_tx_bandwidth")
NUMBER_READER(InterfaceStaticStatusPropertyWrapper_GetPrimaryRXBandwidth, "primary_rx_bandwidth")
NUMBER_READER(InterfaceStaticStatusPropertyWrapper_GetPrimaryTXErrors, "primary_tx_errors")
NUMBER_READER(InterfaceStaticStatusPropertyWrapper_GetPrimaryRXErrors, "primary_rx_errors")
NUMBER_READER(InterfaceStaticStatusPropertyWrapper_GetPrimaryLinkspeed, "primary_link_speed")
NUMBER_READER(InterfaceStaticStatusPropertyWrapper_GetSecondaryTXBandwidth, "secondary_tx_bandwidth")
NUMBER_READER(InterfaceStaticStatusPropertyWrapper_GetSecondaryRXBandwidth, "secondary_rx_bandwidth")
NUMBER_READER(InterfaceStaticStatusPropertyWrapper_GetSecondaryTXErrors, "secondary_tx_errors")
NUMBER_READER(InterfaceStaticStatusPropertyWrapper_GetSecondaryRXErrors, "secondary_rx_errors")
NUMBER_READER(InterfaceStaticStatusPropertyWrapper_GetSecondaryLinkspeed, "secondary_link_speed")
NUMBER_READER(LockStatusPropertyWrapper_GetLockStatus, "locked")

TEXT_READER(VersionPropertyWrapper_GetSoftwareVersion, "software_version")
TEXT_READER(VersionPropertyWrapper_GetFirmwareVersion, "firmware_version")
TEXT_READER(VersionPropertyWrapper_GetModelId, "dante_model_id")
TEXT_READER(VersionPropertyWrapper_GetModelName, "dante_model_name")
TEXT_READER(DeviceManfVersionPropertyWrapper_GetManufacturerId, "manufacturer_id")
TEXT_READER(DeviceManfVersionPropertyWrapper_GetManufacturerName, "manufacturer_name")
TEXT_READER(DeviceManfVersionPropertyWrapper_GetModelName, "model_name")
TEXT_READER(DeviceManfVersionPropertyWrapper_GetModelVersion, "model_version")
TEXT_READER(DeviceManfVersionPropertyWrapper_GetFirmwareVersion, "manf_firmware_version")
TEXT_READER(DeviceClockPropertyWrapper_GetClockSource, "clock_source")
TEXT_READER(DeviceClockPropertyWrapper_GetClockState, "clock_state")
TEXT_READER(DeviceClockPropertyWrapper_GetServoState, "servo_state")
TEXT_READER(DeviceClockPropertyWrapper_GetSubdomain, "subdomain")
TEXT_READER(DeviceClockPropertyWrapper_GetWordClockStatus, "word_clock_status")
TEXT_READER(DeviceClockPropertyWrapper_GetUuid, "uuid")
TEXT_READER(DeviceClockPropertyWrapper_GetMasterUuid, "master_uuid")
TEXT_READER(DeviceClockPropertyWrapper_GetGrandMasterUuid, "grandmaster_uuid")

/* Capabilities are a hexadecimal bit mask; a device that sets none has "0". */
const char *VersionPropertyWrapper_GetDeviceCapabilities(const snapshot_t *property)
{
    const char *capabilities = property == NULL ? NULL : value_of(DEVICE(property), "capabilities");
    return capabilities == NULL || capabilities[0] != '\0' ? capabilities : "0";
}

uint64_t DeviceSampleRatePropertyWrapper_GetCurrentValue(const snapshot_t *property)
{
    return property == NULL ? 0 : (uint64_t)number_of(DEVICE(property), "sample_rate");
}

int PullupPropertyWrapper_GetPullupValue(const snapshot_t *property)
{
    return property == NULL ? 0 : (int)number_of(DEVICE(property), "pullup");
}

const list_t *DeviceSampleRatePropertyWrapper_GetAvailableList(const snapshot_t *property)
{
    return property == NULL ? NULL : &property->list;
}

const list_t *PullupPropertyWrapper_GetPullupAvailables(const snapshot_t *property)
{
    return property == NULL ? NULL : &property->list;
}

int DeviceSampleRatePropertyWrapper_GetAvailableListSize(const list_t *list)
{
    return list == NULL ? 0 : list->size;
}

int DeviceSampleRatePropertyWrapper_GetAvailableListValue(const list_t *list, int index)
{
    return IN_RANGE(list, index, list->size) ? list->values[index] : 0;
}

int PullupPropertyWrapper_GetPullupAvailablesSize(const list_t *list)
{
    return DeviceSampleRatePropertyWrapper_GetAvailableListSize(list);
}

int PullupPropertyWrapper_GetPullupAvailablesValue(const list_t *list, int index)
{
    return DeviceSampleRatePropertyWrapper_GetAvailableListValue(list, index);
}

bool DeviceInterfacePropertyWrapper_IsSwitchRedundancyOn(const snapshot_t *property)
{
    return property != NULL && number_of(DEVICE(property), "redundancy") != 0;
}

bool DeviceInterfacePropertyWrapper_IsSwitchRedundancyRebootOn(const snapshot_t *property)
{
    return property != NULL && number_of(DEVICE(property), "redundancy_reboot") != 0;
}

const snapshot_t *DeviceInterfacePropertyWrapper_GetDeviceInterfaces(const snapshot_t *property)
{
    return property;
}

int DeviceInterfacePropertyWrapper_GetSizeOfDeviceInterfaces(const snapshot_t *interfaces)
{
    return interfaces == NULL ? 0 : interfaces->interfaceCount;
}

const interface_t *DeviceInterfacePropertyWrapper_GetDeviceInterfaceAtIndex(const snapshot_t *interfaces, int index)
{
    return IN_RANGE(interfaces, index, interfaces->interfaceCount) ? &interfaces->interfaces[index] : NULL;
}

static const char *interface_value(const interface_t *item, const char *name)
{
    char key[48];
    if (item == NULL)
        return NULL;
    snprintf(key, sizeof(key), "%s_%s", item->prefix, name);
    return value_of(&item->snapshot->device, key);
}

const char *DeviceInterfaceNWrapper_GetInterfaceStatus(const interface_t *item)
{
    return interface_value(item, "status");
}

int DeviceInterfaceNWrapper_GetLinkSpeed(const interface_t *item)
{
    return item == NULL ? 0 : (int)strtol(interface_value(item, "link_speed"), NULL, 0);
}

const char *DeviceInterfaceNWrapper_GetMacAddress(const interface_t *item)
{
    return interface_value(item, "mac");
}

const char *DeviceInterfaceNWrapper_GetIPAddress(const interface_t *item)
{
    return interface_value(item, "ip");
}

const char *DeviceInterfaceNWrapper_GetNetmask(const interface_t *item)
{
    return interface_value(item, "netmask");
}

const char *DeviceInterfaceNWrapper_GetDNS(const interface_t *item)
{
    return interface_value(item, "dns");
}

const char *DeviceInterfaceNWrapper_GetGateway(const interface_t *item)
{
    return interface_value(item, "gateway");
}

bool DeviceInterfaceNWrapper_GetRebootConfig(const interface_t *item)
{
    return item != NULL && item->rebootConfig != NULL && strcmp(value_of(&item->snapshot->device, item->prefix[0] == 'p' ? "primary_reboot" : "secondary_reboot"), "1") == 0;
}

void *DeviceInterfaceNWrapper_GetRebootConfigInterface(const interface_t *item)
{
    return item == NULL ? NULL : item->rebootConfig;
}

int16_t DeviceClockPropertyWrapper_GetMuteFlags(const snapshot_t *property)
{
    return property == NULL ? 0 : (int16_t)number_of(DEVICE(property), "clock_mute_flags");
}

int DeviceClockPropertyWrapper_GetDrift(const snapshot_t *property)
{
    return property == NULL ? 0 : (int)number_of(DEVICE(property), "clock_drift");
}

bool DeviceClockPropertyWrapper_GetClockPreferred(const snapshot_t *property)
{
    return property != NULL && number_of(DEVICE(property), "clock_preferred") != 0;
}

bool DeviceClockPropertyWrapper_GetUnicastDelayRequests(const snapshot_t *property)
{
    return property != NULL && number_of(DEVICE(property), "unicast_delay_requests") != 0;
}

const snapshot_t *DeviceClockPropertyWrapper_GetListPort(const snapshot_t *property)
{
    return property;
}

int DeviceClockPropertyWrapper_GetListPortSize(const snapshot_t *ports)
{
    return ports == NULL ? 0 : ports->portCount;
}

const port_t *DeviceClockPropertyWrapper_GetListPortItem(const snapshot_t *ports, int index)
{
    return IN_RANGE(ports, index, ports->portCount) ? &ports->ports[index] : NULL;
}

uint16_t DeviceClockPortWrapper_GetPortIndex(const port_t *port)
{
    return port == NULL ? 0 : port->index;
}

const char *DeviceClockPortWrapper_GetPortStatus(const port_t *port)
{
    return port == NULL ? NULL : port->status;
}

int NetworkInterfaceListProperty_GetNumberOfInterface(const snapshot_t *list)
{
    return list == NULL ? 0 : list->localCount;
}

const char *NetworkInterfaceListProperty_GetName(const snapshot_t *list, int index)
{
    return IN_RANGE(list, index, list->localCount) ? list->local[index].name : NULL;
}

const char *NetworkInterfaceListProperty_GetMacAddress(const snapshot_t *list, int index)
{
    return IN_RANGE(list, index, list->localCount) ? list->local[index].mac : NULL;
}
