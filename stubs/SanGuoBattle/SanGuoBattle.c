/* Stand-in for the native battle engine "SanGuoBattle" that the client calls through DllImport
 * (007_Battle/src/Battle/BattleSource.cs). It does not simulate: it keeps the buffer it is created
 * with and hands out what that buffer holds, in the framing below, and notes the player's inputs
 * (SelectSkill, SetManual) in the record that GetRecord returns.
 *
 * Buffer framing (all numbers little-endian):
 *   "SGBT"  u32 version
 *   then entries, each: u8 kind, u32 length, length bytes
 *     kind 1 ground info, 2 self form, 3 enemy form, 4 action, 5 wait for a skill (empty),
 *     6 one fight ends (FightEnd), 7 all fights end (FightEnd), 8 stats
 * The payloads are the battle messages as the client's BattleSerializer reads them.
 * GetNextAction hands out kinds 4 to 7 in order; after the last one it reports kNull.
 * Record: "SGBR" u32 version, u32 count, then count x (u8 op: 1 SelectSkill, 2 SetManual,
 *   u32 unit, u32 skill), in the order the calls came.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#ifndef SANGUO_BATTLE_VERSION
#define SANGUO_BATTLE_VERSION 1u
#endif

typedef struct { const uint8_t *data; uint64_t size; } BattleBuffer;

enum { kAction = 0, kWaitSkill = 1, kOneFightEnd = 2, kAllFightEnd = 3, kNull = 4 };

typedef struct {
    uint8_t kind;
    const uint8_t *data;
    uint32_t size;
} Entry;

typedef struct {
    uint32_t type;
    uint8_t *buf;
    uint64_t len;
    uint32_t version;
    const char *bad; /* set when the buffer could not be read */
    Entry *entries;
    size_t count;
    size_t cursor;
    uint8_t *selfForm; /* set by SetSelfForm, replaces the one in the buffer */
    uint32_t selfFormSize;
    uint8_t *record;
    size_t recordLen, recordCap;
} Source;

static uint32_t rd32(const uint8_t *p) {
    return (uint32_t)p[0] | (uint32_t)p[1] << 8 | (uint32_t)p[2] << 16 | (uint32_t)p[3] << 24;
}

static void wr32(uint8_t *p, uint32_t v) {
    p[0] = (uint8_t)v; p[1] = (uint8_t)(v >> 8); p[2] = (uint8_t)(v >> 16); p[3] = (uint8_t)(v >> 24);
}

static int parse(Source *s) {
    if (s->len < 8 || memcmp(s->buf, "SGBT", 4) != 0) return 0;
    s->version = rd32(s->buf + 4);
    size_t cap = 16;
    s->entries = malloc(cap * sizeof(Entry));
    uint64_t pos = 8;
    while (pos < s->len) {
        if (s->len - pos < 5) return 0;
        uint32_t n = rd32(s->buf + pos + 1);
        if (s->len - pos - 5 < n) return 0;
        if (s->count == cap) { cap *= 2; s->entries = realloc(s->entries, cap * sizeof(Entry)); }
        s->entries[s->count].kind = s->buf[pos];
        s->entries[s->count].data = s->buf + pos + 5;
        s->entries[s->count].size = n;
        s->count++;
        pos += 5 + (uint64_t)n;
    }
    return 1;
}

static const Entry *find(const Source *s, uint8_t kind) {
    for (size_t i = 0; i < s->count; i++)
        if (s->entries[i].kind == kind) return &s->entries[i];
    return NULL;
}

static const char *give(BattleBuffer *out, const uint8_t *data, uint64_t size) {
    out->data = data;
    out->size = size;
    return NULL;
}

static const char *giveEntry(Source *s, BattleBuffer *out, uint8_t kind, const char *missing) {
    if (s->bad) return s->bad;
    const Entry *e = find(s, kind);
    if (!e) return missing;
    return give(out, e->data, e->size);
}

