using System.Collections.Generic;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using Moq;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// The open installments as ServicoDeParcela lists them for payment, and the fine an
    /// installment takes when the user types its value.
    /// </summary>
    public class ConsultaDeParcelasTests
    {
        private readonly DependenciasFalsas<ServicoDeParcela> _falsos = new DependenciasFalsas<ServicoDeParcela>();

        [Fact]
        public void Sem_parametros_de_pagamento_gravados_as_parcelas_abertas_sao_listadas()
        {
            _falsos.M<ITodasAsParcelas>().Setup(t => t.ObtemAbertaPor(It.IsAny<IFiltroDaParcela[]>()))
                .Returns(new List<Parcela> { new Parcela { ValorParcela = 100m, SaldoParcela = 100m, TotalAPagar = 100m } });

            var parcelas = _falsos.Servico.ObterPor(new FiltroDaParcela());

            Assert.Equal(100m, Assert.Single(parcelas).TotalDoPagamento);
        }

        [Fact]
        public void O_valor_da_multa_informado_da_a_porcentagem_sobre_o_valor_a_pagar()
        {
            // Payable 100.00 with 5.00 of interest already in the payment total; the user types a
            // fine of 2.00.
            var parcela = new Parcela { ValorParcela = 100m, SaldoParcela = 100m, TotalAPagar = 100m, ValorTotalJurosMora = 5m, TotalDoPagamento = 105m, ValorMulta = 2m };

            _falsos.Servico.ObtemNovaParcelaPeloCampo(parcela, "ValorMulta", new List<TaxaDeCambio>());

            Assert.Equal(2m, parcela.PorcentagemMulta);
            Assert.Equal(107m, parcela.TotalDoPagamento);
        }
    }
}
