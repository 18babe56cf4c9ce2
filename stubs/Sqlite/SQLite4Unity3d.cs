// Stand-in for the SQLite4Unity3d namespace: imported by entity files, nothing used.
namespace SQLite4Unity3d { }
