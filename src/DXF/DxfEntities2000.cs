/*
 * Builds the line list for a DXF ENTITIES section: the section header, each entity's lines in list
 * order, then the end-of-section marker.
 */
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.DXF
{
	internal class DxfEntities2000 : DxfEntitiesBase
	{
		public List<DxfEntity2000> List = new List<DxfEntity2000>();

		public override string[] GetDxfLines()
		{
			List<string> s = new List<string>();
			s.AddRange(new DxfGCSection().GetLines());
			s.AddRange(new DxfGCEntities().GetLines());
			int n = 1;	// handle numbers start with 1
			foreach (DxfEntity2000 ob in List)
			{
				// Handles are reassigned on every call, so they follow the current list order;
				// removing or reordering entities renumbers the ones that follow.
				ob.Handle = n++;
				s.AddRange(ob.GetDxfLines());
			}
			s.AddRange(new DxfGCEndSec().GetLines());
			return s.ToArray();
		}
	}
}
