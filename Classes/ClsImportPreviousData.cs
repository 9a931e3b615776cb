/*
 * Declares an internal class in the ValraNex.Classes namespace with no members.
 */
namespace ValraNex.Classes
{
    class ClsImportPreviousData
    {
    }
}
