namespace Settings.Abstraction
{
    /// <summary>
    /// Saves an object to a file and reads it back.
    /// </summary>
    public interface ISerialization<T>
    {
        T Deserialize(string path);

        void Serialize(T obj, string path);
    }
}
