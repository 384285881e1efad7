/*
 * Looks up layout "001_COB240_7" in the layout catalogue. For each InlineData row, it requires
 * exactly one occurrence with that code, and requires that occurrence's trimmed description to
 * match.
 */
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Banco do Brasil CNAB 240 collection: each return occurrence code has one entry in its table.</summary>
    public class CobrancaBancoDoBrasilCnab240Tests
    {
        [Theory]
        [InlineData("46", "Boleto pago com cheque, aguardando compensação")]
        [InlineData("85", "Inclusão de Negativação")]
        [InlineData("86", "Exclusão de Negativação")]
        public void TabelaTemUmaOcorrenciaPorCodigo(string codigo, string descricao)
        {
            var layout = new LayoutsDeCobranca().ObterTodosOsLayouts().First(l => l.CodigoDoLayout == "001_COB240_7");
            // Assert.Single with a predicate fails on no match and on two matches, so a duplicated
            // code fails as well as a missing one.
            var ocorrencia = Assert.Single(layout.ObterOcorrenciaBancarias(), o => o.Codigo == codigo);
            Assert.Equal(descricao, ocorrencia.Descricao.Trim());
        }
    }
}
