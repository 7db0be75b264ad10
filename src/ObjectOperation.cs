/*
 * Names four kinds of operation on an object: query, add, edit and delete.
 */
namespace BraveTra.Common
{
    /// <summary>
    /// Members take implicit values 0 to 3 in order, so reordering them changes their numbers.
    /// </summary>
    public enum ObjectOperation
    {
        Query,
        Add,
        Edit,
        Delete
    }
}
