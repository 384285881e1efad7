/*
 * Drives ServicoDeBoletoDeCobranca.GerarBoleto for one outgoing invoice against a single contract
 * and SAP installment; both are built once per test and may be changed by a test before it
 * generates. The constructor stubs every lookup the generation goes through: contract, company,
 * installments, payment form, SAP document, company details and transaction. The Gerar helper runs
 * the call and requires exactly one slip and no errors. The tests check the resulting due date,
 * fine, interest and discount, and two refusals: a due date inside the contract's minimum term,
 * and a payment form that checks authorization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using Moq;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// A boleto's due date and amounts as ServicoDeBoletoDeCobranca.GerarBoleto works them out from
    /// the contract and the SAP installment: fine and daily interest for a slip issued after the
    /// installment's due date, the contract's discount otherwise.
    /// </summary>
    public class GeracaoDeBoletoTests
    {
        private readonly DependenciasFalsas<ServicoDeBoletoDeCobranca> _falsos = new DependenciasFalsas<ServicoDeBoletoDeCobranca>();
        private readonly EmpresaLocal _empresa = new EmpresaLocal { Codigo = 7, CodigoDaFilial = 1, BancoDeDados = "SBODEMO" };
        /// <summary>
        /// The installment falls due five days after today, so a slip generated with no date of its
        /// own is on time.
        /// </summary>
        private readonly DateTime _vencimentoDaParcela = DateTime.Today.AddDays(5);
        private readonly ParcelaDoDocumentoDoSap _parcela;

        /// <summary>
        /// Contract 3 charges a 2% fine and 0.033% interest a day when late and grants a fixed 2.5%
        /// discount; every expected amount in the tests comes from these rates.
        /// </summary>
        private readonly ContratoBancario _contrato = new ContratoBancario
        {
            Codigo = 3, EmpresaId = 7, FormaDePagamento = "BOL",
            JurosBoletoAtivado = true, OrigemDeJurosEMultasEnum = OrigemDeJurosEMultasEnum.Contrato,
            Multa = 2m, Juros = 0.033m,
            ModoOrigemVencimentoEnum = OrigemDeVencimentoDoBoletoEnum.DecidirNaGeracaoDoBoletoAtrasado,
            DescontoAtivadoParaBoleto = true, ModalidadeDeDescontoEnum = ModalidadeDeDescontoEnum.PercentualFixo,
            DescontoBoletoPercentual = 2.5m
        };

        public GeracaoDeBoletoTests()
        {
            _parcela = new ParcelaDoDocumentoDoSap { DocEntry = 10, ObjType = 13, InstlmntID = 1, DueDate = _vencimentoDaParcela, InsTotal = 1000m, InstPrcnt = 100, GerarBoleto = '1' };
            _falsos.M<IServicoDeContratoBancario>().Setup(s => s.ObterPor(3, It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>())).Returns(_contrato);
            _falsos.M<IServicoDeEmpresaLocal>().Setup(s => s.ObterPor(It.IsAny<FiltroEmpresaLocal>())).Returns(new List<EmpresaLocal> { _empresa });
            _falsos.M<ITodasAsParcelasDosDocumentosDoSap>()
                .Setup(t => t.ObterTodasPor(It.IsAny<IEmpresaLocal>(), It.IsAny<IdDoDocumento[]>()))
                .Returns(() => new List<ParcelaDoDocumentoDoSap> { _parcela });
            _falsos.M<ITodasAsFormasDePagamento>().Setup(t => t.ObterPor("BOL", It.IsAny<string>()))
                .Returns(new FormaDePagamento { Codigo = "BOL", VerificarAutorizacaoDeCobranca = "N" });
            _falsos.M<ITodosOsDocumentosDoSap>().Setup(t => t.ObterPor(It.IsAny<EmpresaLocal>(), It.IsAny<IdDoDocumento>()))
                .Returns(new DocumentoDoSap { DocumentoId = 10, ParceiroCodigo = "C001" });
            _falsos.M<IDetalhesDaEmpresa>().Setup(d => d.Obter(It.IsAny<string>())).Returns(new DetalheDaEmpresa { MoedaCorrente = "R$" });
            var transacao = _falsos.M<IControleDeTransacao>();
            // Crie hands back the same fake, so any transaction the service opens resolves to
            // calls on this one object.
            transacao.Setup(t => t.Crie()).Returns(transacao.Object);
        }

        /// <summary>
        /// Generates from one invoice of 1000 under contract 3 and returns its only slip; passing
        /// default(DateTime) leaves the due date unset, so the installment's date is used.
        /// </summary>
        private BoletoDeCobranca Gerar(DateTime vencimentoInformado)
        {
            var nota = new DocumentoOuParcela
            {
                TipoDeDocumentoEnum = TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida, DocumentoId = 10, FilialId = 1,
                ParceiroCodigo = "C001", ValorTotal = 1000m, FormaDePagamento = "BOL", DataLancamento = DateTime.Today
            };

            var (boletos, erros) = _falsos.Servico.GerarBoleto(new List<DocumentoOuParcela> { nota }, _empresa,
                dataDeVencimento: vencimentoInformado, contratoId: 3);

            Assert.Empty(erros);
            return Assert.Single(boletos);
        }

        [Fact]
        public void Boleto_emitido_em_dia_tem_o_desconto_do_contrato_e_nenhum_encargo()
        {
            var boleto = Gerar(default(DateTime));

            Assert.Equal(_vencimentoDaParcela, boleto.DataVencimento);
            // On time the discount applies: 2.5% of 1000 is 25.00, so the slip is worth 1000 - 25
            // = 975.00 while ValorDaParcela keeps the full 1000.
            Assert.Equal(25.00m, boleto.DescontoFinanceiro);
            Assert.Equal(0m, boleto.MultaPorAtraso);
            Assert.Equal(0m, boleto.JurosPorAtraso);
            Assert.Equal(975.00m, boleto.ValorDocumento);
            Assert.Equal(1000m, boleto.ValorDaParcela);
        }

        [Fact]
        public void Boleto_emitido_com_atraso_soma_multa_e_juros_diarios_sem_desconto()
        {
            // A date 10 days past the installment's due date makes the slip late: the fine is
            // 20.00, and 0.33 a day for 10 days gives 3.30, so 1000 + 20 + 3.30 = 1023.30 with no
            // discount.
            var boleto = Gerar(_vencimentoDaParcela.AddDays(10));

            Assert.Equal(_vencimentoDaParcela.AddDays(10), boleto.DataVencimento);
            Assert.Equal(20.00m, boleto.MultaPorAtraso);          // 2% of 1000
            Assert.Equal(3.30m, boleto.JurosPorAtraso);           // 0.033% of 1000 a day, 10 days
            Assert.Equal(0m, boleto.DescontoFinanceiro);
            Assert.Equal(1023.30m, boleto.ValorDocumento);
        }

        [Fact]
        public void Parcela_vencida_com_vencimento_na_data_da_geracao_vence_hoje_com_os_dias_de_atraso()
        {
            // The installment is already 10 days overdue, and the contract takes the due date from
            // the generation day, which the server date fake pins to today; 10 days late gives the
            // same 20.00 and 3.30 as the test above.
            _parcela.DueDate = DateTime.Today.AddDays(-10);
            _contrato.ModoOrigemVencimentoEnum = OrigemDeVencimentoDoBoletoEnum.DataDaGeracaoDoBoleto;
            _falsos.M<MeldeVel.Dominio.Comum.IDataDoServidor>().Setup(d => d.DataAgora()).Returns(DateTime.Today);

            var boleto = Gerar(default(DateTime));

            Assert.Equal(DateTime.Today, boleto.DataVencimento);
            Assert.Equal(20.00m, boleto.MultaPorAtraso);
            Assert.Equal(3.30m, boleto.JurosPorAtraso);
        }

        [Fact]
        public void Vencimento_antes_do_prazo_minimo_do_contrato_e_recusado()
        {
            _parcela.DueDate = DateTime.Today.AddDays(1);
            // A minimum of 3 days against an installment due tomorrow: generation must throw, and
            // Incluir must never be called.
            _contrato.DiasMinimoParaVencimento = 3;

            var erro = Assert.Throws<Exception>(() => Gerar(default(DateTime)));

            Assert.Contains("Superior a 3 dia(s)", erro.Message);
            _falsos.M<ITodosOsBoletosDeCobranca>().Verify(t => t.Incluir(It.IsAny<BoletoDeCobranca>()), Times.Never);
        }

        [Fact]
        public void Forma_de_pagamento_que_exige_autorizacao_nao_gera_boleto_para_cliente_nao_autorizado()
        {
            // Replaces the constructor's payment form with one whose
            // VerificarAutorizacaoDeCobranca is Y. No authorization is set up for C001 here, so
            // generation must throw BoletoJaExisteGeradoException and store nothing.
            _falsos.M<ITodasAsFormasDePagamento>().Setup(t => t.ObterPor("BOL", It.IsAny<string>()))
                .Returns(new FormaDePagamento { Codigo = "BOL", VerificarAutorizacaoDeCobranca = "Y" });
            var nota = new DocumentoOuParcela
            {
                TipoDeDocumentoEnum = TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida, DocumentoId = 10, FilialId = 1,
                ParceiroCodigo = "C001", ValorTotal = 1000m, FormaDePagamento = "BOL", DataLancamento = DateTime.Today
            };

            Assert.Throws<MeldeVel.Dominio.CobrancaBancaria.Excecoes.BoletoJaExisteGeradoException>(() =>
                _falsos.Servico.GerarBoleto(new List<DocumentoOuParcela> { nota }, _empresa, contratoId: 3));
            _falsos.M<ITodosOsBoletosDeCobranca>().Verify(t => t.Incluir(It.IsAny<BoletoDeCobranca>()), Times.Never);
        }
    }
}
