/*
 * Feeds ServicoDeRetornoDeCobranca.ValidarRetorno one collection return, code 70 of contract 4 on
 * bank 9, with occurrences and slips that each test adds to shared lists before the call. The
 * fakes hand out those same list objects, so the service reads whatever was added later, and the
 * slip search records every filter it receives. Tests check which slip each occurrence matches and
 * the status and situation it takes from the bank's return configuration. They also check
 * divergences, refusals and the bank debit total written on the return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using Moq;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// Matching a collection return's occurrences to the slips (ServicoDeRetornoDeCobranca.
    /// ValidarRetorno): by Nosso Número or by control number as the contract says, the occurrence
    /// then takes the slip's document and the bank configuration's status, and the bank's credit
    /// is the sum of what the paid occurrences settle.
    /// </summary>
    public class ValidacaoDeRetornoDeCobrancaTests
    {
        private readonly DependenciasFalsas<ServicoDeRetornoDeCobranca> _falsos = new DependenciasFalsas<ServicoDeRetornoDeCobranca>();
        /// <summary>
        /// Contract 4 points at bank 9, whose return configuration the constructor stubs; each test
        /// sets how slips are identified and may change the layout.
        /// </summary>
        private readonly ContratoBancario _contrato = new ContratoBancario { Codigo = 4, BancoId = 9, LayoutDeRetorno = "CNAB400" };
        private readonly RetornoCobranca _retorno = new RetornoCobranca { Codigo = 70, ContratoId = 4 };
        private readonly List<RetornoCobrancaOcorrencia> _ocorrencias = new List<RetornoCobrancaOcorrencia>();
        private readonly List<BoletoDeCobranca> _boletos = new List<BoletoDeCobranca>();
        private readonly List<FiltroBoletoCobranca> _filtros = new List<FiltroBoletoCobranca>();

        public ValidacaoDeRetornoDeCobrancaTests()
        {
            _falsos.M<ITodosOsRetornoCobranca>().Setup(t => t.ObterPor(70)).Returns(_retorno);
            // Returns the _ocorrencias list itself, so the occurrences added through Ocorrencia
            // after construction are the ones validated.
            _falsos.M<ITodosOsRetornoCobrancaOcorrencia>().Setup(t => t.ObterPor(70)).Returns(_ocorrencias);
            _falsos.M<IServicoDeContratoBancario>().Setup(s => s.ObterPor(4, It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>())).Returns(_contrato);
            _falsos.M<IServicoDeConfiguracoesGerais>().Setup(s => s.Obter()).Returns(new ConfiguracaoGeral());
            // Bank 9 maps occurrence 6 on a normal slip to Baixado with situation 2, and
            // occurrence 2 to Registrado with situation 1; the tests send codes "06" and "02" and
            // still expect these rows to apply.
            _falsos.M<IServicoDeRetornoBancoConfiguracao>().Setup(s => s.ObterPor(9)).Returns(new List<RetornoBancoConfiguracao>
            {
                new RetornoBancoConfiguracao { OcorrenciaCodigo = "6", ModalidadeEnum = ModalidadeDeBoletoEnum.Normal, BoletoStatusEnum = StatusDeBoletoEnum.Baixado, Situacao = 2 },
                new RetornoBancoConfiguracao { OcorrenciaCodigo = "2", ModalidadeEnum = ModalidadeDeBoletoEnum.Normal, BoletoStatusEnum = StatusDeBoletoEnum.Registrado, Situacao = 1 }
            });
            // Every search gets the whole _boletos list whatever the filter says, so matching
            // numbers to slips is left to the service.
            _falsos.M<IServicoDeBoletoDeCobranca>().Setup(s => s.ObterPor(It.IsAny<FiltroBoletoCobranca>()))
                .Callback<FiltroBoletoCobranca>(f => _filtros.Add(f))
                .Returns(_boletos);
            _falsos.M<ITodosOsParceiros>().Setup(t => t.ObterTodosPor(It.IsAny<List<string>>(), It.IsAny<string>()))
                .Returns(new List<Parceiro> { new Parceiro { Codigo = "C001" }, new Parceiro { Codigo = "C002" } });
            var transacao = _falsos.M<IControleDeTransacao>();
            transacao.Setup(t => t.Crie()).Returns(transacao.Object);
        }

        /// <summary>
        /// Adds one registered normal slip whose document id is ten times its code and whose series
        /// is a hundred times it; for example, code 1 gives document 10 and series "100".
        /// </summary>
        private void Boleto(int codigo, string nossoNumero, string numeroDeControle, string parceiro, decimal valor)
            => _boletos.Add(new BoletoDeCobranca
            {
                Codigo = codigo, NossoNumero = nossoNumero, NumeroDeControle = numeroDeControle, ParceiroCodigo = parceiro,
                DocumentoId = codigo * 10, SerialDaNf = (codigo * 100).ToString(), ValorDaParcela = valor, ValorDocumento = valor,
                StatusEnum = StatusDeBoletoEnum.Registrado, ModalidadeEnum = ModalidadeDeBoletoEnum.Normal,
                TipoDeDocumentoEnum = TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida, DataDocumento = DateTime.Today.AddDays(-30)
            });

        /// <summary>
        /// Adds an occurrence dated today to the return; a positive pago makes it paid, with that
        /// amount as both paid value and credit, while zero leaves it unpaid.
        /// </summary>
        private RetornoCobrancaOcorrencia Ocorrencia(string codigo, string nossoNumero = null, string numeroDeControle = null, decimal pago = 0m)
        {
            var ocorrencia = new RetornoCobrancaOcorrencia
            {
                OcorrenciaCodigo = codigo, NossoNumero = nossoNumero, NumeroControle = numeroDeControle,
                Pago = pago > 0, ValorPago = pago, ValorCredito = pago, DataOcorrencia = DateTime.Today
            };
            _ocorrencias.Add(ocorrencia);
            return ocorrencia;
        }

        [Fact]
        public void Ocorrencias_encontram_seus_boletos_pelo_nosso_numero_e_somam_o_credito()
        {
            _contrato.BoletoIdentificadoPorEnum = BoletoIdentificadoPorEnum.NossoNumero;
            Boleto(1, "000000123", "NF1-1", "C001", 100m);
            Boleto(2, "000000456", "NF2-1", "C002", 250m);
            var liquidacao = Ocorrencia("06", nossoNumero: "123", pago: 100m);
            var entrada = Ocorrencia("02", nossoNumero: "456");
            // Nosso número "123" reaches slip 1, stored as "000000123", and "456" reaches slip 2,
            // but "999" matches no slip.
            var estranha = Ocorrencia("06", nossoNumero: "999", pago: 80m);

            _falsos.Servico.ValidarRetorno(_retorno, null);

            // The matched occurrence takes slip 1's code, document 10 and partner, and occurrence
            // 06 makes it Baixado; the unmatched one stays unidentified and falls to Outros.
            Assert.True(liquidacao.Identificado);
            Assert.Equal(1, liquidacao.BoletoId);
            Assert.Equal(10, liquidacao.DocumentoId);
            Assert.Equal("C001", liquidacao.ParceiroCodigo);
            Assert.Equal(StatusDeBoletoEnum.Baixado, liquidacao.StatusEnum);
            Assert.Equal(2, entrada.BoletoId);
            Assert.Equal(StatusDeBoletoEnum.Registrado, entrada.StatusEnum);
            Assert.False(estranha.Identificado);
            Assert.Equal(StatusDeBoletoEnum.Outros, estranha.StatusEnum);
            // The return is validated, and its bank debit counts only identified paid occurrences:
            // 100 from slip 1, not the 80 of the unmatched one nor anything from the unpaid entry.
            Assert.Equal(RetornoCobrancaStatusEnum.Validado, _retorno.StatusEnum);
            Assert.Equal(100m, _retorno.DebitoDoBanco);
            // All three numbers go out in a single search, as received.
            Assert.Equal(new[] { "123", "456", "999" }, _filtros.Single().NossosNumeros);
            // The occurrences are written back once, as the same list.
            _falsos.M<ITodosOsRetornoCobrancaOcorrencia>().Verify(t => t.Atualizar(_ocorrencias), Times.Once);
        }

        [Fact]
        public void Contrato_que_identifica_pelo_numero_de_controle_nao_olha_o_nosso_numero()
        {
            _contrato.BoletoIdentificadoPorEnum = BoletoIdentificadoPorEnum.NumeroDeControle;
            Boleto(1, "000000123", "NF1-1", "C001", 100m);
            // This occurrence's nosso número matches nothing, but its control number NF1-1 matches
            // slip 1; the next one has slip 1's nosso número and a blank control number, and must
            // stay unidentified.
            var porControle = Ocorrencia("02", nossoNumero: "000000999", numeroDeControle: "NF1-1");
            var semControle = Ocorrencia("02", nossoNumero: "000000123", numeroDeControle: " ");

            _falsos.Servico.ValidarRetorno(_retorno, null);

            Assert.Equal(1, porControle.BoletoId);
            Assert.False(semControle.Identificado);
        }

        [Fact]
        public void Nosso_numero_contido_em_dois_boletos_recusa_o_retorno()
        {
            _contrato.BoletoIdentificadoPorEnum = BoletoIdentificadoPorEnum.NossoNumero;
            // Both stored numbers contain "123", so the single occurrence fits two slips, and
            // validation must throw without marking the return validated.
            Boleto(1, "0000001230", "NF1-1", "C001", 100m);
            Boleto(2, "0000012301", "NF2-1", "C002", 100m);
            Ocorrencia("06", nossoNumero: "123", pago: 100m);

            var erro = Assert.Throws<Exception>(() => _falsos.Servico.ValidarRetorno(_retorno, null));

            Assert.Contains("mais de um boleto", erro.Message);
            Assert.NotEqual(RetornoCobrancaStatusEnum.Validado, _retorno.StatusEnum);
        }

        [Fact]
        public void Boleto_ja_liquidado_fica_divergente_e_nao_soma_credito()
        {
            _contrato.BoletoIdentificadoPorEnum = BoletoIdentificadoPorEnum.NossoNumero;
            Boleto(1, "000000123", "NF1-1", "C001", 100m);
            // The slip is already Liquidado, so the paid occurrence gets the divergence text and
            // its 100 is left out of the debit.
            _boletos[0].StatusEnum = StatusDeBoletoEnum.Liquidado;
            var ocorrencia = Ocorrencia("06", nossoNumero: "123", pago: 100m);

            _falsos.Servico.ValidarRetorno(_retorno, null);

            Assert.Equal("Boleto com status Liquidado não pode ser processado", ocorrencia.Divergencia);
            Assert.Equal(0m, _retorno.DebitoDoBanco);
        }

        [Fact]
        public void Contrato_de_debito_em_conta_usa_a_configuracao_de_debito_do_banco()
        {
            _contrato.BoletoIdentificadoPorEnum = BoletoIdentificadoPorEnum.NossoNumero;
            // With this layout, occurrence 2 must take the Debito row with situation 3 instead of
            // the Normal row with situation 1.
            _contrato.LayoutDeRetorno = "237_DebitoCC";
            _falsos.M<IServicoDeRetornoBancoConfiguracao>().Setup(s => s.ObterPor(9)).Returns(new List<RetornoBancoConfiguracao>
            {
                new RetornoBancoConfiguracao { OcorrenciaCodigo = "2", ModalidadeEnum = ModalidadeDeBoletoEnum.Normal, BoletoStatusEnum = StatusDeBoletoEnum.Registrado, Situacao = 1 },
                new RetornoBancoConfiguracao { OcorrenciaCodigo = "2", ModalidadeEnum = ModalidadeDeBoletoEnum.Debito, BoletoStatusEnum = StatusDeBoletoEnum.Registrado, Situacao = 3 }
            });
            Boleto(1, "000000123", "NF1-1", "C001", 100m);
            var entrada = Ocorrencia("02", nossoNumero: "123");

            _falsos.Servico.ValidarRetorno(_retorno, null);

            Assert.Equal(ModalidadeDeBoletoEnum.Debito, entrada.ModalidadeEnum);
            Assert.Equal(3, entrada.Situacao);
        }
    }
}
