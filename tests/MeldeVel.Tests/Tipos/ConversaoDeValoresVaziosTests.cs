using System;
using MeldeVel.Infra.Tipos.Extensoes;
using Xunit;

namespace MeldeVel.Tests.Tipos
{
    /// <summary>
    /// Blank CNAB fields, empty text boxes and database nulls convert to the type's default.
    /// </summary>
    public class ConversaoDeValoresVaziosTests
    {
        [Fact]
        public void Nulo_DBNull_e_texto_em_branco_dao_o_valor_padrao()
        {
            Assert.Equal(0L, "".To<long>());
            Assert.Equal(0, "   ".To<int>());
            Assert.Equal(0m, ((object)null).To<decimal>());
            Assert.Equal(0, DBNull.Value.To<int>());
            Assert.Equal(" ", " ".To<string>());
        }
    }
}
