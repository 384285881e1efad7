// Stand-in for Nancy.Security (RequiresAuthentication) and Nancy.Authentication.Stateless: the stateless hook sets
// the context's user from the request before the route; RequiresAuthentication answers 401 when there is none.
using System;
using System.Security.Claims;

namespace Nancy.Security
{
    public static partial class ModuleSecurity
    {
        public static void RequiresAuthentication(this NancyModule module)
        {
            module.Before.AddItemToEndOfPipeline(ctx =>
                ctx.CurrentUser?.Identity == null || !ctx.CurrentUser.Identity.IsAuthenticated
                    ? new Response { StatusCode = HttpStatusCode.Unauthorized }
                    : null);
        }
    }
}

namespace Nancy.Authentication.Stateless
{
    public partial class StatelessAuthenticationConfiguration
    {
        public StatelessAuthenticationConfiguration(Func<NancyContext, ClaimsPrincipal> getUserIdentity)
        {
            GetUserIdentity = getUserIdentity ?? throw new ArgumentNullException(nameof(getUserIdentity));
        }

        public Func<NancyContext, ClaimsPrincipal> GetUserIdentity { get; }
    }

    public static partial class StatelessAuthentication
    {
        /// <summary>Loads the user at the start of the module's Before pipeline, ahead of any other hook.</summary>
        public static void Enable(NancyModule module, StatelessAuthenticationConfiguration configuration)
        {
            if (configuration == null) throw new ArgumentNullException(nameof(configuration));
            module.Before.AddItemToStartOfPipeline(ctx =>
            {
                ctx.CurrentUser = configuration.GetUserIdentity(ctx);
                return null;
            });
        }

        public static void EnableStatelessAuthentication(this NancyModule module, StatelessAuthenticationConfiguration configuration) =>
            Enable(module, configuration);
    }
}
