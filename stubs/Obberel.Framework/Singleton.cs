// Stand-in for the maker's Obberel.Framework (not published): Singleton<T>, one instance of T per
// process, built through T's private parameterless constructor on first use.
using System;

namespace Obberel.Framework
{
    public static partial class Singleton<T> where T : class
    {
        private static readonly Lazy<T> _instance = new Lazy<T>(() => (T)Activator.CreateInstance(typeof(T), true));

        public static T Instance => _instance.Value;
    }
}
