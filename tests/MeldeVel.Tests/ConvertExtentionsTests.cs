/*
 * Checks that To<T> turns "42" into an int, and that IsEmpty is true for an empty array and false
 * for a one-item array.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using Xunit;

namespace MeldeVel.Tests
{
    public class ConvertExtentionsTests
    {
        [Fact]
        public void To_converte_texto_em_numero_e_lista_vazia_e_vazia()
        {
            Assert.Equal(42, "42".To<int>());
            Assert.True(new int[0].IsEmpty());
            Assert.False(new[] { 1 }.IsEmpty());
        }
    }
}
