// RestSharp.Shim: the SimpleJson namespace of the older RestSharp/SimpleJson that the code names
// (SimpleJson.JsonObject, SimpleJson.JsonArray). Each type is RestSharp 106's own JsonObject /
// JsonArray, so RestSharp serializes them as it serializes its own.
namespace SimpleJson
{
    /// <summary>A JSON object: RestSharp's dictionary of names to values.</summary>
    public class JsonObject : RestSharp.JsonObject
    {
    }

    /// <summary>A JSON array: RestSharp's list of values.</summary>
    public class JsonArray : RestSharp.JsonArray
    {
    }
}
