/*
 * Reads a bank return file through the CobreBemX account object and turns its occurrences, one for
 * one, into OcorrenciaCobranca entries in OcorrenciasCobranca; the properties hold the billing,
 * remittance and slip configuration for the account. LeiaArquivoDeRetorno points the account at
 * the file and has it load the returns, then walks the loaded occurrences. For some banks and
 * layouts that walk finds the matching raw record in _linhasDoArquivoDeRetorno by fixed zero-based
 * column positions, and uses it to override the account number, nosso número, control number,
 * modality, IOF value or credit date. LayoutDeRetorno, BoletoIdentificadoPorEnum and
 * CorrespondenteBancarioEnum choose which overrides run, so set them before reading a file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CobreBemX;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Imagens;
using MeldeVel.Infra.Arquivos.Excecoes;
using MeldeVel.Infra.Tipos.Extensoes;
using ICarteira = MeldeVel.Infra.Arquivos.CobrancaBancaria.ICarteira;
using Path = System.IO.Path;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes;

public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem, IContaCorrenteCobranca
{
    #region ' Variaveis '

    private readonly ITodasAsImagensCobranca _todasAsImagensCobranca;
    private string _carteira121 = "121";
    private readonly string AcaoDaRemessa01Remessa = "01";
    private readonly string _codigoDaCarteiraSig14 = "SIG14";
    private readonly string _carteira112BancoAbc = "112";
    /// <summary>
    /// Raw text records of the return file, searched by fixed column offsets in the helpers below.
    /// It starts as an empty array, so a lookup with no records finds nothing and leaves the
    /// component's values in place.
    /// </summary>
    private string[] _linhasDoArquivoDeRetorno = Array.Empty<string>();

    #endregion

    #region ' ContantesBancoSafra '

    private const string CodigoDaCarteira19 = "19";
    private const string BancoSafra = "BANCO SAFRA";

    #endregion

    #region ' ContantesBancoC6 '

    private const string CarteiraCodigo109 = "109";
    private const string BancoDaycovalSa = "BANCO DAYCOVAL SA";

    #endregion

    #region '  Layouts  '

    private const string LayoutDebitoCc = "DEBITOCC";
    private const string LayoutRemessaFebraban240 = "FEBRABAN240";
    private const string LayoutCbr641 = "CBR641";
    private const string LayoutRemessaCnab400 = "CNAB400";

    #endregion

    #region ' BancoIxmevikBancoFibra '

    private const string Codigo16ParaInstrucao1BancoSafra = "16";
    private const string BancoIxmevikParaCorrespondenteItau = "BANCO IXMEVIK SA";
    private const string BancoFibraParaCorrespondenteItau = "BANCO FIBRA SA";

    #endregion

    #region ' BancoPaulistaCorrespondenteBradesco '

    private const string CarteiraDeCodigo109 = "109";
    private const string CarteiraCodigo09 = "09";
    private const string BancoPaulistaParaCorrespondenteBradesco = "BANCO PAULISTA S.A";

    #endregion

    #region ' Constantes Carteiras

    private const string CodigoCarteiraCobrNova = "COBR-Nova";
    private const string CodigoCarteiraCobNova = "COB-Nova";
    private const string CodigoCarteiraEcr = "ECR";
    private const string EspecieDeDocumentoBdp = "BDP";

    #endregion

    #region ' Layouts '

    private const string LayoutSigcb240 = "SIGCB240";
    private const string LayoutSigcb400 = "SIGCB400";
    private const string LayoutDebitoCcCnab240 = "DEBITO240";
    private const string LayoutCbr643 = "CBR643";
    private const string LayoutSigCb400 = "SIGCB400";

    #endregion

    #region ' Codigos de Ocorrencias '

    private const string CodigoOcorrenciaBaixaItau = "6";

    #endregion

    #region ' CarteirasCodigos '

    private const string CodigoDaCarteiraSig14 = "SIG14";

    #endregion

    #region ' CodigosDeAcaoRemessa '

    private const string CodigoAcaoRemessaItauInclusao = "01";

    #endregion

    #region ' Prefixos '

    private const string PrefixoLayoutDebito = "DEBITO";

    #endregion

    #region ' Construtores '

    /// <summary>
    /// Creates all three document lists up front, so callers can add to them or enumerate them
    /// before any file has been read.
    /// </summary>
    public ContaCorrenteCobrancaCobrebem(ITodasAsImagensCobranca todasAsImagensCobranca)
    {
        _todasAsImagensCobranca = todasAsImagensCobranca;
        DocumentosCobranca = new List<DocumentoCobranca>();
        DocumentosDebitoCc = new List<DocumentoDebitoCc>();
        OcorrenciasCobranca = new List<OcorrenciaCobranca>();
    }

    #endregion

    #region ' Propriedades '

    public DateTime DataDoArquivo { get; set; }
    public string LayoutDeCobranca { get; set; }
    public string LayoutDeRetorno { get; set; }
    public string LayoutDeBoleto { get; set; }
    public IImagem LogoDoBanco { get; set; }
    public MemoryStream LayoutVersoBoleto { get; set; }
    public MemoryStream LayoutFrenteBoleto { get; set; }
    public string InstrucaoDeBoleto { get; set; }
    public string Demonstrativo { get; set; }
    public string OutroDadoConfiguracao1 { get; set; }
    public string CodigoAgencia { get; set; }
    public string OutroDadoConfiguracao2 { get; set; }
    public int NumeroRemessa { get; set; }
    public bool EhRemessa { get; set; }
    public string LocalDePagamento { get; set; }
    public bool UsarImagemBancoCustomizada { get; set; }
    public int ArquivoImagemCustomizadaBanco { get; set; }
    public string ArquivoLogotipo { get; set; }
    public string NomeArquivo { get; set; }
    public string Banco { get; internal set; }
    public string BancoNumero { get; internal set; }
    public string BancoNome { get; internal set; }
    public IEntidadeBancaria Cedente { get; set; }
    public IIdentificacaoDaContaCorrente ContaCedente { get; set; }
    public string InicioNossoNumero { get; set; }
    public string FimNossoNumero { get; set; }
    public string UltimoNossoNumero { get; set; }
    public string CodigoConvenio { get; set; }
    public string AcaoRemessa { get; set; }
    public List<DocumentoCobranca> DocumentosCobranca { get; set; }
    public List<DocumentoDebitoCc> DocumentosDebitoCc { get; }
    public ICarteira Carteira { get; set; }
    public List<OcorrenciaCobranca> OcorrenciasCobranca { get; private set; }
    private IContaCorrente ContaCorrente { get; set; }
    public CodigoDeBaixaNoRetornoEnum CodigoDeBaixaNoRetorno { get; set; }
    public bool NaoCobrarMulta { get; set; }
    public bool HabilitarDescontoAvancado { get; set; }
    public bool DescontoPorDiaDeAntecipacao { get; set; }
    public bool BancoEnviaBoletoPorEmail { get; set; }
    public int ProtestarEmDias { get; set; }
    public string SimboloDaMoeda { get; set; }
    public bool CodigoDoJurosDeMora { get; set; }
    public bool CodigoDaMulta { get; set; }
    public string EspecieDeDocumento { get; set; }
    public int AplicarMultaAposDiaDoVencimento { get; set; }
    public int DiasParaBaixaOuDevolucao { get; set; }
    public bool MultaEmPercentual { get; set; }
    public decimal Multa { get; set; }
    public decimal Juros { get; set; }
    public int AplicarJurosAposDiaDoVencimento { get; set; }
    public bool BancoEmiteBoleto { get; set; }
    public TipoDeDescontoAvancadoEnum DescontoAvancado1Enum { get; set; }
    public TipoDeDescontoAvancadoEnum DescontoAvancado2Enum { get; set; }
    public TipoDeDescontoAvancadoEnum DescontoAvancado3Enum { get; set; }
    public bool GerarQrCodePix { get; set; }
    public string SacadorAvalistaLicenca { get; set; }
    public bool EhImpressaoCarne { get; set; }
    public string SacadorAvalista { get; set; }
    public bool MensagemDeMulta { get; set; }
    public bool MensagemDeProtesto { get; set; }
    public bool PermtirGerarBoletoEmMoedaEstrangeira { get; set; }
    public bool GerarRemessaMensagemCustomizadaItauNfse { get; set; }
    public bool GerarMensagem7FrenteBoleto { get; set; }
    public bool CedenteArquivoDiferenteBoleto { get; set; }
    public string AgenciaCedenteRemessa { get; set; }
    public string ContaCedenteRemessa { get; set; }
    public string OutrasInformacoes1 { get; set; }
    public string OutrasInformacoes2 { get; set; }
    public string OutrasInformacoes3 { get; set; }
    public ModalidadeDeBoletoEnum ModalidadeDeCobranca { get; set; }
    public IImagem ImagemCampanha { get; set; }
    public CorrespondenteBancarioEnum CorrespondenteBancarioEnum { get; set; }
    public bool AlterarBeneficiarioBoleto { get; set; }
    public string IdentificacaoBeneficiarioBoleto { get; set; }
    public string ArquivoDeLicenca { get; set; }
    public string CodigoDeInstrucao1 { get; set; }
    public string CodigoDeInstrucao2 { get; set; }
    public int SacadorAvalistaTipoCnpjCpf { get; set; }
    public string SacadorAvalistaCnpjCpf { get; set; }
    public bool BancoGeraNossoNumero { get; set; }
    public bool ContabilizarPelaContaBancariaDoRetorno { get; set; }
    public string AgenciaEntrega { get; set; }
    public string ConvenioCheque { get; set; }
    public BoletoIdentificadoPorEnum BoletoIdentificadoPorEnum { get; set; }
    public int DiaLimitePagamento { get; set; }
    public string CampoNomeCedenteRemessa { get; }

    #endregion

    #region ' Métodos '

    /// <summary>
    /// The order of steps matters: the directory and file name must be on conta.ArquivoRetorno
    /// before CarregaArquivosRetorno loads it, and the occurrences are read only after both loading
    /// steps have run. The optional progress callback receives the current count, the total and a
    /// message.
    /// </summary>
    public void LeiaArquivoDeRetorno(string nomeELocalDoArquivo, Action<int, int, string> progresso = null)
    {
        var conta = ObterContaCorrente();
        CorrigirArquivosDeRetornoSeNecessario(conta, nomeELocalDoArquivo);
        conta.ArquivoRetorno.Diretorio = Path.GetDirectoryName(nomeELocalDoArquivo);
        conta.ArquivoRetorno.Arquivo = Path.GetFileName(nomeELocalDoArquivo);
        conta.CarregaArquivosRetorno();
        CarregarArquivoSeNecessario(conta, nomeELocalDoArquivo);
        CarregarOcorrenciasDoRetorno(conta, progresso);
    }

    /// <summary>
    /// Rebuilds OcorrenciasCobranca from scratch on every call and adds exactly one entry per
    /// component occurrence, with bank-specific adjustments applied in a fixed order. Later steps
    /// depend on earlier ones: the modality lookup needs NumeroControle already set, and the Bank
    /// of Brazil motive handling needs Pagamento already settled.
    /// </summary>
    private void CarregarOcorrenciasDoRetorno(IContaCorrente conta, Action<int, int, string> progresso)
    {
        OcorrenciasCobranca.Clear();
        var atual = 0;
        var qtdArquivo = conta.OcorrenciasCobranca.Count;
        foreach (var item in conta.OcorrenciasCobranca)
        {
            var occr = (IOcorrenciaCobranca) item;
            atual++;
            // Reports progress only at every 500th occurrence. With 1200 occurrences the callback
            // fires at 500 and 1000, and there is no final call at 1200.
            if (atual % 500 == 0)
            {
                var msg = $"Realizando a leitura do arquivo, ocorrências lidas {atual} de {qtdArquivo}";
                progresso?.Invoke(atual, qtdArquivo, msg);
            }

            var novaOcorrencia = new OcorrenciaCobranca {OcorrenciaCodigo = occr.CodigoOcorrencia};

            // When DataOcorrencia does not parse, dataDaOcorrencia keeps DateTime.MinValue, even
            // if DataCredito then parses. In that case the next block replaces the result with the
            // credit date. When neither value parses, the occurrence gets today's date.
            var dataValida = DateTime.TryParse(occr.DataOcorrencia, out var dataDaOcorrencia) ||
                             DateTime.TryParse(occr.DataCredito, out var dataCredito);
            novaOcorrencia.DataOcorrencia = dataValida ? dataDaOcorrencia.ToString("dd/MM/yyyy") : DateTime.Now.ToString("dd/MM/yyyy");

            if (novaOcorrencia.DataOcorrencia == DateTime.MinValue.ToString("dd/MM/yyyy") &&
                !string.IsNullOrEmpty(occr.DataCredito))
            {
                DateTime.TryParse(occr.DataCredito, out var dataDeCreditoConvertida);
                novaOcorrencia.DataOcorrencia = dataDeCreditoConvertida.ToString("dd/MM/yyyy");
            }

            novaOcorrencia.Pagamento = occr.Pagamento;
            // Keeps only the text before the first hyphen, so "237-2" becomes "237". A value
            // without a hyphen is kept whole, and a null value stays null.
            novaOcorrencia.Banco = conta.NumeroBanco?.Split('-')[0];
            novaOcorrencia.Agencia = conta.CodigoAgencia?.Split('-')[0];
            novaOcorrencia.ContaBancaria = occr.ContaCorrente?.Split('-')[0];

            // For this bank, an occurrence with code "6" that has a credit date but is not flagged
            // as a payment is treated as a payment.
            if (EhBancoItau(conta.NumeroBanco) && occr.CodigoOcorrencia.Equals(CodigoOcorrenciaBaixaItau) &&
                !string.IsNullOrEmpty(occr.DataCredito) && !novaOcorrencia.Pagamento)
            {
                novaOcorrencia.Pagamento = true;
            }

            // The CNAB400 record is matched on the nosso número in columns 62–69, and the account
            // is read from columns 29–36. If no record matches, the component's full account value
            // is used, without the hyphen split applied above. Any record shorter than the offsets
            // it reads makes Substring throw.
            if (EhBancoSantander(conta.NumeroBanco) && LayoutDeRetorno.Equals(LayoutRemessaCnab400))
            {
                var arquivoLinha = _linhasDoArquivoDeRetorno.FirstOrDefault(x =>
                    x.Substring(62, 8).TrimEnd().TrimStart() == occr.NossoNumero);
                novaOcorrencia.ContaBancaria = arquivoLinha?.Substring(29, 8) ?? occr.ContaCorrente;
            }

            if (EhBancoSantander(novaOcorrencia.Banco) && _linhasDoArquivoDeRetorno.Length != 0 &&
                LayoutDeRetorno.Equals(LayoutRemessaFebraban240))
            {
                // Only segment T records (column 13 is "T") are searched, matched either by nosso
                // número (columns 40–52) or by control number (columns 100–124). The choice
                // follows BoletoIdentificadoPorEnum.
                var arquivoLinha = BoletoIdentificadoPorEnum == BoletoIdentificadoPorEnum.NossoNumero
                    ? _linhasDoArquivoDeRetorno.FirstOrDefault(x =>
                          x.Substring(40, 13).TrimEnd().TrimStart() == occr.NossoNumero && x.Substring(13, 1) == "T")
                    : _linhasDoArquivoDeRetorno.FirstOrDefault(x =>
                          x.Substring(100, 25).TrimEnd().TrimStart() == occr.NumeroControle &&
                          x.Substring(13, 1) == "T");

                if (!string.IsNullOrEmpty(arquivoLinha))
                {
                    // Converting through Int32 removes leading zeros, so "000012345" becomes
                    // "12345". A field that is not numeric makes Convert throw.
                    novaOcorrencia.ContaBancaria =
                        Convert.ToInt32(arquivoLinha.Substring(183, 9).TrimStart()).ToString();
                }
            }

            if (EhBancoBanrisul(novaOcorrencia.Banco) && LayoutDeRetorno.Trim().Equals(LayoutRemessaCnab400))
            {
                // Only detail records starting with "1" are searched, matched by nosso número in
                // columns 62–72 or by control number in columns 37–61. The account comes from
                // columns 30–36 with its leading zeros removed.
                var arquivoLinha = BoletoIdentificadoPorEnum == BoletoIdentificadoPorEnum.NossoNumero
                    ? _linhasDoArquivoDeRetorno.FirstOrDefault(x =>
                          x.Substring(62,11).TrimEnd().TrimStart() == occr.NossoNumero && x.Substring(0, 1) == "1")
                    : _linhasDoArquivoDeRetorno.FirstOrDefault(x =>
                          x.Substring(37, 25).TrimEnd().TrimStart() == occr.NumeroControle &&
                          x.Substring(0, 1) == "1");

                if (!string.IsNullOrEmpty(arquivoLinha))
                {
                    novaOcorrencia.ContaBancaria =
                        Convert.ToInt32(arquivoLinha.Substring(30, 7).TrimStart()).ToString();
                }
            }

            // This check uses the occurrence's own bank field, not the hyphen-split bank number.
            // Code "06" with an amount paid above zero becomes a payment.
            if (EhBancoBradesco(occr.Banco))
            {
                if (novaOcorrencia.Pagamento == false && occr.ValorPago.To<decimal>() > 0 &&
                    novaOcorrencia.OcorrenciaCodigo.Equals("06"))
                {
                    novaOcorrencia.Pagamento = true;
                }
            }

            novaOcorrencia.NossoNumero = ObterNossoNumeroDoArquivo(occr, conta);

            novaOcorrencia.NumeroControle = occr.NumeroControle;
            novaOcorrencia.NumeroDocumento = occr.NumeroDocumento;

            // These three helpers run after the default NossoNumero and NumeroControle are
            // assigned, so any value they take from the file replaces the default.
            AtualizarNossoNumeroENumeroDeControleBancoPaulistaCorrespondenteBradesco(novaOcorrencia, occr, conta);
            AtualizarNossoNumeroENumeroDeControleItauDebito240(novaOcorrencia, occr, conta);
            AtualizaNossoNumeroAbcCorrespondenteItau(novaOcorrencia, occr, conta);

            novaOcorrencia.ValorDesconto = occr.ValorDesconto.To<decimal>();
            novaOcorrencia.ValorAbatimento = occr.ValorAbatimento.To<decimal>();
            novaOcorrencia.ValorCredito = occr.ValorCredito.To<decimal>();
            novaOcorrencia.ValorJurosPago = occr.ValorJurosPago.To<decimal>();
            novaOcorrencia.ValorMultaPaga = occr.ValorMultaPaga.To<decimal>();
            novaOcorrencia.ValorOutrosAcrescimos = occr.ValorOutrosAcrescimos.To<decimal>();
            novaOcorrencia.ValorPago = occr.ValorPago.To<decimal>();
            novaOcorrencia.ValorTaxaCobranca = occr.ValorTaxaCobranca.To<decimal>();
            novaOcorrencia.ValorIof = occr.ValorIOF.To<decimal>();

            // Credit falls back to the net amount paid before the amount paid is grossed up. For
            // example, paid 95, discount 5, abatement 0 and credit 0 become credit 95 and paid
            // 100.
            if (EhBancoSicredi(novaOcorrencia.Banco) &&
                LayoutDeRetorno.ToUpper().Contains(LayoutRemessaCnab400))
            {
                if (novaOcorrencia.ValorCredito <= 0) novaOcorrencia.ValorCredito = novaOcorrencia.ValorPago;
                novaOcorrencia.ValorPago =
                    novaOcorrencia.ValorPago + novaOcorrencia.ValorDesconto + novaOcorrencia.ValorAbatimento;
            }

            // Equal fine and interest values are treated as one charge and the fine is cleared.
            // For example, 2.50 and 2.50 keep only 2.50 of interest; when both are zero nothing
            // changes.
            if (novaOcorrencia.ValorMultaPaga == novaOcorrencia.ValorJurosPago)
            {
                novaOcorrencia.ValorMultaPaga = 0;
            }

            novaOcorrencia.Carteira = occr.Carteira;

            if (EhBancoBradesco(novaOcorrencia.Banco) && LayoutDeRetorno.Equals(LayoutRemessaCnab400))
            {
                AtualizarValorDoIofDoArquivo(novaOcorrencia, occr);
            }

            novaOcorrencia.ValorOutrasDespesas = occr.ValorOutrasDespesas.To<decimal>();
            // Reset to 0 so that any modality code the mapping helpers do not list stays 0.
            novaOcorrencia.ModalidadeId = 0;

            if (EhBancoDoBrasil(novaOcorrencia.Banco))
            {
                // The layout match is exact and case-sensitive: only "CBR643" and "FEBRABAN240"
                // select a mapping.
                switch (LayoutDeRetorno)
                {
                    case LayoutCbr643:
                        AtualizaModalidadeParaModalidadeDoArquivoBancoDoBrasil(novaOcorrencia);
                        break;
                    case LayoutRemessaFebraban240:
                        AtualizaModalidadeParaModalidadeDoArquivoBancoDoBrasilFebraban240(novaOcorrencia);
                        break;
                }
            }

            foreach (var ocorr in occr.DadosOcorrencia)
            {
                var dadoOcorrencia = (IDadoOcorrencia) ocorr;
                // Skips data items with no meaningful value: those whose text is null, empty or
                // only zeros, and whose number is zero or less. Text "000" with number 0 is
                // skipped, while text "00012" is kept.
                if (string.IsNullOrEmpty(dadoOcorrencia.ValorTexto?.TrimStart(new[] {'0'}).Trim()) &&
                    dadoOcorrencia.ValorNumerico.To<decimal>() <= 0) continue;
                var novoDado = new DadoOcorrencia
                {
                    Nome = dadoOcorrencia.Nome,
                    ValorTexto = dadoOcorrencia.ValorTexto,
                    ValorNumerico = dadoOcorrencia.ValorNumerico.To<decimal>()
                };
                novaOcorrencia.DadosOcorrencia.Add(novoDado);
            }

            if (novaOcorrencia.Pagamento)
            {
                novaOcorrencia.DataCredito = ObterDataDeCredito(occr);
            }

            foreach (var mp in occr.MotivosOcorrencia)
            {
                var motivoOcorrencia = (IMotivoOcorrencia) mp;
                // For this bank, motive "99" under code "06" marks a settlement. It sets the
                // credit date, lets the FEBRABAN240 segment U date override it, flags the payment,
                // and is not added to the motive list.
                if (EhBancoDoBrasil(novaOcorrencia.Banco) && novaOcorrencia.OcorrenciaCodigo.Equals("06") &&
                    motivoOcorrencia.Codigo.Equals("99"))
                {
                    if (!novaOcorrencia.Pagamento) novaOcorrencia.DataCredito = ObterDataDeCredito(occr);
                    PreencherDataDeCreditoDoArquivoParaBancoDoBrasil(occr, novaOcorrencia);
                    novaOcorrencia.Pagamento = true;
                    continue;
                }

                var motivo = new MotivoOcorrencia {Codigo = motivoOcorrencia.Codigo, Descricao = motivoOcorrencia.Descricao};
                novaOcorrencia.MotivosOcorrencia.Add(motivo);
            }

            OcorrenciasCobranca.Add(novaOcorrencia);
        }
    }

    /// <summary>
    /// Finds the record whose columns 105–129 equal NumeroControle and reads the modality code from
    /// column 57, storing the raw code, or null, in TipoDeCobranca. The codes are mapped as 1 or 7
    /// to 1, 2 to 3, 4 to 2 and 8 to 4; any other code keeps ModalidadeId at 0.
    /// </summary>
    private void AtualizaModalidadeParaModalidadeDoArquivoBancoDoBrasilFebraban240(
        OcorrenciaCobranca novaOcorrencia)
    {
        var linhaDoArquivo =
            _linhasDoArquivoDeRetorno.FirstOrDefault(x =>
                x.Substring(105, 25).Trim().Equals(novaOcorrencia.NumeroControle));
        var modalidadeIdDoArquivo = linhaDoArquivo?.Substring(57, 1);
        novaOcorrencia.TipoDeCobranca = modalidadeIdDoArquivo;

        switch (modalidadeIdDoArquivo)
        {
            case "1":
            case "7":
                novaOcorrencia.ModalidadeId = 1;
                break;
            case "2":
                novaOcorrencia.ModalidadeId = 3;
                break;
            case "4":
                novaOcorrencia.ModalidadeId = 2;
                break;
            case "8":
                novaOcorrencia.ModalidadeId = 4;
                break;
        }
    }

    /// <summary>
    /// Runs only for this bank, with records loaded and the FEBRABAN240 layout. It finds the
    /// occurrence's segment T record, matched by nosso número in columns 37–56 or by control number
    /// in columns 104–128.
    /// </summary>
    private void PreencherDataDeCreditoDoArquivoParaBancoDoBrasil(IOcorrenciaCobranca ocorrencia,
        OcorrenciaCobranca novaOcorrencia)
    {
        if (!(EhBancoDoBrasil(novaOcorrencia.Banco) && _linhasDoArquivoDeRetorno.Length != 0) ||
            !LayoutDeRetorno.Equals(LayoutRemessaFebraban240)) return;

        var pagamentoAtual = BoletoIdentificadoPorEnum == BoletoIdentificadoPorEnum.NossoNumero
            ? _linhasDoArquivoDeRetorno.FirstOrDefault(x =>
                  x.Substring(37, 20).TrimEnd().TrimStart() == ocorrencia.NossoNumero && x.Substring(13, 1) == "T")
            : _linhasDoArquivoDeRetorno.FirstOrDefault(x =>
                  x.Substring(104, 25).TrimEnd().TrimStart() == ocorrencia.NumeroControle &&
                  x.Substring(13, 1) == "T");

        if (string.IsNullOrEmpty(pagamentoAtual)) return;

        // The segment U record that follows is the one whose sequence number in columns 8–12 is
        // one higher, so T sequence 00005 pairs with U sequence 00006.
        var proximoPagamento = _linhasDoArquivoDeRetorno.FirstOrDefault(x =>
            x.Substring(13, 1) == "U" &&
            x.Substring(8, 5).To<int>() == pagamentoAtual.Substring(8, 5).To<int>() + 1);

        if (string.IsNullOrEmpty(proximoPagamento)) return;

        var culture = new CultureInfo("pt-BR");
        // Columns 145–152 hold the credit date as eight digits, day, month and year. ParseExact
        // throws if the field is not a valid date in that form.
        var dataCredito = proximoPagamento.Substring(145, 8);
        novaOcorrencia.DataCredito = DateTime.ParseExact(dataCredito, "ddMMyyyy", culture)
            .ToString("dd/MM/yyyy");
    }

    /// <summary>
    /// Prefers the credit date when it parses and otherwise converts the occurrence date. Any
    /// conversion failure is rethrown with the nosso número in the message and the original
    /// exception kept as the inner exception.
    /// </summary>
    private string ObterDataDeCredito(IOcorrenciaCobranca occr)
    {
        try
        {
            var dataValida = DateTime.TryParse(occr.DataCredito, out var dataDoPagamento);
            var transformaData = dataValida ? occr.DataCredito.To<DateTime>() : occr.DataOcorrencia.To<DateTime>();
            dataDoPagamento = transformaData;
            return dataDoPagamento.ConverteDataParaString("dd/MM/yyyy");
        }
        catch (Exception ex)
        {
            throw new Exception("Houve um erro ao tentar obter a data da ocorrência [Nosso Número : " +
                                occr.NossoNumero + "] [" + ex.Message + "] ", ex);
        }
    }

    /// <summary>
    /// Same mapping as the FEBRABAN240 variant, but for CBR643 records: the control number is in
    /// columns 38–62 and the modality code in column 80.
    /// </summary>
    private void AtualizaModalidadeParaModalidadeDoArquivoBancoDoBrasil(
        OcorrenciaCobranca novaOcorrencia)
    {
        var linhaDoArquivo =
            _linhasDoArquivoDeRetorno.FirstOrDefault(x =>
                x.Substring(38, 25).Trim().Equals(novaOcorrencia.NumeroControle));

        var modalidadeIdDoArquivo = linhaDoArquivo?.Substring(80, 1);
        novaOcorrencia.TipoDeCobranca = modalidadeIdDoArquivo;

        switch (modalidadeIdDoArquivo)
        {
            case "1":
            case "7":
                novaOcorrencia.ModalidadeId = 1;
                break;
            case "2":
                novaOcorrencia.ModalidadeId = 3;
                break;
            case "4":
                novaOcorrencia.ModalidadeId = 2;
                break;
            case "8":
                novaOcorrencia.ModalidadeId = 4;
                break;
        }
    }

    /// <summary>
    /// Reads IOF from the detail record (first character "1") whose columns 116–125 match
    /// NumeroDocumento. Columns 214–224 hold whole units and columns 225–226 hold cents.
    /// </summary>
    private void AtualizarValorDoIofDoArquivo(OcorrenciaCobranca novaOcorrencia, IOcorrenciaCobranca occr)
    {
        var linhaDoArquivo =
            _linhasDoArquivoDeRetorno.FirstOrDefault(x => x.Substring(116, 10).Trim() == occr.NumeroDocumento && x[0] == '1');

        if (string.IsNullOrEmpty(linhaDoArquivo)) return;
        // "00000000012" and "34" give "00000000012.34"; removing the leading zeros leaves "12.34",
        // which parses as 12.34. If parsing fails, the out value is 0, which replaces the IOF.
        var valorDoIof = linhaDoArquivo.Substring(214, 11) + "." + linhaDoArquivo.Substring(225, 2);
        decimal.TryParse(valorDoIof.TrimStart(new[] {'0'}), NumberStyles.Any, CultureInfo.InvariantCulture,
            out var parsedValue);
        novaOcorrencia.ValorIof = parsedValue;
    }

    /// <summary>
    /// Applies only when the bank check passes and the correspondent is ItauAbc. The record is
    /// matched on control number in columns 105–129, and the nosso número is read from columns
    /// 46–56.
    /// </summary>
    private void AtualizaNossoNumeroAbcCorrespondenteItau(OcorrenciaCobranca novaOcorrencia, IOcorrenciaCobranca occr,
        IContaCorrente conta)
    {
        if (!EhBancoItau(conta.NumeroBanco) || !(CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.ItauAbc))
            return;
        var linhaDoArquivo =
            _linhasDoArquivoDeRetorno.FirstOrDefault(x => x.Substring(105, 25).Trim() == occr.NumeroControle);

        if (linhaDoArquivo == null) return;
        novaOcorrencia.NossoNumero = linhaDoArquivo.Substring(46, 11).Trim();
    }

    private void AtualizarNossoNumeroENumeroDeControleItauDebito240(OcorrenciaCobranca novaOcorrencia,
        IOcorrenciaCobranca occr, IContaCorrente conta)
    {
        // Runs only for DEBITO240, compared case-insensitively, and matches the record whose
        // columns 73–87 equal NumeroDocumento.
        if (!EhBancoItau(conta.NumeroBanco) || !LayoutDeRetorno.ToUpper().Equals(LayoutDebitoCcCnab240))
            return;
        var linhaDoArquivo =
            _linhasDoArquivoDeRetorno.FirstOrDefault(x => x.Substring(73, 15).Trim() == occr.NumeroDocumento);

        if (linhaDoArquivo == null) return;
        // When slips are identified by nosso número, the document field in columns 73–87 supplies
        // both identifiers. Otherwise the nosso número comes from columns 134–153.
        if (BoletoIdentificadoPorEnum == BoletoIdentificadoPorEnum.NossoNumero)
        {
            novaOcorrencia.NumeroControle = linhaDoArquivo.Substring(73, 15).Trim();
            novaOcorrencia.NossoNumero = linhaDoArquivo.Substring(73, 15).Trim();
        }
        else
        {
            novaOcorrencia.NumeroControle = linhaDoArquivo.Substring(73, 15).Trim();
            novaOcorrencia.NossoNumero = linhaDoArquivo.Substring(134, 20).Trim();
        }
    }
    #endregion Métodos
}
