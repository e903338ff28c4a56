/* Stand-in for the native secure-variable library "nmsssa" that TORRALOR/NmssSaName.cs loads:
   handles to long, float and double values kept masked in memory. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

/* NM_SECUREVAR_TYPE: 6 = float, 7 = double, 1..5 and 8..11 = integers */
enum { KIND_NONE, KIND_INT, KIND_FLOAT, KIND_DOUBLE };

typedef struct {
	uint32_t gen;   /* bumped on release, so a stale handle no longer matches */
	int kind;
	uint64_t key;
	uint64_t bits;  /* value ^ key */
} slot_t;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static slot_t *slots;
static uint32_t nslots;
static uint64_t seed = 0x9E3779B97F4A7C15ull;

static uint64_t next_key(void)
{
	seed ^= seed << 13;
	seed ^= seed >> 7;
	seed ^= seed << 17;
	return seed;
}

static int kind_of(int type)
{
	if (type == 6) return KIND_FLOAT;
	if (type == 7) return KIND_DOUBLE;
	if ((type >= 1 && type <= 5) || (type >= 8 && type <= 11)) return KIND_INT;
	return KIND_NONE;
}

/* Locks and returns the live slot of a handle of the given kind, or NULL (unlocked). */
static slot_t *find(int64_t h, int kind)
{
	uint32_t index = (uint32_t)(h & 0xFFFFFFFF);
	uint32_t gen = (uint32_t)((uint64_t)h >> 32);
	pthread_mutex_lock(&lock);
	if (index == 0 || index > nslots || slots[index - 1].gen != gen || slots[index - 1].kind != kind) {
		pthread_mutex_unlock(&lock);
		return NULL;
	}
	return &slots[index - 1];
}

int64_t ctsvar(int type)
{
	int kind = kind_of(type);
	uint32_t i;
	int64_t h;
	if (kind == KIND_NONE)
		return 0;
	pthread_mutex_lock(&lock);
	for (i = 0; i < nslots && slots[i].kind != KIND_NONE; i++)
		;
	if (i == nslots) {
		slot_t *grown = realloc(slots, (nslots ? nslots * 2 : 64) * sizeof(slot_t));
		if (!grown) {
			pthread_mutex_unlock(&lock);
			return 0;
		}
		slots = grown;
		memset(slots + nslots, 0, (nslots ? nslots : 64) * sizeof(slot_t));
		nslots = nslots ? nslots * 2 : 64;
	}
	slots[i].kind = kind;
	slots[i].key = next_key();
	slots[i].bits = slots[i].key; /* value 0 */
	h = (int64_t)(((uint64_t)slots[i].gen << 32) | (i + 1));
	pthread_mutex_unlock(&lock);
	return h;
}

static int put(int64_t h, int kind, uint64_t raw)
{
	slot_t *s = find(h, kind);
	if (!s)
		return 0;
	s->key = next_key();
	s->bits = raw ^ s->key;
	pthread_mutex_unlock(&lock);
	return 1;
}

static int take(int64_t h, int kind, uint64_t *raw)
{
	slot_t *s = find(h, kind);
	if (!s)
		return 0;
	*raw = s->bits ^ s->key;
	pthread_mutex_unlock(&lock);
	return 1;
}

static uint64_t from_float(float f) { uint32_t u; memcpy(&u, &f, 4); return u; }
static float to_float(uint64_t raw) { uint32_t u = (uint32_t)raw; float f; memcpy(&f, &u, 4); return f; }
static uint64_t from_double(double d) { uint64_t u; memcpy(&u, &d, 8); return u; }
static double to_double(uint64_t raw) { double d; memcpy(&d, &raw, 8); return d; }

int setnvl(int64_t h, int64_t v) { return put(h, KIND_INT, (uint64_t)v); }
int64_t getnvl(int64_t h) { uint64_t r = 0; take(h, KIND_INT, &r); return (int64_t)r; }
int nvlad(int64_t h, int64_t v) { uint64_t r; return take(h, KIND_INT, &r) && put(h, KIND_INT, r + (uint64_t)v); }
int nvlsu(int64_t h, int64_t v) { uint64_t r; return take(h, KIND_INT, &r) && put(h, KIND_INT, r - (uint64_t)v); }

int setfvl(int64_t h, float v) { return put(h, KIND_FLOAT, from_float(v)); }
float getfvl(int64_t h) { uint64_t r = 0; take(h, KIND_FLOAT, &r); return to_float(r); }
int fvlad(int64_t h, float v) { uint64_t r; return take(h, KIND_FLOAT, &r) && put(h, KIND_FLOAT, from_float(to_float(r) + v)); }
int fvlsu(int64_t h, float v) { uint64_t r; return take(h, KIND_FLOAT, &r) && put(h, KIND_FLOAT, from_float(to_float(r) - v)); }

int setdvl(int64_t h, double v) { return put(h, KIND_DOUBLE, from_double(v)); }
double getdvl(int64_t h) { uint64_t r = 0; take(h, KIND_DOUBLE, &r); return to_double(r); }
int dvlad(int64_t h, double v) { uint64_t r; return take(h, KIND_DOUBLE, &r) && put(h, KIND_DOUBLE, from_double(to_double(r) + v)); }
int dvlsu(int64_t h, double v) { uint64_t r; return take(h, KIND_DOUBLE, &r) && put(h, KIND_DOUBLE, from_double(to_double(r) - v)); }

void rlsvar(int64_t h)
{
	uint32_t index = (uint32_t)(h & 0xFFFFFFFF);
	uint32_t gen = (uint32_t)((uint64_t)h >> 32);
	pthread_mutex_lock(&lock);
	if (index != 0 && index <= nslots && slots[index - 1].gen == gen && slots[index - 1].kind != KIND_NONE) {
		slots[index - 1].kind = KIND_NONE;
		slots[index - 1].bits = slots[index - 1].key = 0;
		slots[index - 1].gen++;
	}
	pthread_mutex_unlock(&lock);
}

void rlsvarall(void)
{
	uint32_t i;
	pthread_mutex_lock(&lock);
	for (i = 0; i < nslots; i++) {
		if (slots[i].kind != KIND_NONE) {
			slots[i].kind = KIND_NONE;
			slots[i].bits = slots[i].key = 0;
			slots[i].gen++;
		}
	}
	pthread_mutex_unlock(&lock);
}
