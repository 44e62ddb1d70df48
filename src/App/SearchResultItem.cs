namespace App
{
    /// <summary>One row's search result, handed through RowKeyHandler and SearchResultRowCallback.</summary>
    public sealed class SearchResultItem
    {
    }
}
