namespace CyreDex
{
    /// <summary>
    /// Two values kept together. Both are settable so a grid bound to a list of pairs can edit them.
    /// </summary>
    public class Pair<T1, T2>
    {
        public Pair(T1 first, T2 second)
        {
            First = first;
            Second = second;
        }

        public T1 First { get; set; }
        public T2 Second { get; set; }
    }
}
