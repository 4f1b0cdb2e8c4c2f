/*
 * Lists the storage locations a file path can refer to.
 */
namespace GalveVel.Core.IO
{
	public enum StorageLocation
	{
		Bundle = 0,
		Internal = 1,
		External = 2
	}
}
