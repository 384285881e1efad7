// Stand-in for Nancy's NancyModule (web framework): a module registers its routes ("/path/{name}") under its base
// path, with Before/After pipelines; the self host (Nancy.Hosting.Self.NancyHost) matches requests against them.
using System;
using System.Collections.Generic;

namespace Nancy
{
    public partial class Route
    {
        public Route(string method, string path, Func<dynamic, object> action)
        {
            Method = method;
            Path = path;
            Action = action;
        }

        public string Method { get; }
        public string Path { get; }
        public Func<dynamic, object> Action { get; }
    }

    public abstract partial class NancyModule
    {
        private readonly List<Route> _routes = new List<Route>();

        protected NancyModule() : this(string.Empty)
        {
        }

        protected NancyModule(string modulePath)
        {
            ModulePath = modulePath ?? string.Empty;
        }

        public string ModulePath { get; }
        public IReadOnlyList<Route> Routes => _routes;
        public NancyContext Context { get; set; }
        public Request Request => Context?.Request;
        public IResponseFormatter Response => new DefaultResponseFormatter(Context);
        public BeforePipeline Before { get; } = new BeforePipeline();
        public AfterPipeline After { get; } = new AfterPipeline();

        /// <summary>
        /// These overloads take no route condition or route name, which Nancy's route methods
        /// accept as optional arguments.
        /// </summary>
        public virtual void Get(string path, Func<dynamic, object> action) => AddRoute("GET", path, action);
        public virtual void Post(string path, Func<dynamic, object> action) => AddRoute("POST", path, action);
        public virtual void Put(string path, Func<dynamic, object> action) => AddRoute("PUT", path, action);
        public virtual void Patch(string path, Func<dynamic, object> action) => AddRoute("PATCH", path, action);
        public virtual void Delete(string path, Func<dynamic, object> action) => AddRoute("DELETE", path, action);
        public virtual void Get<T>(string path, Func<dynamic, T> action) => AddRoute("GET", path, p => action(p));
        public virtual void Post<T>(string path, Func<dynamic, T> action) => AddRoute("POST", path, p => action(p));
        public virtual void Put<T>(string path, Func<dynamic, T> action) => AddRoute("PUT", path, p => action(p));
        public virtual void Patch<T>(string path, Func<dynamic, T> action) => AddRoute("PATCH", path, p => action(p));
        public virtual void Delete<T>(string path, Func<dynamic, T> action) => AddRoute("DELETE", path, p => action(p));

        private void AddRoute(string method, string path, Func<dynamic, object> action)
        {
            var caminho = ("/" + ModulePath.Trim('/') + "/" + (path ?? string.Empty).Trim('/')).Replace("//", "/");
            if (caminho.Length > 1) caminho = caminho.TrimEnd('/');
            _routes.Add(new Route(method, caminho, action));
        }
    }

    /// <summary>Hooks run before the route; the first one that returns a response answers the request.</summary>
    public partial class BeforePipeline
    {
        private readonly List<Func<NancyContext, Response>> _items = new List<Func<NancyContext, Response>>();

        public void AddItemToStartOfPipeline(Func<NancyContext, Response> item) => _items.Insert(0, item);
        public void AddItemToEndOfPipeline(Func<NancyContext, Response> item) => _items.Add(item);

        public Response Invoke(NancyContext context)
        {
            foreach (var item in _items)
            {
                var resposta = item(context);
                if (resposta != null) return resposta;
            }
            return null;
        }
    }

    /// <summary>Hooks run after the route, with context.Response set.</summary>
    public partial class AfterPipeline
    {
        private readonly List<Action<NancyContext>> _items = new List<Action<NancyContext>>();

        public void AddItemToStartOfPipeline(Action<NancyContext> item) => _items.Insert(0, item);
        public void AddItemToEndOfPipeline(Action<NancyContext> item) => _items.Add(item);

        public void Invoke(NancyContext context)
        {
            foreach (var item in _items) item(context);
        }
    }
}