static void note(Source *s, uint8_t op, uint32_t unit, uint32_t skill) {
    if (s->recordLen + 9 > s->recordCap) {
        s->recordCap = s->recordCap * 2 + 64;
        s->record = realloc(s->record, s->recordCap);
    }
    uint8_t *p = s->record + s->recordLen;
    p[0] = op; wr32(p + 1, unit); wr32(p + 5, skill);
    s->recordLen += 9;
    wr32(s->record + 8, rd32(s->record + 8) + 1);
}

void *DJ_SanGuo_Battle_CreateSource(uint32_t type, const BattleBuffer *in) {
    Source *s = calloc(1, sizeof(Source));
    s->type = type;
    s->len = in ? in->size : 0;
    s->buf = malloc(s->len ? s->len : 1);
    if (s->len) memcpy(s->buf, in->data, s->len);
    if (!parse(s)) s->bad = "SanGuoBattle: the buffer is not in the stand-in's framing";
    s->recordCap = 64;
    s->record = malloc(s->recordCap);
    memcpy(s->record, "SGBR", 4);
    wr32(s->record + 4, s->version);
    wr32(s->record + 8, 0);
    s->recordLen = 12;
    return s;
}

void DJ_SanGuo_Battle_DeleteSource(Source *s) {
    if (!s) return;
    free(s->buf); free(s->entries); free(s->selfForm); free(s->record); free(s);
}

const char *DJ_SanGuo_Battle_GetGroundInfo(Source *s, BattleBuffer *out) {
    return giveEntry(s, out, 1, "SanGuoBattle: no ground info in the buffer");
}

const char *DJ_SanGuo_Battle_GetSelfForm(Source *s, BattleBuffer *out) {
    if (s->selfForm) return give(out, s->selfForm, s->selfFormSize);
    return giveEntry(s, out, 2, "SanGuoBattle: no self form in the buffer");
}

const char *DJ_SanGuo_Battle_GetEnemyForm(Source *s, BattleBuffer *out) {
    return giveEntry(s, out, 3, "SanGuoBattle: no enemy form in the buffer");
}

const char *DJ_SanGuo_Battle_GetStats(Source *s, BattleBuffer *out) {
    return giveEntry(s, out, 8, "SanGuoBattle: no stats in the buffer");
}

const char *DJ_SanGuo_Battle_GetNextAction(Source *s, int32_t *type, BattleBuffer *out) {
    *type = kNull;
    out->data = NULL;
    out->size = 0;
    if (s->bad) return s->bad;
    while (s->cursor < s->count) {
        const Entry *e = &s->entries[s->cursor++];
        if (e->kind < 4 || e->kind > 7) continue;
        *type = e->kind == 4 ? kAction : e->kind == 5 ? kWaitSkill : e->kind == 6 ? kOneFightEnd : kAllFightEnd;
        return give(out, e->data, e->size);
    }
    return NULL;
}

const char *DJ_SanGuo_Battle_SetSelfForm(Source *s, const BattleBuffer *in) {
    free(s->selfForm);
    s->selfFormSize = (uint32_t)in->size;
    s->selfForm = malloc(in->size ? in->size : 1);
    if (in->size) memcpy(s->selfForm, in->data, in->size);
    return NULL;
}

const char *DJ_SanGuo_Battle_SelectSkill(Source *s, uint32_t unit, uint32_t skill) {
    note(s, 1, unit, skill);
    return NULL;
}

const char *DJ_SanGuo_Battle_SetManual(Source *s, uint32_t unit) {
    note(s, 2, unit, 0);
    return NULL;
}

const char *DJ_SanGuo_Battle_Rewind(Source *s) {
    s->cursor = 0;
    return NULL;
}

const char *DJ_SanGuo_Battle_GetRecord(Source *s, BattleBuffer *out) {
    return give(out, s->record, s->recordLen);
}

const char *DJ_SanGuo_Battle_GetReport(Source *s, BattleBuffer *out) {
    if (s->bad) return s->bad;
    return give(out, s->buf, s->len);
}

const char *DJ_SanGuo_Battle_CheckVersion(Source *s) {
    if (s->bad) return s->bad;
    if (s->version != SANGUO_BATTLE_VERSION)
        return "SanGuoBattle: the battle data was made by another engine version";
    return NULL;
}
