/* Stand-in for the native Convert.dll that turns a call's capture into its audio.
 * myfunctionforDLL() reads the capture temp.pcap that the player extracted, takes the RTP
 * payloads of G.711 (PCMU and PCMA, over Ethernet, IPv4 and UDP) in capture order, decodes
 * them to 16-bit samples and writes temp.wav (8 kHz, mono, PCM); it returns true when it
 * wrote the file. Under Mono on Linux the player's paths are the literal names below, and
 * the capture it extracted into the folder is removed here, as the player removes it on Windows.
 */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>
#include <string.h>

#define PCAP_FILE "c:\\belreren\\vr\\Player/temp.pcap"
#define WAV_FILE "c:\\belreren\\vr\\Player\\temp.wav"

static int16_t ulaw(uint8_t u)
{
    int t;
    u = ~u;
    t = (((u & 0x0F) << 3) + 0x84) << ((u & 0x70) >> 4);
    return (int16_t)((u & 0x80) ? 0x84 - t : t - 0x84);
}

static int16_t alaw(uint8_t a)
{
    int t, seg;
    a ^= 0x55;
    t = (a & 0x0F) << 4;
    seg = (a & 0x70) >> 4;
    if (seg == 0)
        t += 8;
    else
        t = (t + 0x108) << (seg - 1);
    return (int16_t)((a & 0x80) ? t : -t);
}

static uint32_t get32(const uint8_t *p, int swap)
{
    return swap ? (uint32_t)p[0] << 24 | p[1] << 16 | p[2] << 8 | p[3]
                : (uint32_t)p[3] << 24 | p[2] << 16 | p[1] << 8 | p[0];
}

static void put32(uint8_t *p, uint32_t v)
{
    p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24;
}

/* decodes the G.711 payload of one Ethernet frame, if it carries one, onto out */
static void take_frame(const uint8_t *f, uint32_t len, FILE *out, uint32_t *samples)
{
    uint32_t ip, udp, rtp, end, i;
    int pt;
    if (len < 14 + 20 || f[12] != 0x08 || f[13] != 0x00 || (f[14] >> 4) != 4 || f[23] != 17)
        return;
    ip = 14;
    udp = ip + (f[ip] & 0x0F) * 4;
    end = ip + ((uint32_t)f[ip + 2] << 8 | f[ip + 3]);
    if (end > len)
        end = len;
    rtp = udp + 8;
    if (rtp + 12 > end || (f[rtp] >> 6) != 2)
        return;
    pt = f[rtp + 1] & 0x7F;
    if (pt != 0 && pt != 8)
        return;
    i = rtp + 12 + (f[rtp] & 0x0F) * 4;
    if ((f[rtp] & 0x10) && i + 4 <= end)
        i += 4 + ((uint32_t)f[i + 2] << 8 | f[i + 3]) * 4;
    if ((f[rtp] & 0x20) && end > i)
        end -= f[end - 1];
    for (; i < end; i++)
    {
        int16_t s = pt == 0 ? ulaw(f[i]) : alaw(f[i]);
        uint8_t b[2] = { (uint8_t)s, (uint8_t)(s >> 8) };
        fwrite(b, 1, 2, out);
        (*samples)++;
    }
}

int myfunctionforDLL(void)
{
    uint8_t head[24] = { 0 }, rec[16], wav[44] = "RIFF\0\0\0\0WAVEfmt \20\0\0\0\1\0\1\0\100\37\0\0\200\76\0\0\2\0\20\0data";
    uint8_t *frame;
    uint32_t samples = 0, len;
    int swap;
    FILE *in = fopen(PCAP_FILE, "rb"), *out;
    if (!in)
        return 0;
    swap = fread(head, 1, 24, in) == 24 && head[0] == 0xA1;
    if (get32(head + 20, swap) != 1 || !(out = fopen(WAV_FILE, "wb")))
    {
        fclose(in);
        return 0;
    }
    fwrite(wav, 1, 44, out);
    while (fread(rec, 1, 16, in) == 16 && (len = get32(rec + 8, swap)) <= 262144)
    {
        frame = malloc(len);
        if (fread(frame, 1, len, in) == len)
            take_frame(frame, len, out, &samples);
        free(frame);
    }
    fclose(in);
    remove(PCAP_FILE);
    put32(wav + 4, 36 + samples * 2);
    put32(wav + 40, samples * 2);
    fseek(out, 0, SEEK_SET);
    fwrite(wav, 1, 44, out);
    fclose(out);
    return 1;
}
