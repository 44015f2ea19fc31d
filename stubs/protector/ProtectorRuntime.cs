// Stand-in for the runtime of the protector that the program was built with (hidden string
// table, start-up warm-up, metadata token resolver). Written for this project; it holds none of
// the hidden strings: every id answers String.Empty, and nothing here decodes anything.
using System;
using System.Collections.Generic;

namespace StringTable
{
    internal static class Texts
    {
        private static Dictionary<int, string> _table;

        internal static void Prepare()
        {
            if (_table == null)
                _table = new Dictionary<int, string>();
        }

        internal static string x18ZyIKtY(int id)
        {
            return Get(id);
        }

        internal static string Get(int id)
        {
            Prepare();
            string text;
            return _table.TryGetValue(id, out text) ? text : String.Empty;
        }
    }
}

namespace Startup
{
    internal static class InitializerStub
    {
        internal static void Warmup()
        {
            StringTable.Texts.Prepare();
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
