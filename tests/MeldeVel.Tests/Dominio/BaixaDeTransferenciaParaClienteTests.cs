/*
 * Calls Baixar on ServicoDeTransferenciaParaCliente with its dependencies mocked. The constructor
 * supplies contract 2, whose country, bank and account match one company bank account that has a
 * ledger account. It also records each batch of events passed to Incluir and makes Crie return the
 * transaction mock itself. Three transfers are settled in one call, and the test checks that each
 * one's event is recorded exactly once, in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Contratos;
using Moq;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// Posting customer transfers to the ERP (ServicoDeTransferenciaParaCliente.Baixar), as a
    /// payment return settles a group of them: each transfer becomes one payable and its events
    /// are written once, in that transfer's own transaction.
    /// </summary>
    public class BaixaDeTransferenciaParaClienteTests
    {
        private readonly DependenciasFalsas<ServicoDeTransferenciaParaCliente> _falsos = new DependenciasFalsas<ServicoDeTransferenciaParaCliente>();
        private readonly List<OcorrenciasDoPagamento> _ocorrenciasGravadas = new List<OcorrenciasDoPagamento>();

        public BaixaDeTransferenciaParaClienteTests()
        {
            // The contract's PaisDoBanco, CodigoDoBanco and ContaCorrente equal the company
            // account's CodigoDoPais, CodigoDoBanco and NumeroDaConta below.
            _falsos.M<IServicoDoContrato>().Setup(s => s.ObterPor(It.IsAny<int[]>()))
                .Returns(new List<ContratoBancarioDePagamento> { new ContratoBancarioDePagamento { Codigo = 2, PaisDoBanco = "BR", CodigoDoBanco = "341", ContaCorrente = "12345" } });
            _falsos.M<ITodasAsContasBancariasDaEmpresa>().Setup(t => t.ObterTodasPor(It.IsAny<List<string>>()))
                .Returns(new List<ContaBancariaDaEmpresa> { new ContaBancariaDaEmpresa { CodigoDoPais = "BR", CodigoDoBanco = "341", NumeroDaConta = "12345", ContaContabil = "1.1.01" } });
            _falsos.M<ITodasOcorrenciasDoPagamento>().Setup(t => t.Incluir(It.IsAny<List<OcorrenciasDoPagamento>>()))
                .Callback<List<OcorrenciasDoPagamento>>(o => _ocorrenciasGravadas.AddRange(o));
            var transacao = _falsos.M<IControleDeTransacao>();
            transacao.Setup(t => t.Crie()).Returns(transacao.Object);
        }

        /// <summary>
        /// Every transfer comes from contract 2, with a value of 100 × id (100, 200 and 300), and
        /// holds one event keyed by its own id.
        /// </summary>
        private static TransferenciaParaCliente Transferencia(int id) => new TransferenciaParaCliente
        {
            Id = id, ContratoOrigem = 2, CodigoCliente = "C00" + id, ValorDaTransferencia = 100m * id, DataTransferencia = new DateTime(2024, 3, 15),
            Ocorrencias = { new OcorrenciasDoPagamento { ChaveTransferenciaCliente = id, Ocorrencia = "Baixa da transferência " + id } }
        };

        [Fact]
        public void Cada_transferencia_do_grupo_grava_seus_eventos_uma_vez()
        {
            _falsos.Servico.Baixar(new List<TransferenciaParaCliente> { Transferencia(1), Transferencia(2), Transferencia(3) });

            // A duplicated, missing or reordered key would show here as a different sequence.
            Assert.Equal(new[] { 1, 2, 3 }, _ocorrenciasGravadas.Select(o => o.ChaveTransferenciaCliente));
        }
    }
}
