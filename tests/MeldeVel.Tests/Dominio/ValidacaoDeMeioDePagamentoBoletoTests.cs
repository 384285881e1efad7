/*
 * Validates one slip payment means with ValidadorDeMeioDePagamentoBoleto and checks that the
 * overdue-slip message is among the errors. The business-day service is stubbed so that dates pass
 * through unchanged, which keeps the comparison between due date and payment date exact.
 */
using System;
using System.Linq;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using Moq;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// The slip payment rules (ValidadorDeMeioDePagamentoBoleto) a payment forecast passes before it
    /// is saved: on a contract that blocks overdue slips, a payment after the due date (moved to
    /// the next business day) is refused.
    /// </summary>
    public class ValidacaoDeMeioDePagamentoBoletoTests
    {
        private readonly DependenciasFalsas<ValidadorDeMeioDePagamentoBoleto> _falsos = new DependenciasFalsas<ValidadorDeMeioDePagamentoBoleto>();

        public ValidacaoDeMeioDePagamentoBoletoTests()
        {
            // The next business day is the date itself and every day counts as a business day, so
            // the due date stays at today plus 5 and no shift hides the delay.
            _falsos.M<IServicoVencimentoDiaUtil>().Setup(s => s.ObterProximoVencimentoDiaUtil(It.IsAny<DateTime?>()))
                .Returns<DateTime?>(d => d.Value);
            _falsos.M<IServicoVencimentoDiaUtil>().Setup(s => s.EhDiaUtil(It.IsAny<DateTime>())).Returns(true);
        }

        [Fact]
        public void Pagamento_depois_do_vencimento_e_recusado_quando_o_contrato_bloqueia_boleto_vencido()
        {
            var vencimento = DateTime.Today.AddDays(5);
            // Payment is 7 days after the due date, on a contract whose NaoBloquearBoletoVencido
            // is false, so the overdue block applies; the other fields are filled so the remaining
            // rules have values to check.
            var meio = new MeioDePagamentoBoleto
            {
                CodigoBarras = "34191790010104351004791020150008291070026000", LinhaDigitavel = "34191790010104351004791020150008291070026000",
                Vencimento = vencimento, DataDePagamento = vencimento.AddDays(7), ValorDoBoleto = 260m, CodigoDoBanco = "341",
                TiposDeMeioDePagamentoBoleto = TiposDeMeioDePagamentoBoleto.BoletoBancario, FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.LiquidacaoTitulosDoProprioBanco,
                Contrato = new ContratoBancarioDePagamento { Codigo = 2, NaoBloquearBoletoVencido = false }
            };

            var erros = _falsos.Servico.Validate(meio).Errors.Select(e => e.ErrorMessage);

            Assert.Contains("Não é possível pagar o boleto vencido.", erros);
        }
    }
}
