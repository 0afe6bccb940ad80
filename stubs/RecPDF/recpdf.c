/*
 * Stands in for the OCR engine's native PDF library "recpdf", for the functions the wrapper
 * 018_GaltarixOmniPageCSDKRecPDF imports and calls. A document is its file; an operation queues
 * page commands and runs them on rPdfOpExecute, each handed on to Debian's qpdf, which rewrites
 * the file in place. Optimizing rewrites the file through qpdf with its streams compressed; the
 * commands given (e.g. "ColorImages:JPEG2000:30") are kept, but no image is recompressed.
 * Engine pages (HPAGE) come from the OCR engine only, so inserting them or merging their text is
 * refused. Return codes are the RECERR values of ArgTypes.cs.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

typedef uint32_t RECERR;
#define REC_OK 0u
#define API_INIT_ERR 0x80000001u
#define API_PARAMETER_ERR 0x80000002u
#define PDF_FILE_ERR 0x80000003u
#define PDF_NOT_SUPPORTED_ERR 0x80000004u

enum { ROT_NO, ROT_LEFT, ROT_RIGHT, ROT_HALFTURN };
enum { CMD_ROTATE, CMD_DELETE, CMD_COPY, CMD_MOVE };

typedef struct doc { char *path, *password; char **commands; size_t ncommands; } doc;
typedef struct cmd { int kind; doc *dst, *src; uint32_t pos; int rotation; size_t *pages; uint32_t n; struct cmd *next; } cmd;
typedef struct op { doc **docs; size_t ndocs; cmd *first, *last; } op;
typedef struct enumerator { op *o; size_t next; } enumerator;

static int initialized;

/* Strings come in as UTF-16 (CharSet.Unicode) and go to qpdf as UTF-8. */
static char *utf8(const uint16_t *s)
{
	size_t n = 0, i = 0;
	while (s[n]) n++;
	char *out = malloc(4 * n + 1), *p = out;
	for (; i < n; i++) {
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
		if (c < 0x80) *p++ = (char)c;
		else if (c < 0x800) { *p++ = (char)(0xC0 | c >> 6); *p++ = (char)(0x80 | (c & 0x3F)); }
		else if (c < 0x10000) { *p++ = (char)(0xE0 | c >> 12); *p++ = (char)(0x80 | (c >> 6 & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
		else { *p++ = (char)(0xF0 | c >> 18); *p++ = (char)(0x80 | (c >> 12 & 0x3F)); *p++ = (char)(0x80 | (c >> 6 & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
	}
	*p = 0;
	return out;
}

/* Runs qpdf with the arguments; its standard output goes to out when given. Exit code 3 means
 * done with warnings. */
static int qpdf(char **argv, char *out, size_t size)
{
	int fd[2];
	if (pipe(fd)) return 0;
	pid_t pid = fork();
	if (pid == 0) {
		dup2(fd[1], 1);
		close(fd[0]);
		close(fd[1]);
		execvp("qpdf", argv);
		_exit(127);
	}
	close(fd[1]);
	size_t got = 0;
	ssize_t r;
	char sink[256];
	while ((r = read(fd[0], out && got + 1 < size ? out + got : sink, out && got + 1 < size ? size - 1 - got : sizeof sink)) > 0)
		if (out && got + 1 < size) got += (size_t)r;
	close(fd[0]);
	if (out) out[got] = 0;
	int status;
	if (pid < 0 || waitpid(pid, &status, 0) < 0 || !WIFEXITED(status)) return 0;
	return WEXITSTATUS(status) == 0 || WEXITSTATUS(status) == 3;
}

static char *password_arg(const doc *d)
{
	char *arg = malloc(strlen(d->password) + 12);
	sprintf(arg, "--password=%s", d->password);
	return arg;
}

static long page_count(const doc *d)
{
	char out[64], *pw = password_arg(d);
	char *argv[] = { "qpdf", pw, "--show-npages", d->path, NULL };
	long n = qpdf(argv, out, sizeof out) ? atol(out) : -1;
	free(pw);
	return n;
}

static RECERR open_doc(const uint16_t *fileName, const uint16_t *password, doc **handle)
{
	if (!handle) return API_PARAMETER_ERR;
	*handle = NULL;
	if (!initialized) return API_INIT_ERR;
	if (!fileName) return API_PARAMETER_ERR;
	doc *d = calloc(1, sizeof *d);
	d->path = utf8(fileName);
	d->password = password ? utf8(password) : strdup("");
	if (page_count(d) < 0) {
		free(d->path);
		free(d->password);
		free(d);
		return PDF_FILE_ERR;
	}
	*handle = d;
	return REC_OK;
}

RECERR rPdfInit(void) { initialized = 1; return REC_OK; }

RECERR rPdfQuit(void) { initialized = 0; return REC_OK; }

RECERR rPdfOpenW(const uint16_t *fileName, const uint16_t *password, doc **handle) { return open_doc(fileName, password, handle); }

RECERR rPdfOptOpenW(const uint16_t *fileName, const uint16_t *password, doc **handle) { return open_doc(fileName, password, handle); }

RECERR rPdfClose(doc *d)
{
	if (!d) return API_PARAMETER_ERR;
	for (size_t i = 0; i < d->ncommands; i++) free(d->commands[i]);
	free(d->commands);
	free(d->path);
	free(d->password);
	free(d);
	return REC_OK;
}

RECERR rPdfOptAddCommandStrW(doc *d, const uint16_t *command)
{
	if (!d || !command) return API_PARAMETER_ERR;
	d->commands = realloc(d->commands, (d->ncommands + 1) * sizeof *d->commands);
	d->commands[d->ncommands++] = utf8(command);
	return REC_OK;
}

RECERR rPdfOptimizeW(doc *d, const uint16_t *optFileName)
{
	if (!d || !optFileName) return API_PARAMETER_ERR;
	char *out = utf8(optFileName), *pw = password_arg(d);
	char *argv[] = { "qpdf", pw, "--object-streams=generate", "--compress-streams=y", "--recompress-flate", d->path, out, NULL };
	int ok = qpdf(argv, NULL, 0);
	free(out);
	free(pw);
	return ok ? REC_OK : PDF_FILE_ERR;
}

RECERR rPdfOpStart(op **handle)
{
	if (!handle) return API_PARAMETER_ERR;
	*handle = NULL;
	if (!initialized) return API_INIT_ERR;
	*handle = calloc(1, sizeof **handle);
	return REC_OK;
}

RECERR rPdfOpAddFile(op *o, doc *d)
{
	if (!o || !d) return API_PARAMETER_ERR;
	o->docs = realloc(o->docs, (o->ndocs + 1) * sizeof *o->docs);
	o->docs[o->ndocs++] = d;
	return REC_OK;
}

RECERR rPdfOpGetFirstFile(op *o, doc **handle, size_t *numfiles, enumerator **e)
{
	if (!o) return API_PARAMETER_ERR;
	if (handle) *handle = o->ndocs ? o->docs[0] : NULL;
	if (numfiles) *numfiles = o->ndocs;
	if (e) {
		*e = calloc(1, sizeof **e);
		(*e)->o = o;
		(*e)->next = 1;
	}
	return REC_OK;
}

RECERR rPdfOpGetNextFile(enumerator *e, doc **handle)
{
	if (!e || !handle) return API_PARAMETER_ERR;
	if (e->next >= e->o->ndocs) { *handle = NULL; return API_PARAMETER_ERR; }
	*handle = e->o->docs[e->next++];
	return REC_OK;
}

RECERR rPdfOpCloseFileEnumeration(enumerator *e)
{
	free(e);
	return REC_OK;
}

static RECERR queue(op *o, int kind, doc *dst, doc *src, uint32_t pos, int rotation, const size_t *pages, uint32_t n)
{
	if (!o || !dst || !src || (n && !pages)) return API_PARAMETER_ERR;
	cmd *c = calloc(1, sizeof *c);
	c->kind = kind;
	c->dst = dst;
	c->src = src;
	c->pos = pos;
	c->rotation = rotation;
	c->n = n;
	c->pages = malloc((n ? n : 1) * sizeof *pages);
	if (n) memcpy(c->pages, pages, n * sizeof *pages);
	if (o->last) o->last->next = c; else o->first = c;
	o->last = c;
	return REC_OK;
}

RECERR rPdfOpRotatePage(op *o, doc *d, uint32_t position, int rotation)
{
	if (rotation < ROT_NO || rotation > ROT_HALFTURN) return API_PARAMETER_ERR;
	return queue(o, CMD_ROTATE, d, d, position, rotation, NULL, 0);
}

RECERR rPdfOpDeletePages(op *o, doc *d, const size_t *pages, uint32_t n) { return queue(o, CMD_DELETE, d, d, 0, 0, pages, n); }

RECERR rPdfOpCopyPages(op *o, doc *d, uint32_t destposition, doc *src, const size_t *pages, uint32_t n) { return queue(o, CMD_COPY, d, src, destposition, 0, pages, n); }

RECERR rPdfOpMovePages(op *o, doc *d, uint32_t destposition, const size_t *pages, uint32_t n) { return queue(o, CMD_MOVE, d, d, destposition, 0, pages, n); }

RECERR rPdfOpInsertHPAGEs(op *o, doc *d, uint32_t destposition, void **srcpages, uint32_t pagecount, int imageOnly) { return PDF_NOT_SUPPORTED_ERR; }

RECERR rPdfOpMergeTextToPages(op *o, doc *d, uint32_t destposition, void **srcpages, uint32_t srcpagecount) { return PDF_NOT_SUPPORTED_ERR; }

static void free_op(op *o)
{
	for (cmd *c = o->first, *next; c; c = next) {
		next = c->next;
		free(c->pages);
		free(c);
	}
	free(o->docs);
	free(o);
}

RECERR rPdfOpCancel(op *o)
{
	if (!o) return API_PARAMETER_ERR;
	free_op(o);
	return REC_OK;
}

static int contains(const cmd *c, long page)
{
	for (uint32_t i = 0; i < c->n; i++)
		if ((long)c->pages[i] == page) return 1;
	return 0;
}

/* Appends the 1-based page number to a qpdf page list. */
static void add_page(char *list, long page)
{
	sprintf(list + strlen(list), "%s%ld", *list ? "," : "", page + 1);
}

/* Runs one queued command: the target file is rewritten in place (--replace-input) from the
 * page list the command gives. Positions are zero based; a position past the end (such as
 * 0xFFFFFFFF) means the end. */
static int run(const cmd *c)
{
	long count = page_count(c->dst), srcCount = page_count(c->src);
	if (count < 0 || srcCount < 0) return 0;
	for (uint32_t i = 0; i < c->n; i++)
		if ((long)c->pages[i] >= (c->kind == CMD_COPY ? srcCount : count)) return 0;
	char *pw = password_arg(c->dst), *srcPw = password_arg(c->src);
	char *before = calloc(1, 12 * (size_t)(count + 1)), *middle = calloc(1, 12 * (size_t)(c->n + 1)), *after = calloc(1, 12 * (size_t)(count + 1));
	char rotate[48];
	char *argv[16] = { "qpdf", pw, c->dst->path, "--replace-input" };
	int a = 4, ok = 1;
	long pos = c->pos > (uint32_t)count ? count : (long)c->pos;
	switch (c->kind) {
	case CMD_ROTATE:
		if (c->rotation == ROT_NO) goto done;
		sprintf(rotate, "--rotate=%s:%ld", c->rotation == ROT_LEFT ? "-90" : c->rotation == ROT_RIGHT ? "+90" : "+180", pos + 1);
		argv[a++] = rotate;
		break;
	case CMD_DELETE:
	case CMD_MOVE:
		/* Pages kept in place go before or after the insertion point; moved ones between. */
		for (long p = 0; p < count; p++)
			if (!contains(c, p))
				add_page(p < pos ? before : after, p);
		if (c->kind == CMD_MOVE)
			for (uint32_t i = 0; i < c->n; i++) add_page(middle, (long)c->pages[i]);
		break;
	case CMD_COPY:
		for (long p = 0; p < count; p++) add_page(p < pos ? before : after, p);
		for (uint32_t i = 0; i < c->n; i++) add_page(middle, (long)c->pages[i]);
		break;
	}
	if (c->kind != CMD_ROTATE) {
		if (!*before && !*middle && !*after) { ok = 0; goto done; }
		argv[a++] = "--pages";
		if (*before) { argv[a++] = "."; argv[a++] = before; }
		if (*middle) {
			argv[a++] = c->kind == CMD_COPY && c->src != c->dst ? c->src->path : ".";
			if (c->kind == CMD_COPY && c->src != c->dst) argv[a++] = srcPw;
			argv[a++] = middle;
		}
		if (*after) { argv[a++] = "."; argv[a++] = after; }
		argv[a++] = "--";
	}
	argv[a] = NULL;
	ok = qpdf(argv, NULL, 0);
done:
	free(before);
	free(middle);
	free(after);
	free(pw);
	free(srcPw);
	return ok;
}

/* Runs the queued commands in order, then closes the operation, also when one fails. */
RECERR rPdfOpExecute(op *o)
{
	if (!o) return API_PARAMETER_ERR;
	int ok = 1;
	for (cmd *c = o->first; c && ok; c = c->next) ok = run(c);
	free_op(o);
	return ok ? REC_OK : PDF_FILE_ERR;
}
