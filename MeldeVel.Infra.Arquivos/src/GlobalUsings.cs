// The files name JsonObject and JsonArray both under `using RestSharp;` and `using SimpleJson;`;
// these aliases make both names mean the SimpleJson ones (which are RestSharp's own, see
// stubs/RestSharp.Shim).
global using JsonObject = SimpleJson.JsonObject;
global using JsonArray = SimpleJson.JsonArray;
