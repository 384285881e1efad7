/*
 * Exercises three paths of ServicoDeRemessaDeCobranca through two helpers that stub slip searches
 * and open-remittance lookups. ObterBoletoDisponivelParaRemessa must drop slips already in an open
 * remittance, including when the ids are checked over more than one lookup. ProcessarAutomatico is
 * checked for the filter it builds from each remittance action and the company's search window,
 * and for the order in which actions run. Processar must hand each modality's slips to its own
 * document-generation call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using Moq;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// Which slips go into a collection remittance (ServicoDeRemessaDeCobranca): the slips the
    /// filter finds, less those already in an open remittance; for the service's automatic run,
    /// the filter each remittance action searches with; and, when processed, each modality's file
    /// gets only its own slips.
    /// </summary>
    public class SelecaoDeBoletosParaRemessaTests
    {
        private readonly DependenciasFalsas<ServicoDeRemessaDeCobranca> _falsos = new DependenciasFalsas<ServicoDeRemessaDeCobranca>();
        /// <summary>
        /// Every filter the service searches with, in call order, kept for assertions on dates,
        /// statuses and row limits.
        /// </summary>
        private readonly List<FiltroBoletoCobranca> _filtrosPesquisados = new List<FiltroBoletoCobranca>();

        /// <summary>
        /// Makes every search return the given slips and records each filter passed in; with no
        /// arguments, every search finds nothing.
        /// </summary>
        private void BoletosEncontrados(params BoletoDeCobranca[] boletos)
        {
            _falsos.M<IServicoDeBoletoDeCobranca>().Setup(s => s.ObterPor(It.IsAny<FiltroBoletoCobranca>()))
                .Callback<FiltroBoletoCobranca>(f => _filtrosPesquisados.Add(f))
                .Returns(boletos.ToList());
        }

        /// <summary>
        /// Marks the given ids as already in an open remittance: a lookup with status EmAberto
        /// returns one entry for each queried id in that set, in query order, and nothing for the
        /// rest.
        /// </summary>
        private void EmRemessaAberta(params int[] boletosIds)
        {
            _falsos.M<ITodasAsRemessaCobrancaBoleto>()
                .Setup(t => t.ObterPorRemessaAberta(It.IsAny<List<int>>(), (int)RemessaCobrancaStatusEnum.EmAberto))
                .Returns<List<int>, int>((ids, _) => ids.Where(boletosIds.Contains).Select(id => new RemessaCobrancaBoleto { BoletoId = id }).ToList());
        }

        [Fact]
        public void Boletos_ja_em_remessa_aberta_ficam_de_fora()
        {
            BoletosEncontrados(
                new BoletoDeCobranca { Codigo = 1, NossoNumero = "0001", ValorDaParcela = 100m },
                new BoletoDeCobranca { Codigo = 2, NossoNumero = "0002", ValorDaParcela = 200m },
                new BoletoDeCobranca { Codigo = 3, NossoNumero = "0003", ValorDaParcela = 300m });
            EmRemessaAberta(2);

            var disponiveis = _falsos.Servico.ObterBoletoDisponivelParaRemessa(new FiltroBoletoCobranca { ContratoId = 5 });

            // Slip 2 is in an open remittance, so 1 and 3 remain, each carrying its Codigo as
            // BoletoId, its NossoNumero and its ValorDaParcela as ValorParcela.
            Assert.Equal(new[] { 1, 3 }, disponiveis.Select(b => b.BoletoId));
            Assert.Equal(new[] { "0001", "0003" }, disponiveis.Select(b => b.NossoNumero));
            Assert.Equal(new[] { 100m, 300m }, disponiveis.Select(b => b.ValorParcela));
            // The search went out once, with the row limit set to 10000.
            Assert.Equal(10000, _filtrosPesquisados.Single().LimitarLinha);
        }

        [Fact]
        public void Muitos_boletos_sao_conferidos_em_paginas_e_nenhum_em_remessa_aberta_passa()
        {
            BoletosEncontrados(Enumerable.Range(1, 3001).Select(i => new BoletoDeCobranca { Codigo = i }).ToArray());
            // Ids 1 and 3001 sit at the two ends of the list, and exactly two lookups are
            // expected, so they land in different calls; both must still be caught, leaving 3001 -
            // 2 = 2999.
            EmRemessaAberta(1, 3001);

            var disponiveis = _falsos.Servico.ObterBoletoDisponivelParaRemessa(new FiltroBoletoCobranca());

            Assert.Equal(2999, disponiveis.Count);
            Assert.DoesNotContain(disponiveis, b => b.BoletoId == 1 || b.BoletoId == 3001);
            _falsos.M<ITodasAsRemessaCobrancaBoleto>().Verify(t => t.ObterPorRemessaAberta(It.IsAny<List<int>>(), It.IsAny<int>()), Times.Exactly(2));
        }

        /// <summary>
        /// Each case gives the contract one automatic action with one status and checks the single
        /// search it causes. Status and contract 5 are always checked; the due-date start must be
        /// today when venceDeHojeEmDiante is true; the issue-date start must be emitidoHaDias from
        /// today, so DiaBuscaDocumento 5 gives today minus 5 days.
        /// </summary>
        [Theory]
        // open slips: due from today, whatever their issue date
        [InlineData(StatusDeBoletoEnum.EmAberto, 5, true, null)]
        // other statuses: issued in the company's search window (DiaBuscaDocumento days back)
        [InlineData(StatusDeBoletoEnum.Gerado, 5, true, -5)]
        [InlineData(StatusDeBoletoEnum.Gerado, 0, true, 0)]
        // awaiting settlement: no date limit at all
        [InlineData(StatusDeBoletoEnum.EmitidoAguardandoLiquidacao, 5, false, null)]
        public void Remessa_automatica_procura_os_boletos_do_status_da_acao(StatusDeBoletoEnum status, int diaBuscaDocumento,
            bool venceDeHojeEmDiante, int? emitidoHaDias)
        {
            BoletosEncontrados();
            var contrato = new ContratoBancario { Codigo = 5 };
            contrato.AcoesDaRemessa.Add(new ContratoBancarioAcoesDaRemessa { OcorrenciaCodigo = "01", Status = (int)status, ProcessamentoAutomatico = true });

            _falsos.Servico.ProcessarAutomatico(contrato, new EmpresaLocal { DiaBuscaDocumento = diaBuscaDocumento });

            var filtro = _filtrosPesquisados.Single();
            Assert.Equal(new[] { (int)status }, filtro.StatusIds);
            Assert.Equal(5, filtro.ContratoId);
            Assert.Equal(venceDeHojeEmDiante ? DateTime.Today : (DateTime?)null, filtro.VencimentoInicio);
            Assert.Equal(emitidoHaDias.HasValue ? DateTime.Today.AddDays(emitidoHaDias.Value) : (DateTime?)null, filtro.EmissaoInicio);
            // nothing found: no remittance is created
            _falsos.M<ITodasAsRemessaCobranca>().VerifyNoOtherCalls();
        }

        [Fact]
        public void Acao_01_de_entrada_vai_primeiro_mesmo_sem_processamento_automatico()
        {
            // Action 02 is automatic and actions 01 and 06 are not. Action 01 must still be
            // searched, and first, while 06 is skipped; this list puts 02 before 01, so the
            // expected order has to come from the service.
            BoletosEncontrados();
            var contrato = new ContratoBancario { Codigo = 5 };
            contrato.AcoesDaRemessa.Add(new ContratoBancarioAcoesDaRemessa { OcorrenciaCodigo = "02", Status = (int)StatusDeBoletoEnum.Gerado, ProcessamentoAutomatico = true });
            contrato.AcoesDaRemessa.Add(new ContratoBancarioAcoesDaRemessa { OcorrenciaCodigo = "01", Status = (int)StatusDeBoletoEnum.EmAberto, ProcessamentoAutomatico = false });
            contrato.AcoesDaRemessa.Add(new ContratoBancarioAcoesDaRemessa { OcorrenciaCodigo = "06", Status = (int)StatusDeBoletoEnum.Registrado, ProcessamentoAutomatico = false });

            _falsos.Servico.ProcessarAutomatico(contrato, new EmpresaLocal());

            Assert.Equal(new[] { (int)StatusDeBoletoEnum.EmAberto, (int)StatusDeBoletoEnum.Gerado },
                _filtrosPesquisados.Select(f => f.StatusIds.Single()));
        }

        [Fact]
        public void Remessa_com_duas_modalidades_gera_cada_arquivo_so_com_os_boletos_da_sua_modalidade()
        {
            var contrato = new ContratoBancario { Codigo = 5, NomeDoArquivoDeRemessa = "CB{SeqFile:N2}.REM" };
            // This setup matches only when contract 5 is loaded with exactly the flags true,
            // false, false.
            _falsos.M<IServicoDeContratoBancario>().Setup(s => s.ObterPor(5, true, false, false)).Returns(contrato);
            _falsos.M<ITodasAsRemessaCobranca>().Setup(t => t.ObterPor(30)).Returns(new RemessaCobranca { Codigo = 30, ContratoId = 5, Ocorrencia = "01" });
            // Remittance 30 holds slip 1 of modality 1 and slip 2 of modality 2, and the slip
            // lookup returns both with the same modalities.
            _falsos.M<ITodasAsRemessaCobrancaBoleto>().Setup(t => t.ObterPor(30)).Returns(new List<RemessaCobrancaBoleto>
            {
                new RemessaCobrancaBoleto { BoletoId = 1, ModalidadeId = 1 },
                new RemessaCobrancaBoleto { BoletoId = 2, ModalidadeId = 2 }
            });
            _falsos.M<IServicoDeBoletoDeCobranca>().Setup(s => s.ObterPor(It.IsAny<List<int>>())).Returns(new List<BoletoDeCobranca>
            {
                new BoletoDeCobranca { Codigo = 1, ModalidadeId = 1 },
                new BoletoDeCobranca { Codigo = 2, ModalidadeId = 2 }
            });
            var boletosPorArquivo = new List<int[]>();
            _falsos.M<IServicoDeBoletoDeCobranca>()
                .Setup(s => s.ObterDocumentosDeCobranca(It.IsAny<ContratoBancario>(), It.IsAny<IContaCorrenteCobranca>(), It.IsAny<List<BoletoDeCobranca>>(),
                    It.IsAny<EmpresaLocal>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>()))
                .Returns(new InvocationFunc(i =>
                {
                    // Argument 2 is the slip list of one call; its codes are kept per call so each
                    // file's content can be compared.
                    boletosPorArquivo.Add(((List<BoletoDeCobranca>)i.Arguments[2]).Select(b => b.Codigo).ToArray());
                    return new List<DocumentoCobranca>();
                }));

            _falsos.Servico.Processar(new RemessaCobranca { Codigo = 30, ContratoId = 5 });

            // Two calls are expected, the first with only slip 1 and the second with only slip 2;
            // a single call with both, or a slip in the wrong call, fails.
            Assert.Equal(new[] { new[] { 1 }, new[] { 2 } }, boletosPorArquivo);
        }
    }
}
