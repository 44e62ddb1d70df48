/*
 * Holds five strings (title, file name, URL, parent title and status), set by the constructor and
 * changeable afterwards through public setters.
 */
namespace App
{
    internal sealed class UpdateEntry
    {
        /// <summary>
        /// Stores each argument as given, with no checks, so null or empty values reach the
        /// properties unchanged.
        /// </summary>
        public UpdateEntry(string title, string fileName, string url, string parentUpdateTitle, string status)
        {
            updateTitle = title;
            this.fileName = fileName;
            this.url = url;
            this.parentUpdateTitle = parentUpdateTitle;
            this.status = status;
        }

        public string updateTitle { get; set; }
        public string fileName { get; set; }
        public string url { get; set; }
        public string parentUpdateTitle { get; set; }
        public string status { get; set; }
    }
}
