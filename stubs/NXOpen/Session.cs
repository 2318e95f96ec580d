// Stand-in for the CAD host's NXOpen library, not the real one: only the members that NewDSN
// calls. The host's session, UI and UF session are each one object of this process.
namespace NXOpen
{
    public class Session
    {
        private static readonly Session session = new Session();

        public enum LibraryUnloadOption
        {
            AtTermination
        }

        public static Session GetSession()
        {
            return session;
        }
    }

    public class UI
    {
        private static readonly UI ui = new UI();

        public static UI GetUI()
        {
            return ui;
        }
    }
}

namespace NXOpen.UF
{
    public class UFSession
    {
        private static readonly UFSession ufSession = new UFSession();

        public static UFSession GetUFSession()
        {
            return ufSession;
        }
    }
}
