/* testdll.dll, the program's own native DLL. */
int Square(short nVal)
{
    return nVal * nVal;
}
