/*
 * DXF group code 2 carrying the section name ENTITIES.
 */
namespace Rensatix.DXF.GroupCodes
{
	class DxfGCEntities : DxfGC
	{
		public override int Code { get { return 2; } }
		public override string Value { get { return "ENTITIES"; } }
	}
}
