// Stand-in for Nancy.Json.Simple's JsonObject and JsonArray: plain JSON object and array containers.
using System.Collections.Generic;

namespace Nancy.Json.Simple
{
    public partial class JsonObject : Dictionary<string, object>
    {
    }

    public partial class JsonArray : List<object>
    {
    }
}
