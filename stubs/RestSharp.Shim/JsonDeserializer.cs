// RestSharp.Shim: RestSharp.Deserializers.JsonDeserializer, the older name of the JSON deserializer;
// RestSharp 106 keeps it as RestSharp.Serialization.Json.JsonDeserializer, which does the work.
namespace RestSharp.Deserializers
{
    /// <summary>Reads an IRestResponse's JSON content into T (Deserialize&lt;T&gt;, Culture, RootElement, DateFormat).</summary>
    public class JsonDeserializer : RestSharp.Serialization.Json.JsonDeserializer
    {
    }
}
