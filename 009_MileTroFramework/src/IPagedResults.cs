using System.Collections.Generic;

namespace MileTro.Interfaces.Framework
{
    /// <summary>
    /// Interface for generic paged result
    /// </summary>
    /// <typeparam name="TResultModel">Result models returned in paged results</typeparam>
    public interface IPagedResults<TResultModel>
    {
        int TotalPages { get; set; }
        int CurrentPage { get; set; }
        int TotalCount { get; set; }
        int CurrentCount { get; set; }
        List<TResultModel> Results { get; set; }
    }

    /// <summary>
    /// Interface for class that supports ID
    /// </summary>
    public interface IImplementsID
    {
        int ID { get; set; }
    }

    /// <summary>
    /// Interface for class that supports Key
    /// </summary>
    public interface IImplementsKey
    {
        string Key { get; set; }
    }

    /// <summary>
    /// Interface for class that supports Name
    /// </summary>
    public interface IImplementsName
    {
        string Name { get; set; }
    }
}
