// Stand-in for the runtime of the protector that the program was built with (hidden string
// table, start-up warm-up, metadata token resolver). Written for this project; it holds none of
// the hidden strings: every id answers String.Empty, and nothing here decodes anything.
using System;

namespace StringTable
{
    internal static class Texts
    {
        internal static string x18ZyIKtY(int id)
        {
            return Get(id);
        }

        // The hidden text of id stays absent.
        internal static string Get(int id)
        {
            return String.Empty;
        }
    }
}

namespace Startup
{
    internal static class InitializerStub
    {
        // Nothing to prepare: the stand-in's table holds no text.
        internal static void Warmup()
        {
        }
    }
}

namespace Metadata
{
    internal static class MetadataHandleResolver
    {
        internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            return typeof(MetadataHandleResolver).Module.ResolveType(token).TypeHandle;
        }
    }
}
