using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Moq;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// Builds a domain service by its largest constructor with every dependency faked (Moq):
    /// lists come back empty, interfaces as further fakes, the rest as default values. A
    /// dependency that is a class is built the same way, over the same fakes.
    /// </summary>
    internal sealed class DependenciasFalsas<TServico> where TServico : class
    {
        private sealed class Padroes : LookupOrFallbackDefaultValueProvider
        {
            public Padroes() { Register(typeof(List<>), (tipo, mock) => Activator.CreateInstance(tipo)); }

            protected override object GetFallbackDefaultValue(Type tipo, Mock mock)
            {
                if (tipo.IsInterface && !typeof(IEnumerable).IsAssignableFrom(tipo))
                    return Falso(tipo, this).Object;
                return base.GetFallbackDefaultValue(tipo, mock);
            }
        }

        private static Mock Falso(Type tipo, DefaultValueProvider padroes)
        {
            var mock = (Mock)Activator.CreateInstance(typeof(Mock<>).MakeGenericType(tipo));
            mock.DefaultValueProvider = padroes;
            return mock;
        }

        private readonly Dictionary<Type, Mock> _mocks = new Dictionary<Type, Mock>();

        public TServico Servico { get; }

        public DependenciasFalsas()
        {
            Servico = (TServico)Construir(typeof(TServico), new Padroes());
        }

        private object Construir(Type tipo, DefaultValueProvider padroes)
        {
            var construtor = tipo.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            var argumentos = construtor.GetParameters().Select(p =>
            {
                if (!p.ParameterType.IsInterface && !p.ParameterType.IsAbstract)
                    return Construir(p.ParameterType, padroes);
                if (!_mocks.TryGetValue(p.ParameterType, out var mock))
                    _mocks[p.ParameterType] = mock = Falso(p.ParameterType, padroes);
                return mock.Object;
            }).ToArray();
            return construtor.Invoke(argumentos);
        }

        public Mock<T> M<T>() where T : class => (Mock<T>)_mocks[typeof(T)];
    }
}
