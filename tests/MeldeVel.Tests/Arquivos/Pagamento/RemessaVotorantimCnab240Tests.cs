/*
 * Writes a Banco Votorantim remittance holding one account credit to a supplier and checks two
 * fields: the movement type in segment A and the payee's inscription type in segment B. The
 * account leaves NumeroDaRemessa and DataEHoraDaRemessa at their default values. The payee's CNPJ
 * and address come from Cedente, and the bank details come from ContaFavorecido at the same bank.
 */
using System;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using Xunit;

namespace MeldeVel.Tests.Arquivos.Pagamento
{
    /// <summary>
    /// A Banco Votorantim CNAB 240 payment remittance written through ContaCorrente, as the remittance
    /// job writes it.
    /// </summary>
    public class RemessaVotorantimCnab240Tests
    {
        [Fact]
        public void Inclusao_de_credito_em_conta_grava_movimento_0_no_segmento_A_e_o_tipo_de_inscricao_no_segmento_B()
        {
            var conta = new ContaCorrente
            {
                LayoutDePagamento = "655_CNAB240",
                CodigoDoBanco = "655",
                NumeroDoConvenio = "123456",
                NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = "655", NumeroDaAgencia = "0001", NumeroDaConta = "123456", DigitoVerificadorDaConta = "7" },
                Sacado = new EntidadeBancaria
                {
                    Nome = "EMPRESA TESTE LTDA", CnpjCpf = "11.222.333/0001-81", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj,
                    Endereco = "RUA A", NumeroDoEndereco = "10", ComplementoDoEndereco = "", Cep = "01001-000", Cidade = "SAO PAULO", Uf = "SP"
                }
            };
            // Cedente's TipoDeInscricao of Cnpj is the value the test expects to see written as 2
            // in segment B.
            conta.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                TipoDePagamento = EnumTipoDePagamentoGenerico.Fornecedores,
                TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                CodigoDeInstrucaoDeMovimento = EnumCodigosDoMovimentoGenerico.InclusaoDePagamento,
                ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = "655", NumeroDaAgencia = "0002", NumeroDaConta = "654321", DigitoVerificadorDaConta = "0" },
                Cedente = new EntidadeBancaria
                {
                    Nome = "FORNECEDOR EXEMPLO LTDA", CnpjCpf = "44.555.666/0001-77", TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj,
                    Endereco = "RUA B", NumeroDoEndereco = "20", ComplementoDoEndereco = "", BairroDoFavorecido = "CENTRO", Cep = "20000000", Cidade = "RIO DE JANEIRO", Uf = "RJ"
                },
                NomeDoFavorecido = "FORNECEDOR EXEMPLO LTDA",
                DataDePagamento = new DateTime(2025, 3, 5),
                DataDeVencimento = new DateTime(2025, 3, 5),
                ValorDoPagamento = 987.65m,
                ValorDoDocumento = 987.65m,
                SeuNumero = "PAG000123",
                NossoNumero = ""
            });

            var linhas = RemessaDePagamentoTests.Remessa(conta);

            // Both lookups use Assert.Single, so the one payment must yield exactly one segment A
            // and exactly one segment B.
            var segmentoA = Assert.Single(linhas, l => l.Length > 13 && l[7] == '3' && l[13] == 'A');
            var segmentoB = Assert.Single(linhas, l => l.Length > 13 && l[7] == '3' && l[13] == 'B');
            // For this inclusion, column 15 of segment A must hold 0.
            Assert.Equal("0", CnabTeste.Colunas(segmentoA, 15, 15));
            // Column 18 of segment B holds the payee's inscription type. In the FEBRABAN coding a
            // CNPJ is 2 and a CPF would be 1.
            Assert.Equal("2", CnabTeste.Colunas(segmentoB, 18, 18));
        }
    }
}
