/*
 * Adds an after-hook at the end of a Nancy module's pipeline that allows any origin on each
 * response.
 */
using Nancy;

namespace MeldeVel.Service.Servicos.Api.Models
{
    public static class NancyExtensions
    {
        public static void EnableCors(this NancyModule module)
        {
            module.After.AddItemToEndOfPipeline((x) =>
            {
                x.Response.WithHeader("Access-Control-Allow-Origin", "*");
            });
        }
    }
}
