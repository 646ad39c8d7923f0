/* Stand-in for the Windows kernel32 function GetPrivateProfileString, which Mono lacks.
   Built as libkernel32.so beside ProxyConfigurator.exe; the exe.config maps "kernel32" to it.
   Reads "key=value" from "[section]" of an INI file (names case-insensitive, ';' comments),
   with UTF-16 strings as the Unicode DllImport passes them. */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

typedef unsigned short wchar16;

static void to_utf8(const wchar16 *s, char *out, size_t size)
{
	size_t n = 0;
	for (; s && *s && n + 3 < size; s++) {
		unsigned c = *s;
		if (c < 0x80) out[n++] = (char)c;
		else if (c < 0x800) { out[n++] = 0xC0 | (c >> 6); out[n++] = 0x80 | (c & 0x3F); }
		else { out[n++] = 0xE0 | (c >> 12); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
	}
	out[n] = 0;
}

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s)) s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
	return s;
}

static int copy_out(const char *value, wchar16 *ret, int size)
{
	int n = 0;
	const unsigned char *p = (const unsigned char *)value;
	if (size <= 0) return 0;
	while (*p && n < size - 1) {
		unsigned c = *p++;
		if (c >= 0xE0 && p[0] && p[1]) { c = ((c & 0x0F) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
		else if (c >= 0xC0 && p[0]) { c = ((c & 0x1F) << 6) | (p[0] & 0x3F); p++; }
		ret[n++] = (wchar16)c;
	}
	ret[n] = 0;
	return n;
}

int GetPrivateProfileStringW(const wchar16 *section, const wchar16 *key, const wchar16 *def,
                             wchar16 *ret, int size, const wchar16 *file)
{
	char sec[256], k[256], d[1024], path[4096], line[4096], *p;
	int in_section = 0;
	FILE *f;
	to_utf8(section, sec, sizeof sec);
	to_utf8(key, k, sizeof k);
	to_utf8(def, d, sizeof d);
	to_utf8(file, path, sizeof path);
	for (p = path; *p; p++) if (*p == '\\') *p = '/';
	f = fopen(path, "r");
	if (f) {
		while (fgets(line, sizeof line, f)) {
			char *l = trim(line), *eq;
			if (*l == ';' || *l == 0) continue;
			if (*l == '[') {
				char *end = strchr(l, ']');
				if (end) *end = 0;
				in_section = strcasecmp(trim(l + 1), sec) == 0;
			} else if (in_section && (eq = strchr(l, '='))) {
				*eq = 0;
				if (strcasecmp(trim(l), k) == 0) {
					int n = copy_out(trim(eq + 1), ret, size);
					fclose(f);
					return n;
				}
			}
		}
		fclose(f);
	}
	return copy_out(trim(d), ret, size);
}

int GetPrivateProfileString(const wchar16 *section, const wchar16 *key, const wchar16 *def,
                            wchar16 *ret, int size, const wchar16 *file)
{
	return GetPrivateProfileStringW(section, key, def, ret, size, file);
}
