/*
 * Enumerates file kinds, with a final member for a kind that is not found.
 */
namespace EdysServices
{
    internal enum FileType
    {
        _text, _spreadsheet, _presentation, _drawing, _notFound
    }
}
