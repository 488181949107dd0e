// Stand-in for the Clients module's ralrifen_Clients namespace. IFid is a contract that the
// program's callers implement, and nothing reads these types' members, so they are empty.
using System;

namespace ralrifen_Clients
{
    public class MetierDebit
    {
    }

    public class TOptionCarte
    {
    }

    public class AddVenteEventArgs : EventArgs
    {
    }
}
