/*
 * Turns the payments of the current account into the ordered list of record objects that a
 * FileHelpers MultiRecordEngine writes out as a CNAB 240 remittance file. The file header comes
 * first. Then each batch builder filters the account's payments by modality, groups them, and
 * emits a batch header, its detail segments (A with optional B, J or O) and a batch trailer per
 * group. The file trailer goes last. Batch codes come from one instance counter that each batch
 * header advances, so batch numbers follow the order in which the builders run. The file trailer
 * counts the records already in the list, so it depends on being added after everything else.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using FileHelpers;
  using MeldeVel.Infra.Arquivos.Arquivos;
  using MeldeVel.Infra.Arquivos.Bancos;
  using MeldeVel.Infra.Arquivos.Manipuladores;
  using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
  using MeldeVel.Infra.Arquivos.Pagamento.Enums;
  using MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros;
  using MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros.Lote1;
  using MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros.Lote2;
  using MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros.Lote3;
  using MeldeVel.Infra.Tipos.Extensoes;
  using static System.String;
  using static MeldeVel.Infra.Tipos.Extensoes.ExtensoesDeString;

  /// <summary>
  /// Fills the two hooks of BaseGeradorDeArquivoDeRemessa: the engine with its record types, and
  /// the list of records to write. All bank, company and payment data is read from the inherited
  /// ContaCorrente.
  /// </summary>
  public class RemessaIxmevikCnab240 : BaseGeradorDeArquivoDeRemessa
  {
    /// <summary>
    /// The inherited LayoutBancario is set here, before any generation call, so the base generator
    /// has this layout from construction on.
    /// </summary>
    public RemessaIxmevikCnab240()
    {
      this.LayoutBancario = new IxmevikCnab240Layout();
    }

    /// <summary>
    /// Starts at 0, so the first batch gets code 1. Being private, only this class changes it, and
    /// nothing here resets it. A second CrieListaDeRegistros call on the same instance would
    /// therefore continue from the last code used instead of starting again at 1.
    /// </summary>
    private int _codigoSequencialParaLoteDeServico;
    /// <summary>
    /// Separator used to cut the check-digit suffix off agency and account numbers in the batch
    /// header, and to take the leading code of a finalidade text such as "00010-Credito".
    /// </summary>
    private const char CaractereHifen = '-';
    /// <summary>
    /// Maximum length kept from a DOC or TED finalidade code; longer numeric codes are truncated to
    /// their first five characters.
    /// </summary>
    private const int TamanhoFinalidadeLayout = 5;
    /// <summary>
    /// Converted with To&lt;char&gt;() to get the '0' used to left-pad the payee's agency, account
    /// and check digit in segment A.
    /// </summary>
    private const string ConstZeros = "0";

    /// <summary>
    /// Every record type that CrieListaDeRegistros adds to the list needs to be registered here, or
    /// the engine cannot write it.
    /// </summary>
    protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
    {
      return new MultiRecordEngine(
        typeof(Ixmevik240HeaderArquivo),
        typeof(Ixmevik240TrailerDoArquivo),
        typeof(Ixmevik240TrailerDoLote),
        typeof(Ixmevik240TrailerDoLote3),
        typeof(Ixmevik240HeaderDoLote),
        typeof(Ixmevik240HeaderDoLote1),
        typeof(Ixmevik240SegmentoA),
        typeof(Ixmevik240SegmentoB),
        typeof(Ixmevik240SegmentoJ),
        typeof(Ixmevik240SegmentoO));
    }

    /// <summary>
    /// Pre-increment, so the value is advanced before it is returned: 1 on the first call, 2 on the
    /// second.
    /// </summary>
    private int ObterProximoNumeroDeLoteDeServico() => ++this._codigoSequencialParaLoteDeServico;

    /// <summary>
    /// The order of the three calls is what the CNAB structure needs: file header, all batches,
    /// then the file trailer. AdicioneTrailler computes its totals from what is already in the
    /// list.
    /// </summary>
    protected override IEnumerable CrieListaDeRegistros()
    {
      var listaDeRegistros = new List<object>();

      this.AdicioneHeader(listaDeRegistros);
      this.AdicionaLoteERegistros(listaDeRegistros);
      // Runs last because it counts the batch headers and records added by the two calls above.
      this.AdicioneTrailler(listaDeRegistros);

      return listaDeRegistros;
    }

    /// <summary>
    /// The call order decides the batch codes. For example, if the account only has bank slip and
    /// FGTS payments, the slip batch gets code 1 and the FGTS batch code 2, since both empty
    /// builders before them return without taking a number.
    /// </summary>
    private void AdicionaLoteERegistros(List<object> listaDeRegistros)
    {
      this.AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
      this.AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
      this.AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
      this.AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
      this.AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
      this.AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
    }

    /// <summary>
    /// FGTS payments are written as segment O details, like utility bills and other barcode taxes,
    /// but in batches of their own.
    /// </summary>
    private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
    {
      var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
      {
        EnumModalidadesDePagamentoGenerico.Fgts
      };

      var listaDeTrasacoesDePagmentoParaGerarArquivo = this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

      // With no matching payments no batch is emitted, so no batch code is consumed.
      if (!listaDeTrasacoesDePagmentoParaGerarArquivo.Any())
        return;

      // One batch per distinct combination of modality, payment type and consolidated form; the
      // anonymous-type key compares by value. GroupBy yields the groups in the order their first
      // payment appears in the account list.
      var transacoesAgrupadasPorTipoDeModalidadePagamento = listaDeTrasacoesDePagmentoParaGerarArquivo.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

      foreach (var tipoDePagamentoAgrupadas in transacoesAgrupadasPorTipoDeModalidadePagamento)
      {
        // Taking the header here consumes the next batch code, which every detail and the trailer
        // of this batch then copy from headerDoLote.CodigoDoLote.
        var headerDoLote = this.ObterRegistroHeaderDoLote(tipoDePagamentoAgrupadas.Key.ModalidadeDePagamento, tipoDePagamentoAgrupadas.Key.TipoDePagamento, tipoDePagamentoAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);

        listaDeRegistros.Add(headerDoLote);

        // The detail sequence number restarts at 1 in each batch.
        var numeroSequencialDoLote = 1;
        // Starts at 1 to count the batch header; each detail adds one and
        // ObterRegistroTrailerDoLote adds one more for the trailer. With 3 payments this reaches 4
        // and the trailer reports 5.
        var quantidadeRegistrosNoLote = 1;
        var somatorioDeRegistrosDoLote = 0m;

        var listaDePagamentos = tipoDePagamentoAgrupadas.ToList();

        foreach (var transacaoDePagamento in listaDePagamentos)
        {
          var registro = this.ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);

          listaDeRegistros.Add(registro);

          quantidadeRegistrosNoLote++;
          numeroSequencialDoLote++;

          // The trailer total is the sum of ValorDoPagamento, not of the document value, discounts
          // or surcharges.
          somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
        }

        // The trailer is built after the loop because it needs the final count and sum of this
        // group.
        var trailler = this.ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);

        listaDeRegistros.Add(trailler);
      }
    }

    /// <summary>
    /// Utility-bill payments, in their own batches, written as segment O details like the FGTS and
    /// barcode tax builders.
    /// </summary>
    private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
    {
      var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
      {
        EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias,
      };

      var listaDeTrasacoesDePagmentoParaGerarArquivo = this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

      if (!listaDeTrasacoesDePagmentoParaGerarArquivo.Any())
        return;

      var transacoesAgrupadasPorTipoDeModalidadePagamento = listaDeTrasacoesDePagmentoParaGerarArquivo.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

      foreach (var tipoDePagamentoAgrupadas in transacoesAgrupadasPorTipoDeModalidadePagamento)
      {
        var headerDoLote = this.ObterRegistroHeaderDoLote(tipoDePagamentoAgrupadas.Key.ModalidadeDePagamento, tipoDePagamentoAgrupadas.Key.TipoDePagamento, tipoDePagamentoAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);

        listaDeRegistros.Add(headerDoLote);

        var numeroSequencialDoLote = 1;
        var quantidadeRegistrosNoLote = 1;
        var somatorioDeRegistrosDoLote = 0m;

        var listaDePagamentos = tipoDePagamentoAgrupadas.ToList();

        foreach (var transacaoDePagamento in listaDePagamentos)
        {
          var registro = this.ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);

          listaDeRegistros.Add(registro);

          quantidadeRegistrosNoLote++;
          numeroSequencialDoLote++;

          somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
        }

        var trailler = this.ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);

        listaDeRegistros.Add(trailler);
      }
    }

    /// <summary>
    /// Maps the generic instruction code to the two-character code of segments A, J and O.
    /// Inclusion, authorisation, re-authorisation and pending inclusion all become "00". Any value
    /// not listed throws, which stops the whole file from being generated.
    /// </summary>
    private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
    {
      switch (codigoDeInstrucaoDeMovimento)
      {
        case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
          return "00";
        case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
          return "00";
        case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
        // Both cancelling cases share "99" through the fall-through.
        case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
          return "99";
        case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
          return "00";
        case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente:
          return "00";
        default:
          throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Bradesco");
      }
    }

    /// <summary>
    /// Only the modalities in this array are picked up here, each still getting its own batch per
    /// group key. ConverterParaLancamento turns all of them into
    /// PagamentoDeContasETributosComCodigoDeBarras for the batch header.
    /// </summary>
    private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
    {
      var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
      {
        EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
        EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais,
        EnumModalidadesDePagamentoGenerico.DarfSimples,
        EnumModalidadesDePagamentoGenerico.Darj,
        EnumModalidadesDePagamentoGenerico.Dpvat,
        EnumModalidadesDePagamentoGenerico.DareIcmsSp,
        EnumModalidadesDePagamentoGenerico.Gare,
        EnumModalidadesDePagamentoGenerico.Gps,
        EnumModalidadesDePagamentoGenerico.Gnre,
        EnumModalidadesDePagamentoGenerico.Ipva
      };

      var listaDeTrasacoesDePagmentoParaGerarArquivo = this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

      if (!listaDeTrasacoesDePagmentoParaGerarArquivo.Any())
        return;

      var transacoesAgrupadasPorTipoDeModalidadePagamento = listaDeTrasacoesDePagmentoParaGerarArquivo.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

      foreach (var tipoDePagamentoAgrupadas in transacoesAgrupadasPorTipoDeModalidadePagamento)
      {
        var headerDoLote = this.ObterRegistroHeaderDoLote(tipoDePagamentoAgrupadas.Key.ModalidadeDePagamento, tipoDePagamentoAgrupadas.Key.TipoDePagamento, tipoDePagamentoAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);

        listaDeRegistros.Add(headerDoLote);

        var numeroSequencialDoLote = 1;
        var quantidadeRegistrosNoLote = 1;
        var somatorioDeRegistrosDoLote = 0m;

        var listaDePagamentos = tipoDePagamentoAgrupadas.ToList();

        foreach (var transacaoDePagamento in listaDePagamentos)
        {
          var registro = this.ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);

          listaDeRegistros.Add(registro);

          quantidadeRegistrosNoLote++;
          numeroSequencialDoLote++;

          somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
        }

        var trailler = this.ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);

        listaDeRegistros.Add(trailler);
      }
    }

    /// <summary>
    /// Bank slip payments, from this bank or from others, each written as one segment J per
    /// payment. Unlike the A/B batches, a payment never produces a second detail record here.
    /// </summary>
    private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
    {
      var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
      {
        EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
        EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
      };

      var listaDeTransacoesDePagmentoParaGerarArquivo = this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

      if (!listaDeTransacoesDePagmentoParaGerarArquivo.Any())
        return;

      var transacoesAgrupadasPorTipoDeModalidadePagamento = listaDeTransacoesDePagmentoParaGerarArquivo.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado}).ToList();

      foreach (var tipoDePagamentoAgrupadas in transacoesAgrupadasPorTipoDeModalidadePagamento)
      {
        var headerDoLote = this.ObterRegistroHeaderDoLote(tipoDePagamentoAgrupadas.Key.ModalidadeDePagamento, tipoDePagamentoAgrupadas.Key.TipoDePagamento, tipoDePagamentoAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);

        listaDeRegistros.Add(headerDoLote);

        var numeroSequencialDoLote = 1;
        var quantidadeRegistrosNoLote = 1;
        var somatorioDeRegistrosDoLote = 0m;

        var listaDePagamentos = tipoDePagamentoAgrupadas.ToList();

        foreach (var transacaoDePagamento in listaDePagamentos)
        {
          // One segment J per payment, so the sequence number and the count advance by exactly one
          // per transaction.
          var registro = this.ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);

          listaDeRegistros.Add(registro);

          quantidadeRegistrosNoLote++;
          numeroSequencialDoLote++;

          somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
        }

        var trailler = this.ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);

        listaDeRegistros.Add(trailler);
      }
    }

    /// <summary>
    /// Builds a batch header from the group key plus the account holder's data.
    /// ConverterParaTipoDePagamento is passed UsoExclusivoDoBanco, which is not one of the utility
    /// segments. So a Fornecedores type stays Fornecedores, and the utility branch of that method
    /// is not reached from here.
    /// </summary>
    private Ixmevik240HeaderDoLote ObterRegistroHeaderDoLote(EnumModalidadesDePagamentoGenerico modalidadeDePagamento, EnumTipoDePagamentoGenerico tipoDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
    {
      // Unlike the file header, agency and account are cut at the first hyphen rather than
      // stripped of symbols: "1234-5" becomes "1234". The text fields are cleared of accents and
      // symbols and upper-cased. The registration number is left null when CnpjCpf is null.
      var header = new Ixmevik240HeaderDoLote
      {
        CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
        CodigoDoLote = this.ObterProximoNumeroDeLoteDeServico(),
        TipoDeOperacao = "C",
        TipoDeServico = this.ConverterParaTipoDePagamento(tipoDePagamento, EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
        FormaDePagamento = this.ConverterParaLancamento(modalidadeDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
        TipoDaInscricaoDaEmpresa = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
        NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
        Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.Split(CaractereHifen)[0],
        DigitoDaConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
        DigitoDaAgencia = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
        Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.Split(CaractereHifen)[0],
        DigitoAgenciaEConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
        NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        EnderecoDaEmpresa = this.ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        Complemento = this.ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        Cep = this.ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
        Numero = this.ContaCorrente.Sacado.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        Cidade = this.ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        Estado = this.ContaCorrente.Sacado.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        CodigoConvenio = this.ContaCorrente.NumeroDoConvenio
      };

      return header;
    }

    /// <summary>
    /// For a third-party beneficiary the third party's registration type is used, otherwise the
    /// payee's (Cedente). Either way, only CPF (1) and CNPJ (2) are accepted, and anything else
    /// throws from ObterTipoDeInscricao.
    /// </summary>
    private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
    {
      var documentoEhDoTerceiro = transacaoDePagamento.BeneficiarioTerceiro;
      var tipoInscricaoDoFavorecido = documentoEhDoTerceiro
        ? this.ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
        : this.ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
      return tipoInscricaoDoFavorecido;
    }

    /// <summary>
    /// Chooses the registration number by the same rule as ObterTipoInscricaoFavorecido. Only the
    /// payee branch is null-conditional; a null payee CnpjCpf yields null.
    /// </summary>
    private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
    {
      var documentoEhDoTerceiro = transacaoDePagamento.BeneficiarioTerceiro;
      var inscricaoDoFavorecido = documentoEhDoTerceiro
        ? transacaoDePagamento.InscricaoTerceiro.RemovaSimbolos()
        : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos();
      return inscricaoDoFavorecido;
    }

    /// <summary>
    /// Builds one bank slip detail. The discount and surcharge fields each merge two transaction
    /// amounts, while the value paid is taken as given and not recomputed from them.
    /// </summary>
    private Ixmevik240SegmentoJ ObterRegistroDeSegmentoJ(
      Ixmevik240HeaderDoLote headerDoLote,
      int numeroSequencialDoLote,
      TransacaoDePagamento transacaoDePagamento)
    {
      // For example, a 10.00 discount and a 2.50 abatement give 12.50 in
      // ValorDoDescontoMaisAbatimento, and a 1.00 fine plus 0.30 interest give 1.30 in
      // ValorDoAcrescimo.
      var segmentoJ = new Ixmevik240SegmentoJ
      {
        CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
        CodigoDoLote = headerDoLote.CodigoDoLote,
        NumeroSequencialDoRegistro = numeroSequencialDoLote,
        TipoDeMovimento = this.ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
        InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
        CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
        NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        DataDeVencimento = transacaoDePagamento.DataDeVencimento,
        ValorDoTitulo = transacaoDePagamento.ValorDoDocumento,
        ValorDoDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
        ValorDoAcrescimo = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
        DataDoPagamento = transacaoDePagamento.DataDePagamento,
        ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
        SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo()
      };
      return segmentoJ;
    }

    /// <summary>
    /// Credit, DOC, TED, cheque, salary-card and settlement payments share this builder. Each
    /// payment becomes a segment A, followed by a segment B unless NaoGerarSegmentoB is set.
    /// </summary>
    private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
    {
      var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
{
        EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
        EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
        EnumModalidadesDePagamentoGenerico.DocCompe,
        EnumModalidadesDePagamentoGenerico.TedCip,
        EnumModalidadesDePagamentoGenerico.TedStr,
        EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento,
        EnumModalidadesDePagamentoGenerico.CartaoSalario,
        EnumModalidadesDePagamentoGenerico.OrdemDePagamentoDeAcerto,
        EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
};

      var listaDeTransacoesDePagmentoParaGerarArquivo = this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

      if (!listaDeTransacoesDePagmentoParaGerarArquivo.Any())
        return;

      var transacoesAgrupadasPorTipoDeModalidadePagamento = listaDeTransacoesDePagmentoParaGerarArquivo.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

      foreach (var tipoDePagamentoAgrupadas in transacoesAgrupadasPorTipoDeModalidadePagamento)
      {
        var headerDoLote = this.ObterRegistroHeaderDoLote(tipoDePagamentoAgrupadas.Key.ModalidadeDePagamento, tipoDePagamentoAgrupadas.Key.TipoDePagamento , tipoDePagamentoAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);

        listaDeRegistros.Add(headerDoLote);

        var numeroSequencialDoLote = 1;
        var quantidadeRegistrosNoLote = 1;
        var somatorioDeRegistrosDoLote = 0m;

        var listaDePagamentos = tipoDePagamentoAgrupadas.ToList();

        foreach (var transacaoDePagamento in listaDePagamentos)
        {
          var registro = this.ObterRegistroDeSegmentoCreditoContaCorrente(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);

          listaDeRegistros.Add(registro);

          quantidadeRegistrosNoLote++;

          // The value is added once per payment, before the optional segment B, so a payment with
          // both segments is not summed twice.
          somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

          // Trace for two payments, the first with a B and the second without: A gets 1, B gets 2,
          // the next A gets 3. The count goes 1, 2, 3, 4 and the trailer reports 5.
          if (transacaoDePagamento.NaoGerarSegmentoB)
          {
            numeroSequencialDoLote++;
            continue;
          }

          // Segment B takes the sequence number after the segment A it follows, and the number
          // advances again after the pair, so every record has its own sequence number.
          var registroDeSegmentoB = this.ObterRegistroDeSegmentoB(headerDoLote, ++numeroSequencialDoLote, transacaoDePagamento);

          listaDeRegistros.Add(registroDeSegmentoB);

          quantidadeRegistrosNoLote++;
          numeroSequencialDoLote++;
        }

        // The count includes segment B records as well as A records, so the trailer reflects every
        // line between the batch header and the trailer.
        var trailler = this.ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);

        listaDeRegistros.Add(trailler);
      }
    }

    /// <summary>
    /// Payment orders use a segment A without the payee's bank account or DOC finalidade, plus the
    /// same optional segment B as the transfer batches.
    /// </summary>
    private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
    {
      var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
      {
        EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição,
      };

      var listaDeTransacoesDePagmentoParaGerarArquivo = this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

      if (!listaDeTransacoesDePagmentoParaGerarArquivo.Any())
        return;

      var transacoesAgrupadasPorTipoDeModalidadePagamento = listaDeTransacoesDePagmentoParaGerarArquivo.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

      foreach (var tipoDePagamentoAgrupadas in transacoesAgrupadasPorTipoDeModalidadePagamento)
      {
        var headerDoLote = this.ObterRegistroHeaderDoLote(tipoDePagamentoAgrupadas.Key.ModalidadeDePagamento, tipoDePagamentoAgrupadas.Key.TipoDePagamento, tipoDePagamentoAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);

        listaDeRegistros.Add(headerDoLote);

        var numeroSequencialDoLote = 1;
        var quantidadeRegistrosNoLote = 1;
        var somatorioDeRegistrosDoLote = 0m;

        var listaDePagamentos = tipoDePagamentoAgrupadas.ToList();

        foreach (var transacaoDePagamento in listaDePagamentos)
        {
          // Uses the payment-order variant of segment A; the sequence and count bookkeeping around
          // it matches the transfer batches exactly.
          var registro = this.ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);

          listaDeRegistros.Add(registro);

          quantidadeRegistrosNoLote++;

          somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

          // Same sequence rule as the transfer batches: segment B takes the number after its
          // segment A, and a lone A advances it by itself.
          if (transacaoDePagamento.NaoGerarSegmentoB)
          {
            numeroSequencialDoLote++;
            continue;
          }

          var registroDeSegmentoB = this.ObterRegistroDeSegmentoB(headerDoLote, ++numeroSequencialDoLote, transacaoDePagamento);

          listaDeRegistros.Add(registroDeSegmentoB);

          quantidadeRegistrosNoLote++;
          numeroSequencialDoLote++;
        }

        var trailler = this.ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);

        listaDeRegistros.Add(trailler);
      }
    }

    /// <summary>
    /// Chooses the service type of a batch header from the generic payment type. Supplier payments
    /// whose boleto segment is energy/gas, telecom or sanitation become the utility service.
    /// Salaries, benefits and taxes map one to one, and any other type falls back to Fornecedores.
    /// </summary>
    private EnumTipoDeServico ConverterParaTipoDePagamento(
      EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
      EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico)
    {
      var listaDeSegmentosIguaisAEnergiaEGas = new List<EnumSegmentoDeBoletoGenerico>()
      {
        EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,
        EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
        EnumSegmentoDeBoletoGenerico.Saneamento
      };

      switch (tipoDePagamentoGenerico)
      {
        case EnumTipoDePagamentoGenerico.Fornecedores:
          // For example, Fornecedores with Saneamento gives the utility service, while
          // Fornecedores with UsoExclusivoDoBanco (the only value passed in this class) gives
          // Fornecedores.
          return listaDeSegmentosIguaisAEnergiaEGas.Contains(segmentoDeBoletoGenerico) ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes : EnumTipoDeServico.Fornecedores;
        case EnumTipoDePagamentoGenerico.Salarios:
          return EnumTipoDeServico.Salarios;
        case EnumTipoDePagamentoGenerico.Beneficios:
          return EnumTipoDeServico.Beneficios;
        case EnumTipoDePagamentoGenerico.Tributos:
          return EnumTipoDeServico.Tributos;
        default:
          return EnumTipoDeServico.Fornecedores;
      }
    }

    /// <summary>
    /// The count received already includes the batch header and details; the "+ 1" below adds the
    /// trailer itself. With header plus 3 details, 4 comes in and 5 is written.
    /// </summary>
    private Ixmevik240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
    {
      var trailer = new Ixmevik240TrailerDoLote
      {
        CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
        CodigoDoLote = loteDeServico,
        TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
        TotalValorPagos = somatorioDeRegistrosDoLote
      };

      return trailer;
    }

    /// <summary>
    /// Builds the complementary record of a segment A, sharing its batch code. The caller passes
    /// the next sequence number, and the three information fields are chosen from the PIX key type
    /// by the helpers below.
    /// </summary>
    private Ixmevik240SegmentoB ObterRegistroDeSegmentoB(Ixmevik240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
    {
      var segmentoB = new Ixmevik240SegmentoB
      {
        CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
        CodigoDoLote = headerDoLote.CodigoDoLote,
        NumeroSequencialDoRegistro = numeroSequencialDoLote,
        TipoDaInscricaoDaEmpresa = this.ObterTipoInscricaoFavorecido(transacaoDePagamento),
        NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
        Informacao10 = this.ObterInformacaoDez(transacaoDePagamento),
        Informacao11 = this.ObterInformacaoOnze(transacaoDePagamento),
        Informacao12 = this.ObterInformacaoDoze(transacaoDePagamento)
      };

      return segmentoB;
    }

    /// <summary>
    /// Fills Informacao10 of segment B: the payee's street address, cleaned and upper-cased, for
    /// every case except a random PIX key.
    /// </summary>
    private string ObterInformacaoDez(TransacaoDePagamento transacaoDePagamento)
    {
      switch (transacaoDePagamento.TipoChavePix)
      {
        case TipoChavePixEnum.ChaveEmail:
        case TipoChavePixEnum.ChaveCnpj:
        case TipoChavePixEnum.ChaveTelefone:
          // E-mail, CPF/CNPJ (ChaveCnpj and ChaveCpf are one kind) and phone keys all fall back to the street address, the same as the
          // default branch; only a random key puts the TxId here.
          return transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo();
        // The TxId is returned as stored, without the cleanup applied to the address branches.
        case TipoChavePixEnum.ChaveAleatoria:
          return transacaoDePagamento.TxIdPix;
        default:
          return transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo();
      }
    }

    /// <summary>
    /// Fills Informacao11 of segment B: the PIX key itself for e-mail, phone and random keys,
    /// otherwise a fixed-width address block. CPF/CNPJ keys and payments without one of those three
    /// key types fall into the address branch.
    /// </summary>
    private string ObterInformacaoOnze(TransacaoDePagamento transacaoDePagamento)
    {
      if (transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveEmail
          || transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveTelefone
          || transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveAleatoria)
      {
        // A null ChavePix yields null instead of throwing.
        return transacaoDePagamento.ChavePix?.NoSimbols().NoSpaces();
      }
      else
      {
        // Right-padding does not truncate, so each piece reaches at least its width. Example:
        // number "12" becomes "12000" and CEP "01310" becomes "01310000". With no piece longer
        // than its width the block is 5+15+15+15+8+2 = 60 characters.
        var numeroDoEndereco = transacaoDePagamento.Cedente.NumeroDoEndereco.PadRight(5, '0');
        var complementoDoEndereco = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo().PadRight(15, ' ');
        var bairro = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().RemovaSimbolos().EmMaisculo().PadRight(15, ' ');
        var cidade = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo().PadRight(15, ' ');
        var cep = transacaoDePagamento.Cedente.Cep.PadRight(8, '0');
        var uf = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo().PadRight(2, ' ');
        // The pieces are joined in the order number, complement, district, city, CEP, state, with
        // no separators, so the receiving layout depends on the fixed widths above.
        return numeroDoEndereco + complementoDoEndereco + bairro + cidade + cep + uf;
      }
    }

    /// <summary>
    /// Fills Informacao12 of segment B: for a random PIX key, a block of due date, five amounts,
    /// document number and discount type; for every other key type, the payee's street address.
    /// </summary>
    private string ObterInformacaoDoze(TransacaoDePagamento transacaoDePagamento)
    {
      switch (transacaoDePagamento.TipoChavePix)
      {
        case TipoChavePixEnum.ChaveAleatoria :
        {
          var dataDeVencimentoFormatada = ExtensoesDeString.ConverteDataParaString(transacaoDePagamento.DataDeVencimento, "ddMMyyy");
          // The amounts are invariant-culture decimals, always with a decimal point, padded on
          // the right with zeros. Example: 12.5 becomes "12.500000000000".
          var valorDoDocumento = FormatarValorComPontoDecimal(transacaoDePagamento.ValorDoDocumento).PadRight(15, '0');
          var valorDoAbatimento = FormatarValorComPontoDecimal(transacaoDePagamento.ValorDoAbatimento).PadRight(15, '0');
          var valorDoDesconto = FormatarValorComPontoDecimal(transacaoDePagamento.ValorDoDesconto).PadRight(15, '0');
          var valorDeMora = FormatarValorComPontoDecimal(transacaoDePagamento.ValorDaMora).PadRight(15, '0');
          var valorDaMulta = FormatarValorComPontoDecimal(transacaoDePagamento.ValorDaMulta).PadRight(15, '0');
          var numeroDoDocumento = transacaoDePagamento.NumeroDoDocumento.PadRight(15, ' ');
          // The discount type is written as a constant "0" whatever the discount amount is.
          var tipoDoDesconto = "0";
          // The pieces are joined without separators: due date, then document, abatement,
          // discount, interest and fine amounts at 15 characters each, then the 15-character
          // document number and the one-character discount type.
          return dataDeVencimentoFormatada + valorDoDocumento + valorDoAbatimento + valorDoDesconto + valorDeMora + valorDaMulta + numeroDoDocumento + tipoDoDesconto;
        }
        // Same cleaned address text as the default case of ObterInformacaoDez.
        default :
          return transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo();
      }
    }

    /// <summary>
    /// Guarantees a decimal point in the invariant-culture text. 100m gives "100" and becomes
    /// "100."; 12.50m keeps its scale and stays "12.50".
    /// </summary>
    private static string FormatarValorComPontoDecimal(decimal valor)
    {
      var valorFormatado = valor.ToString(CultureInfo.InvariantCulture);
      // The added point keeps the later zero right-padding from changing the magnitude: "100."
      // padded to 15 reads as 100, whereas "100" padded would read as a much larger number.
      return valorFormatado.IndexOf('.') >= 0 ? valorFormatado : valorFormatado + ".";
    }

    /// <summary>
    /// Builds the credit or transfer segment A from the payee's account in ContaFavorecido. Camara
    /// and the two finalidade fields are each filled only for the forms they apply to and are empty
    /// otherwise.
    /// </summary>
    private Ixmevik240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(Ixmevik240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
    {
      // Agency is left-padded with zeros to 5 ("123" becomes "00123") and account to 12.
      // DvAgenciaConta keeps only the first character of the account check digit, and an empty
      // digit becomes "0" through PadLeft(1).
      var segmentoA = new Ixmevik240SegmentoA
      {
        CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
        CodigoDoLote = headerDoLote.CodigoDoLote,
        NumeroSequencialDoRegistro = numeroSequencialDoLote,
        TipoDeMovimento = this.ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
        InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
        BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
        Agencia = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia.PadLeft(5, ConstZeros.To<char>()),
        AgenciaDv = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
        ContaCorrente = transacaoDePagamento.ContaFavorecido.NumeroDaConta.PadLeft(12, ConstZeros.To<char>()),
        ContaCorrenteDv = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
        DvAgenciaConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta.PadLeft(1, ConstZeros.To<char>()).Substring(0, 1),
        NomeFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
        DataDoPagamento = transacaoDePagamento.DataDePagamento,
        ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
        Camara = this.ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
        FinalidadeDoc = this.ObterFinalidadeDoc(transacaoDePagamento),
        FinalidadeTed = this.ObterFinalidadeTed(transacaoDePagamento),
        NossoNumero = transacaoDePagamento.NossoNumero
      };

      return segmentoA;
    }

    /// <summary>
    /// Same header-derived fields as the credit segment A, but without payee bank, agency, account
    /// or DOC finalidade. Camara and TED finalidade are still computed, and for the payment-order
    /// form both come out empty.
    /// </summary>
    private Ixmevik240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(Ixmevik240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
    {
      var segmentoA = new Ixmevik240SegmentoA
      {
        CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
        CodigoDoLote = headerDoLote.CodigoDoLote,
        NumeroSequencialDoRegistro = numeroSequencialDoLote,
        TipoDeMovimento = this.ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
        InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
        NomeFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
        DataDoPagamento = transacaoDePagamento.DataDePagamento,
        ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
        Camara = this.ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
        FinalidadeTed = this.ObterFinalidadeTed(transacaoDePagamento)
      };

      return segmentoA;
    }

    /// <summary>
    /// Returns the TED finalidade code, or empty for any form that is not one of the two TED forms.
    /// An all-numeric value is cut to five characters ("12345678" gives "12345"). Otherwise the
    /// part before the first hyphen is used ("00010-Credito" gives "00010").
    /// </summary>
    private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
    {
      var modalidadeDePagtoConsolidado = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

      // This check runs before any parsing, so a malformed finalidade on a non-TED payment does
      // not throw.
      if (modalidadeDePagtoConsolidado != EnumFormaDePagamento.TedOutroTitular &&
          modalidadeDePagtoConsolidado != EnumFormaDePagamento.TedMesmoTitutlar)
        return Empty;

      var fimDaSubstring = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

      if (ExtensoesDeString.EhSomenteNumeros(transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco))
      {
        var tratamentoParaSubString = fimDaSubstring.Length > TamanhoFinalidadeLayout
          ? fimDaSubstring.Substring(0, TamanhoFinalidadeLayout)
          : fimDaSubstring;

        return tratamentoParaSubString;
      }

      // Reached only when the value has non-digit characters; the hyphen form is the only other
      // shape accepted.
      var tratamentoDiferenteDoEsperado = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

      // No hyphen means there is nothing to take a code from, so the whole file generation fails
      // here with the document's SeuNumero in the message.
      if (tratamentoDiferenteDoEsperado.Length <= 1)
        throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

      // Text before the hyphen that is not all digits is rejected the same way, for example
      // "ABC-Credito".
      if (!ExtensoesDeString.EhSomenteNumeros(tratamentoDiferenteDoEsperado[0]))
        throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

      // The part before the hyphen gets the same five-character cut as a plain numeric value.
      var tratamentoParaSubStringDiferenteDoEsperado = tratamentoDiferenteDoEsperado[0].Length > TamanhoFinalidadeLayout
        ? tratamentoDiferenteDoEsperado[0].Substring(0, TamanhoFinalidadeLayout)
        : tratamentoDiferenteDoEsperado[0];

      return tratamentoParaSubStringDiferenteDoEsperado;
    }

    /// <summary>
    /// Same parsing as ObterFinalidadeTed, applied only to TransferenciasOutrosBancos, the form
    /// DocCompe maps to. Every other form gets an empty DOC finalidade.
    /// </summary>
    private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
    {
      var modalidadeDePagtoConsolidado = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

      // Only this one form is checked; the TED forms get their finalidade from ObterFinalidadeTed
      // instead.
      if (modalidadeDePagtoConsolidado != EnumFormaDePagamento.TransferenciasOutrosBancos)
        return Empty;

      var fimDaSubstring = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

      if (ExtensoesDeString.EhSomenteNumeros(transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco))
      {
        var tratamentoParaSubString = fimDaSubstring.Length > TamanhoFinalidadeLayout
          ? fimDaSubstring.Substring(0, TamanhoFinalidadeLayout)
          : fimDaSubstring;

        return tratamentoParaSubString;
      }

      // Same rules as the TED branch: a hyphen is required and the part before it has to be
      // numeric, or generation throws.
      var tratamentoDiferenteDoEsperado = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

      if (tratamentoDiferenteDoEsperado.Length <= 1)
        throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

      if (!ExtensoesDeString.EhSomenteNumeros(tratamentoDiferenteDoEsperado[0]))
        throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

      var tratamentoParaSubStringDiferenteDoEsperado = tratamentoDiferenteDoEsperado[0].Length > TamanhoFinalidadeLayout
        ? tratamentoDiferenteDoEsperado[0].Substring(0, TamanhoFinalidadeLayout)
        : tratamentoDiferenteDoEsperado[0];

      return tratamentoParaSubStringDiferenteDoEsperado;
    }

    /// <summary>
    /// Clearing house "700" is used for DOC forms and "018" for both TED ownership variants; every other
    /// form is left empty.
    /// </summary>
    private string ObterCamaraCompensadoraParaDocTed(TransacaoDePagamento transacaoDePagamento)
    {
      // The form is computed from the transaction itself. It equals the batch header's form
      // because batches are grouped by modality and consolidated form.
      var modalidadeDePagtoConsolidado = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
      switch (modalidadeDePagtoConsolidado)
      {
        // ConverterParaLancamento maps DocCompe to TransferenciasOutrosBancos, so that form
        // also gets "700".
        case EnumFormaDePagamento.DocD:
        case EnumFormaDePagamento.TransferenciasOutrosBancos:
          return "700";
        case EnumFormaDePagamento.TedOutroTitular:
        case EnumFormaDePagamento.TedMesmoTitutlar:
          return "018";
      }
      return Empty;
    }

    /// <summary>
    /// Builds one barcode detail for utility bills, barcode taxes and FGTS. Both dates go in as
    /// day-month-four-digit-year text. SeuNumero is copied as is, without the symbol removal and
    /// upper-casing that segments A and J apply.
    /// </summary>
    private Ixmevik240SegmentoO ObterRegistroDeSegmentoO(Ixmevik240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
    {
      var segmentoO = new Ixmevik240SegmentoO
      {
        CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
        CodigoDoLote = headerDoLote.CodigoDoLote,
        NumeroSequencialDoRegistro = numeroSequencialDoLote,
        TipoDeMovimento = this.ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
        CodigoParaInstrucaoDeMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
        CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
        NomeDaConcessionariaOuOrgao = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        DataDoVencimento = ExtensoesDeString.ConverteDataParaString(transacaoDePagamento.DataDeVencimento, "ddMMyyyy"),
        ValorPago = transacaoDePagamento.ValorDoPagamento,
        DataDoPagamento = ExtensoesDeString.ConverteDataParaString(transacaoDePagamento.DataDePagamento, "ddMMyyyy"),
        SeuNumero =  transacaoDePagamento.SeuNumero
      };

      return segmentoO;
    }

    /// <summary>
    /// Virtual, so a derived remittance class can supply other movement codes. Here inclusion is 0,
    /// change is 5 and deletion is 9, and any other value throws, stopping generation.
    /// </summary>
    protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
    {
      switch (tipoDeMovimento)
      {
        case EnumTiposDeMovimentoGenerico.Alteracao:
          return 5;
        case EnumTiposDeMovimentoGenerico.Exclusao:
          return 9;
        case EnumTiposDeMovimentoGenerico.Inclusao:
          return 0;
        default:
          throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco");
      }
    }

    /// <summary>
    /// Maps the generic modality to the batch's form of payment. Every listed case returns a value,
    /// and unlisted modalities throw. Real-time credit and current-account credit share the
    /// same-bank form, and all barcode tax modalities collapse into one form.
    /// </summary>
    private EnumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
    {
      switch (modalidadesDePagamento)
      {
        case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
          return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
        case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
          return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
        case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
          return EnumFormaDePagamento.CreditoEmContaPoupanca;
        case EnumModalidadesDePagamentoGenerico.DocCompe:
          return EnumFormaDePagamento.TransferenciasOutrosBancos;
        case EnumModalidadesDePagamentoGenerico.TedCip:
          // Only TedOutraTitularidade selects the other-holder form; any other consolidated value,
          // whatever it is, gives the same-holder form. TedStr below uses the same rule.
          return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
              ? EnumFormaDePagamento.TedOutroTitular
              : EnumFormaDePagamento.TedMesmoTitutlar;
        case EnumModalidadesDePagamentoGenerico.TedStr:
          return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
            ? EnumFormaDePagamento.TedOutroTitular
            : EnumFormaDePagamento.TedMesmoTitutlar;
        case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
          return EnumFormaDePagamento.PagamentoDeConcessionarias;
        case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
          return EnumFormaDePagamento.ChequePagamentoAdministrativo;
        case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
          return EnumFormaDePagamento.OrdemDePagamento;
        case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
          return EnumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos;
        case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
          return EnumFormaDePagamento.LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco;
        case EnumModalidadesDePagamentoGenerico.DarfNormal:
          return EnumFormaDePagamento.DarfNormal;
        case EnumModalidadesDePagamentoGenerico.Gps:
        case EnumModalidadesDePagamentoGenerico.DarfSimples:
        case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
        case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
        case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
        case EnumModalidadesDePagamentoGenerico.Darj:
        case EnumModalidadesDePagamentoGenerico.Gare:
        case EnumModalidadesDePagamentoGenerico.Ipva:
        case EnumModalidadesDePagamentoGenerico.Dpvat:
        case EnumModalidadesDePagamentoGenerico.Fgts:
        case EnumModalidadesDePagamentoGenerico.Gnre:
          return EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras;
        // Any unmapped modality stops the whole file, since this runs for every batch header and
        // for every segment A.
        default:
          throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
      }
    }

    /// <summary>
    /// Keeps the payments in their original order and materialises them into a list, so the Any
    /// check and the GroupBy in the callers do not re-run the filter.
    /// </summary>
    private System.Collections.Generic.List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro) => this.ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

    /// <summary>
    /// Builds the file trailer from the list as it stands when called.
    /// </summary>
    private void AdicioneTrailler(ICollection<object> listaDeRegistros)
    {
      // Batches are counted by their headers, so this must run after every batch has been added;
      // each batch contributes exactly one Ixmevik240HeaderDoLote.
      var quantidadeDeLotesDetalhesECabecalhoMenosTerminadorDeArquivo = listaDeRegistros.OfType<Ixmevik240HeaderDoLote>().Count();
      // The count covers the file header and every batch header, detail and batch trailer added so
      // far.
      var quantidadeDeRegistrosDetalhesECabeleMaisTerminadorDeFinalDeArquivo = listaDeRegistros.Count;
      // Adds one for the file trailer itself. Example: file header plus one batch of header, 2
      // details and trailer gives 5, written as 6 with 1 batch.
      quantidadeDeRegistrosDetalhesECabeleMaisTerminadorDeFinalDeArquivo++;

      var registro = this.ObterRegistroTrailerDoArquivo(quantidadeDeLotesDetalhesECabecalhoMenosTerminadorDeArquivo, quantidadeDeRegistrosDetalhesECabeleMaisTerminadorDeFinalDeArquivo);

      listaDeRegistros.Add(registro);
    }

    /// <summary>
    /// The record total is handed to the record as text, while the batch total stays an int.
    /// </summary>
    private Ixmevik240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
    {
      var trailler = new Ixmevik240TrailerDoArquivo
      {
        CodigoDoBanco = this.ContaCorrente.CodigoDoBanco,
        TotalDaQuantidadeDeLotes = quantidadeDeLotes,
        TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString()
      };

      return trailler;
    }

    /// <summary>
    /// Called first by CrieListaDeRegistros, so the file header is element 0 of the list.
    /// </summary>
    private void AdicioneHeader(ICollection<object> listaDeRegistros)
    {
      var registro = this.ObterRegistroHeaderArquivo();

      listaDeRegistros.Add(registro);
    }

    /// <summary>
    /// The bank code is the fixed "637" here, while batch records copy ContaCorrente.CodigoDoBanco.
    /// Agency and account are stripped of symbols and spaces instead of cut at the hyphen as in the
    /// batch header. Generation date and time both come from the same DataEHoraDaRemessa value.
    /// </summary>
    private Ixmevik240HeaderArquivo ObterRegistroHeaderArquivo()
    {
      var header = new Ixmevik240HeaderArquivo
      {
        CodigoDoBanco = "637",
        NomeDoBanco = this.ContaCorrente.NomeDoBanco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        TipoDaInscricaoDaEmpresa = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
        NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
        Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
        DigitoDaAgencia = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
        Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
        DigitoDaConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
        DigitoAgenciaEConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
        NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
        CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
        DataDeGeracao = this.ContaCorrente.DataEHoraDaRemessa,
        HoraDaGeracao = this.ContaCorrente.DataEHoraDaRemessa,
        CodigoConvenio = this.ContaCorrente.NumeroDoConvenio,
        DesidadeDoArquivo = "1600"
      };

      return header;
    }

    /// <summary>
    /// CPF maps to 1 and CNPJ to 2; these are the only registration types the file headers, batch
    /// headers and segment B accept.
    /// </summary>
    private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
    {
      switch (tipoDeInscricao)
      {
        case EnumTipoDeInscricaoGenerico.Cpf:
          return 1;
        case EnumTipoDeInscricaoGenerico.Cnpj:
          return 2;
        // Any other registration type throws with the offending value, aborting generation.
        default:
          throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
      }
    }
  }
}
