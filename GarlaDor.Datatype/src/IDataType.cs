namespace GarlaDor.Datatype
{
    /// <summary>A value type that a dialog attribute or a catalog field holds.</summary>
    public interface IDataType
    {
    }

    /// <summary>A data type that travels to the host as an integer.</summary>
    public interface IIntDataType : IDataType
    {
        int Value { get; set; }
    }

    /// <summary>A data type that travels to the host as a double.</summary>
    public interface IDoubleDataType : IDataType
    {
        double Value { get; set; }
    }

    /// <summary>A data type that travels to the host as a string.</summary>
    public interface IStringDataType : IDataType
    {
        string Value { get; set; }
    }
}
