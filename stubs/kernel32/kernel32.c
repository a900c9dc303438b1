/*
 * Stand-in for the two ini functions of Windows' Kernel32.dll that Form1.Win32 imports, which Mono
 * has not: GetPrivateProfileString and WritePrivateProfileString. App.config maps Kernel32.dll to
 * this library with a <dllmap>. Mono hands CharSet.Auto strings over as UTF-8 and finds these
 * plain export names. Ini semantics: "[section]" and "key=value" lines, names matched without
 * regard to case and to surrounding blanks.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The whole file as a string; "" when it can't be read. The caller frees it. */
static char *read_all(const char *file)
{
    FILE *in = fopen(file, "rb");
    long size = 0;
    char *text;
    if (in && fseek(in, 0, SEEK_END) == 0)
    {
        size = ftell(in);
        rewind(in);
    }
    text = calloc(1, (size > 0 ? size : 0) + 1);
    if (in)
    {
        if (size > 0)
            size = (long)fread(text, 1, size, in);
        text[size > 0 ? size : 0] = '\0';
        fclose(in);
    }
    return text;
}

/* Trims [*start, *end) of blanks and line ends. */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start))
        (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1]))
        (*end)--;
}

/* True when [start, end), trimmed, is name. */
static int same(const char *start, const char *end, const char *name)
{
    trim(&start, &end);
    return (size_t)(end - start) == strlen(name) && strncasecmp(start, name, end - start) == 0;
}

/*
 * Walks the lines of text. Returns the line of key in section (its start in *line, the next line's
 * start in *next), or NULL; *section_end is then where the section's last line ends, or NULL when
 * the section is absent.
 */
static const char *find_key(const char *text, const char *section, const char *key,
                            const char **next, const char **section_end)
{
    int inside = 0;
    const char *line = text;
    *section_end = NULL;
    while (*line)
    {
        const char *eol = strchr(line, '\n');
        const char *after = eol ? eol + 1 : line + strlen(line);
        const char *start = line, *end = after, *close;
        trim(&start, &end);
        if (start < end && *start == '[' && (close = memchr(start, ']', end - start)) != NULL)
            inside = same(start + 1, close, section);
        else if (inside)
        {
            const char *equals = memchr(start, '=', end - start);
            if (equals && same(start, equals, key))
            {
                *next = after;
                return line;
            }
        }
        if (inside)
            *section_end = after;
        line = after;
    }
    return NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *fallback,
                            char *buffer, int size, const char *file)
{
    char *text = read_all(file);
    const char *next, *section_end;
    const char *line = find_key(text, section, key, &next, &section_end);
    const char *start = fallback ? fallback : "", *end = start + strlen(start);
    int count;
    if (line)
    {
        start = strchr(line, '=') + 1;
        end = next;
        trim(&start, &end);
    }
    count = (int)(end - start);
    if (count > size - 1)
        count = size - 1;
    if (count < 0)
        count = 0;
    if (size > 0)
    {
        memcpy(buffer, start, count);
        buffer[count] = '\0';
    }
    free(text);
    return count;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char *text = read_all(file);
    const char *next, *section_end;
    const char *line = find_key(text, section, key, &next, &section_end);
    const char *cut = line ? line : section_end ? section_end : text + strlen(text);
    const char *rest = line ? next : cut;
    FILE *out = fopen(file, "wb");
    int ok = out != NULL;
    if (ok)
    {
        fwrite(text, 1, cut - text, out);
        if (cut > text && cut[-1] != '\n')
            fputc('\n', out);
        if (!line && !section_end)
            fprintf(out, "[%s]\n", section);
        fprintf(out, "%s=%s\n", key, value);
        fputs(rest, out);
        ok = fclose(out) == 0;
    }
    free(text);
    return ok;
}
