/* Stand-in for the Windows wininet library (wininet.dll): only InternetGetConnectedState,
   which reports the machine as connected through a LAN. Built by test.sh and start.sh. */
int InternetGetConnectedState(int *flags, int reserved)
{
    (void)reserved;
    *flags = 0x02; /* INTERNET_CONNECTION_LAN */
    return 1;
}
