/*
 * Runs ServicoDeRetornoDePagamento.Processar on one validated return, code 40 of contract 2, whose
 * four occurrences come from the fake repository. Every write the service makes is captured: each
 * settlement transaction goes into _baixas, and each payment updated with situation and
 * authentication goes into _pagamentosAtualizados. Bank bills and payments are echoed back for
 * whatever ids the service requests, so the assertions depend only on which occurrences the
 * service picks and how it groups them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using Moq;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// Processing a validated payment return in grouped mode (ServicoDeRetornoDePagamento.Processar):
    /// the paid, identified occurrences of one branch, date and payment form settle their SAP bills
    /// in one transaction, and each payment takes the situation and authentication the bank
    /// returned.
    /// </summary>
    public class ProcessamentoDeRetornoDePagamentoTests
    {
        private readonly DependenciasFalsas<ServicoDeRetornoDePagamento> _falsos = new DependenciasFalsas<ServicoDeRetornoDePagamento>();
        private readonly RetornoDeOrdemDePagamento _retorno = new RetornoDeOrdemDePagamento { Codigo = 40, CodigoDoContrato = 2, StatusEnum = StatusDoRetornoDeOrdemDePagamento.Validado };
        private readonly DateTime _dataDoPagamento = new DateTime(2024, 3, 15);
        private readonly List<TransacaoDeStatusDeBaixa> _baixas = new List<TransacaoDeStatusDeBaixa>();
        private readonly List<Pagamento> _pagamentosAtualizados = new List<Pagamento>();

        /// <summary>
        /// Builds one occurrence for branch 1 and payment form 3. When identificada is true, the
        /// occurrence is paid, identified and validated together; when false, it carries only the
        /// not-identified note. The authentication is AUT plus the slip key and the payable code is
        /// 900 plus it; for example, slip 11 gives AUT11 and 911.
        /// </summary>
        private OcorrenciaDoRetornoDeOrdemDePagamento Ocorrencia(int boleto, int numeroDoBoleto, bool identificada, DateTime data)
            => new OcorrenciaDoRetornoDeOrdemDePagamento
            {
                Boleto = boleto, NumeroDoBoleto = numeroDoBoleto, Pago = identificada, Identificado = identificada, Validado = identificada,
                Observacao = identificada ? null : $"Boleto de Chave [ {boleto} ] não identificado!",
                Situacao = (int)BoletoSituacao.Liquidado, AutenticacaoDoPagamento = "AUT" + boleto,
                CodigoDaFilial = 1, FormaDePagamento = 3, Data = data, CodigoContasAPagar = 900 + boleto
            };

        public ProcessamentoDeRetornoDePagamentoTests()
        {
            // Slips 11 and 12 are paid on the payment date and 13 the day after; the fourth
            // occurrence is unidentified and must settle nothing.
            _falsos.M<ITodasAsOcorrenciasDeRetornoDePagamento>().Setup(t => t.ObterTodasCodigoRetorno(40)).Returns(new List<OcorrenciaDoRetornoDeOrdemDePagamento>
            {
                Ocorrencia(11, 501, true, _dataDoPagamento),
                Ocorrencia(12, 502, true, _dataDoPagamento),
                Ocorrencia(13, 503, true, _dataDoPagamento.AddDays(1)),
                Ocorrencia(0, 0, false, _dataDoPagamento)
            });
            _falsos.M<ITodosOsContratos>().Setup(t => t.ObterPor(2)).Returns(new ContratoBancarioDePagamento { Codigo = 2 });
            // Returns one bill per requested id with BoeKey equal to that id, so the service finds
            // a bill for every slip it asks about.
            _falsos.M<IServicoDePagamento>().Setup(s => s.ObterPor(It.IsAny<List<long>>()))
                .Returns<List<long>>(ids => ids.Select(id => new Boleto { BoeKey = (int)id, BoeStatus = "G" }).ToList());
            _falsos.M<ITodasAsTransacoesDeStatusDeBaixa>().Setup(t => t.AtualizarStatus(It.IsAny<TransacaoDeStatusDeBaixa>()))
                .Callback<TransacaoDeStatusDeBaixa>(b => _baixas.Add(b));
            _falsos.M<ITodosOsPagamento>().Setup(t => t.ObterPor(It.IsAny<List<long>>()))
                .Returns<List<long>>(ids => ids.Select(id => new Pagamento { BoletoId = id, AutenticacaoPagamento = "antiga" }).ToList());
            _falsos.M<ITodosOsPagamento>().Setup(t => t.AtualizacaoSituacaoEAutorizacaoPagamento(It.IsAny<List<Pagamento>>()))
                .Callback<List<Pagamento>>(p => _pagamentosAtualizados.AddRange(p));
            var transacao = _falsos.M<IControleDeTransacao>();
            transacao.Setup(t => t.Crie()).Returns(transacao.Object);
        }

        [Fact]
        public void Ocorrencias_pagas_e_identificadas_baixam_seus_boletos_no_sap_agrupadas_por_data()
        {
            _falsos.Servico.Processar(new List<RetornoDeOrdemDePagamento> { _retorno });

            // The identified occurrences fall on two dates, so there are two settlement
            // transactions: 501 and 502 on the first day, moving from Gerado to Pago, and 503
            // alone on the next.
            Assert.Equal(2, _baixas.Count);
            var baixaDoDia = _baixas.Single(b => b.DataPagamento == _dataDoPagamento);
            Assert.Equal(new[] { 501, 502 }, baixaDoDia.ContasAPagas.Select(c => c.CodigoDoBoleto));
            Assert.Equal(StatusDasTransacaosDeBaixa.Gerado, baixaDoDia.StatusDeOrigem);
            Assert.Equal(StatusDasTransacaosDeBaixa.Pago, baixaDoDia.StatusDeDestino);
            Assert.Equal(new[] { 503 }, _baixas.Single(b => b.DataPagamento == _dataDoPagamento.AddDays(1)).ContasAPagas.Select(c => c.CodigoDoBoleto));

            // Only slips 11, 12 and 13 are updated, each to Liquidado, with the bank's
            // authentication replacing the stored one; the return then ends as Processado.
            Assert.Equal(new long[] { 11, 12, 13 }, _pagamentosAtualizados.Select(p => p.BoletoId).OrderBy(x => x));
            Assert.All(_pagamentosAtualizados, p => Assert.Equal(BoletoSituacao.Liquidado, p.BoletoSituacao));
            Assert.Equal("AUT11", _pagamentosAtualizados.Single(p => p.BoletoId == 11).AutenticacaoPagamento);
            Assert.Equal(StatusDoRetornoDeOrdemDePagamento.Processado, _retorno.StatusEnum);
        }

        [Fact]
        public void Retorno_ainda_nao_validado_nao_e_processado()
        {
            // A return that is still open must be refused, with its code 40 in the message, before
            // any settlement is written.
            _retorno.StatusEnum = StatusDoRetornoDeOrdemDePagamento.Aberto;

            var erro = Assert.Throws<Exception>(() => _falsos.Servico.Processar(new List<RetornoDeOrdemDePagamento> { _retorno }));

            Assert.Contains("[40]", erro.Message);
            Assert.Empty(_baixas);
        }
    }
}
