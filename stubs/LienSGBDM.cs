// Stand-in for the maker's LienSGBDM library: where the replication server that serves the photo
// sheet is. It points at this machine unless set.
namespace LienSGBDM
{
    public static class SGBDM
    {
        public static class Replicateur
        {
            public static string Host = "localhost";
            public static int Port = 8080;
        }
    }
}
