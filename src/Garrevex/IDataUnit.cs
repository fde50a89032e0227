namespace Garrevex
{
    /// <summary>
    /// One row of a table: Load takes the row's tab-separated text, GetId gives the key that
    /// DataInstance files it under.
    /// </summary>
    public interface IDataUnit
    {
        void Load(string dataRow);

        int GetId();
    }
}
