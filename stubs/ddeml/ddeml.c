/*
 * Stand-in for the DDEML entry points of user32.dll that Hand.Fendevio.Lambda.DdeClient calls.
 * It is not Windows DDE: a server for service S and topic T is "running" when the file
 * $DDEML_STUB_DIR/S.T exists (default folder /tmp/ddeml). An execute transaction appends the
 * command bytes and a newline to that file. Built by Lambda2.csproj with gcc as libuser32.so.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define DMLERR_NO_ERROR 0
#define DMLERR_DLL_NOT_INITIALIZED 16387
#define DMLERR_INVALIDPARAMETER 16390
#define DMLERR_NO_CONV_ESTABLISHED 16394
#define XTYP_EXECUTE 16464

typedef void *(*DdeCallback)(int, int, void *, void *, void *, void *, void *, void *);

static int next_instance = 1;
static int last_error = DMLERR_NO_ERROR;

int DdeInitialize(int *pidInst, DdeCallback callback, int afCmd, int ulRes)
{
	(void)callback; (void)afCmd; (void)ulRes;
	*pidInst = next_instance++;
	return DMLERR_NO_ERROR;
}

int DdeUninitialize(int idInst)
{
	return idInst != 0;
}

void *DdeCreateStringHandle(int idInst, const char *psz, int iCodePage)
{
	(void)iCodePage;
	if (idInst == 0 || psz == NULL) {
		last_error = DMLERR_INVALIDPARAMETER;
		return NULL;
	}
	return strdup(psz);
}

int DdeFreeStringHandle(int idInst, void *hsz)
{
	(void)idInst;
	free(hsz);
	return 1;
}

/* The conversation handle is the path of the server's file. */
void *DdeConnect(int idInst, void *hszService, void *hszTopic, void *pCC)
{
	const char *dir = getenv("DDEML_STUB_DIR");
	char *path;
	FILE *f;
	(void)pCC;
	if (idInst == 0) {
		last_error = DMLERR_DLL_NOT_INITIALIZED;
		return NULL;
	}
	if (dir == NULL || *dir == '\0')
		dir = "/tmp/ddeml";
	path = malloc(strlen(dir) + strlen(hszService) + strlen(hszTopic) + 3);
	sprintf(path, "%s/%s.%s", dir, (const char *)hszService, (const char *)hszTopic);
	f = fopen(path, "r");
	if (f == NULL) {
		free(path);
		last_error = DMLERR_NO_CONV_ESTABLISHED;
		return NULL;
	}
	fclose(f);
	return path;
}

int DdeDisconnect(void *hConv)
{
	free(hConv);
	return 1;
}

void *DdeClientTransaction(const unsigned char *pData, int cbData, void *hConv, void *hszItem,
	int wFmt, int wType, int dwTimeout, int *pdwResult)
{
	FILE *f;
	const unsigned char *end;
	(void)hszItem; (void)wFmt; (void)dwTimeout;
	if (hConv == NULL || pData == NULL || wType != XTYP_EXECUTE) {
		last_error = DMLERR_INVALIDPARAMETER;
		return NULL;
	}
	f = fopen((const char *)hConv, "r+");
	if (f == NULL) {
		last_error = DMLERR_NO_CONV_ESTABLISHED;
		return NULL;
	}
	fseek(f, 0, SEEK_END);
	end = memchr(pData, '\0', (size_t)cbData);
	fwrite(pData, 1, end != NULL ? (size_t)(end - pData) : (size_t)cbData, f);
	fputc('\n', f);
	fclose(f);
	if (pdwResult != NULL)
		*pdwResult = 1;
	return (void *)1;
}

int DdeGetLastError(int idInst)
{
	int e = last_error;
	(void)idInst;
	last_error = DMLERR_NO_ERROR;
	return e;
}
