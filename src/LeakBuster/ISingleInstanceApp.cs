/*
 * Contract through which an app receives external command-line arguments as a list.
 */
using System.Collections.Generic;

namespace LeakBuster
{
    public interface ISingleInstanceApp
    {
        bool SignalExternalCommandLineArgs(IList<string> args);
    }
}
