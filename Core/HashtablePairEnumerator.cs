/*
 * Enumerator over a Hashtable that yields each entry as a Pair of key and value instead of a
 * DictionaryEntry.
 */
using System.Collections;
using System.Web.UI;

#region Pair Enumerator

internal sealed class HashtablePairEnumerator :
        IEnumerator
{
    private Hashtable _hash;
    private IDictionaryEnumerator _de;
    internal HashtablePairEnumerator(Hashtable hash)
    {
        _hash = hash;
        this.Reset();
        _de = hash.GetEnumerator();
    }

    public void Reset()
    {
        // A fresh enumerator starts again before the first entry.
        _de = _hash.GetEnumerator();
    }

    public object Current
    {
        get
        {
            // A new Pair is built on each read of Current, from the entry the inner enumerator is
            // on.
            return new Pair(_de.Key, _de.Value);
        }
    }

    public bool MoveNext()
    {
        if (
                _de != null
                &&
                _de.MoveNext()
            )
            return true;
        else
            return false;
    }
}
#endregion
