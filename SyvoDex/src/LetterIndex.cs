/*
 * Pairs an integer index with a letter string, with no logic.
 */
namespace SyvoDex
{
    public class LetterIndex
    {
        public int index { get; set; }
        public string Letter { get; set; }
    }
}
