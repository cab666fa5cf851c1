// Stand-in for an Ixneren device, for the lab: port links that change while it runs. With --links-file FILE
// the links are read from FILE (the --links form, e.g. "0,1") at every link read, as long as the file exists,
// so that a test or a user can plug and unplug cables by writing the file.
using System;
using System.Collections.Generic;
using System.IO;

namespace IxnerenDevice
{
    static class LinksFile
    {
        public static string Path;

        public static void Refresh(StandIn dev)
        {
            if (Path != null && File.Exists(Path))
                dev.Links = new HashSet<string>(File.ReadAllText(Path).Trim().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
