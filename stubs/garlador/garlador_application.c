/* Stand-in for the CAD application's native library: each entry point hands its arguments to the handler the host program registered under its name; an entry with no handler returns 0 (failure). */
#include <stdint.h>
#include <string.h>

/* Nineteen integer or pointer arguments (dotExportGetSolidCut's) reach a handler; an entry that takes fewer leaves the rest unused. */
typedef intptr_t (*handler_t)(intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t, intptr_t);

#define ENTRY(name) \
    static handler_t name##_handler; \
    __attribute__((visibility("default"))) intptr_t name(intptr_t a, intptr_t b, intptr_t c, intptr_t d, intptr_t e, intptr_t f, intptr_t g, intptr_t h, intptr_t i, intptr_t j, intptr_t k, intptr_t l, intptr_t m, intptr_t n, intptr_t o, intptr_t p, intptr_t q, intptr_t r, intptr_t s) \
    { return name##_handler ? name##_handler(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s) : 0; }
/* entries.h, written at build by entries.sh: ENTRY(name) for each entry point the API imports. */
#include "entries.h"
#undef ENTRY

/* Sets the handler of the named entry point; returns 0 when the library has no such entry. */
__attribute__((visibility("default"))) int garlador_register(const char *entry, void *handler)
{
#define ENTRY(name) if (strcmp(entry, #name) == 0) { name##_handler = (handler_t)handler; return 1; }
#include "entries.h"
#undef ENTRY
    return 0;
}
