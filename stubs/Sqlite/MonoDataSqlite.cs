// Stand-in for the Mono.Data.Sqlite namespace: imported by entity files, nothing used.
namespace Mono.Data.Sqlite { }
