// Stand-in for the program's hidden-string table. The real table is encoded and is not decoded
// here: every lookup returns a placeholder that names only the number asked for, never a guessed
// text. What depends on those strings (matching a selected folder to its view, the web links)
// therefore does not work with this stand-in.
namespace Hsw37Pfxi8skIDwl7o
{
    public static class eESAOUZPq7wkSQeyYb
    {
        public static string J9oaEFTGhk(int n)
        {
            return "[hidden string " + n + "]";
        }
    }
}
