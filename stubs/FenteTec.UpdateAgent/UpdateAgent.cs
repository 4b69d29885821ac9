// Stand-in for FenteTec's update agent (IAgentEx2), a server that can't be had here: it never reaches an
// update site, so it answers "not connected" and lists no updates, and there is nothing for AppUpdate to run.
using System.Collections;

namespace FenteTec
{
    public class UpdateAgent : IAgentEx2
    {
        public bool IsConnected()
        {
            return false;
        }

        public Updates EnumUpdates(string ProductCode)
        {
            return new NoUpdates();
        }

        public void AppUpdate(string ProductCode, RunType runType)
        {
        }

        private class NoUpdates : Updates
        {
            public int Count
            {
                get { return 0; }
            }

            public IEnumerator GetEnumerator()
            {
                return new ArrayList().GetEnumerator();
            }
        }
    }
}
