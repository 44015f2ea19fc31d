/* Stand-in for wininet.dll and urlmon.dll, which the program calls through P/Invoke and which
   Linux does not have. Written for this project: there is no WinINet here, so each option call
   only reports success. Built twice, as libwininet.so and liburlmon.so. */

int InternetSetOption(void *hInternet, int dwOption, void *lpBuffer, int dwBufferLength)
{
    return 1;
}

int UrlMkSetSessionOption(int dwOption, const char *pBuffer, int dwBufferLength, int dwReserved)
{
    return 0;
}
