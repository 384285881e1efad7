/*
 * Parses a card reconciliation return file in layout version 4.0 and turns it into the shared
 * ConciliacaoDeCartao held by the base reader. FileHelpers' MultiRecordEngine calls
 * CustomRecordSelector on each line, which picks a record class from the line's two-character tag
 * and throws on any line it does not recognize. After parsing, the layout and header data are
 * copied into the reconciliation first. Then each CV, AJ and CC record is turned into a
 * TransacaoDeCartao and added to its list. Sale records also get derived installment and fee
 * values and a single installment entry, while lot headers and trailers are recognized but not
 * converted.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
  using FileHelpers;
  using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
  using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
  using MeldeVel.Infra.Tipos.Extensoes;
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public class RetornoLinxPayV40 : BaseLeitorDeArquivosConciliacaoDeCartao
  {
    /// <summary>
    /// The layout set here gives the code and description used in the selector's error message, and
    /// the layout code, operator and reconciliation type that ObtemHeaderDaConciliacao copies into
    /// the reconciliation.
    /// </summary>
    public RetornoLinxPayV40()
    {
      this.LayoutDeConciliacaoDeCartao = new LayoutLinxPayV40();
    }

    /// <summary>
    /// Every type the selector can return must appear in this array. The engine asks
    /// CustomRecordSelector once per line which of these classes should parse it.
    /// </summary>
    protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
    {
      var retorno = new MultiRecordEngine(new RecordTypeSelector(this.CustomRecordSelector), new Type[]
      {
        typeof(LinxPayA0HeaderArquivoV40),
        typeof(LinxPayL0HeadeLoteV40),
        typeof(LinxPayCvComprovanteVendaV40),
        typeof(LinxPayAjAjustesV40),
        typeof(LinxPayCcCancelamentoV40),
        typeof(LinxPayL9TrailerDoLoteV40),
        typeof(LinxPayA9TrailerDoArquivoV40)
      });

      return retorno;
    }

    /// <summary>
    /// The seven tags checked are all different, so at most one check can succeed for a line. A
    /// line that matches none, including an A0 line whose version field is not "004.00", stops
    /// parsing with an exception naming the layout.
    /// </summary>
    private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
    {
      Type type;
      if (this.ValidaHeaders(recordString, out type)) return type;
      if (this.ValidaDetalhes(recordString, out type)) return type;
      if (this.ValidaTrailer(recordString, out type)) return type;

      throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout + " - " + this.LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
    }

    private bool ValidaHeaders(string recordString, out Type type)
    {
      if (SeForA0HeaderDoArquivo(recordString)) { type = typeof(LinxPayA0HeaderArquivoV40); return true; }
      if (SeForLoHeaderDoLote(recordString)) { type = typeof(LinxPayL0HeadeLoteV40); return true; }
      type = null;
      return false;
    }

    private bool ValidaDetalhes(string recordString, out Type type)
    {
      if (SeForCvTransacao(recordString)) { type = typeof(LinxPayCvComprovanteVendaV40); return true; }
      if (SeForAjAjuste(recordString)) { type = typeof(LinxPayAjAjustesV40); return true; }
      if (SeForCcCancelamento(recordString)) { type = typeof(LinxPayCcCancelamentoV40); return true; }
      type = null;
      return false;
    }

    private bool ValidaTrailer(string recordString, out Type type)
    {
      if (SeForL9TrailerDoLote(recordString)) { type = typeof(LinxPayL9TrailerDoLoteV40); return true; }
      if (SeForA9TrailerDoArquivo(recordString)) { type = typeof(LinxPayA9TrailerDoArquivoV40); return true; }
      type = null;
      return false;
    }

    private static bool SeForA0HeaderDoArquivo(string recordString)
    {
      // The six characters after the tag, once trimmed, must equal "004.00". An A0 line shorter
      // than eight characters makes Substring throw instead of returning false.
      return recordString.StartsWith("A0") && recordString.Substring(2, 6).Trim().Equals("004.00");
    }

    private static bool SeForLoHeaderDoLote(string recordString)
    {
      return recordString.StartsWith("L0");
    }

    private static bool SeForCvTransacao(string recordString)
    {
      return recordString.StartsWith("CV");
    }

    private static bool SeForAjAjuste(string recordString)
    {
      return recordString.StartsWith("AJ");
    }

    private static bool SeForCcCancelamento(string recordString)
    {
      return recordString.StartsWith("CC");
    }

    private static bool SeForL9TrailerDoLote(string recordString)
    {
      return recordString.StartsWith("L9");
    }

    private static bool SeForA9TrailerDoArquivo(string recordString)
    {
      return recordString.StartsWith("A9");
    }

    protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
    {
      // Clearing first stops transactions from an earlier call on the same reader from piling up.
      // The header must be read before the transactions because each transaction copies Operadora
      // from the reconciliation.
      this.ConciliacaoDeCartao.TransacaoDeCartao.Clear();
      this.ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
      this.ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
      return this.ConciliacaoDeCartao;
    }

    /// <summary>
    /// Parsed records are split into three lists by exact type comparison. Transactions are added
    /// as all sales, then all adjustments, then all cancellations, whatever their order in the
    /// file. L0, L9 and A9 records are not used here.
    /// </summary>
    private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
    {
      //Pagamentos e Vendas
      var comprovantesDeVendaEPagamento = listaDeRegistrosDoArquivoDeRetorno
      .Where(x => x.GetType() == typeof(LinxPayCvComprovanteVendaV40))
      .Cast<LinxPayCvComprovanteVendaV40>()
      .ToList();

      //Ajustes
      var comprovantesDeAjusteDeValores = listaDeRegistrosDoArquivoDeRetorno
      .Where(x => x.GetType() == typeof(LinxPayAjAjustesV40))
      .Cast<LinxPayAjAjustesV40>()
      .ToList();

      //Cancelamento
      var comprovantesDeCancelamento = listaDeRegistrosDoArquivoDeRetorno
      .Where(x => x.GetType() == typeof(LinxPayCcCancelamentoV40))
      .Cast<LinxPayCcCancelamentoV40>()
      .ToList();

      this.ObterTransacoesDeVendasEPagamentos(comprovantesDeVendaEPagamento);
      this.ObterTransacoesDeAjustes(comprovantesDeAjusteDeValores);
      this.ObterTransacoesDeCancelamento(comprovantesDeCancelamento);
    }

    private void ObterTransacoesDeCancelamento(List<LinxPayCcCancelamentoV40> registroDeCancelamento)
    {
      foreach (var comprovante in registroDeCancelamento)
      {
        var transacao = this.ObterTransacaoCancelamento(comprovante);
        this.ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
      }
    }

    /// <summary>
    /// A cancellation carries no amounts, so value fields keep their defaults, and every date
    /// except DataTransacaoCv is the cancellation date. It is always revenue with operation
    /// Cancelamento, matched by NSU, with NumeroDeParcelas 0.
    /// </summary>
    private TransacaoDeCartao ObterTransacaoCancelamento(LinxPayCcCancelamentoV40 comprovante)
    {
      var resultado = new TransacaoDeCartao
      {
        TipoDeConciliacao = TipoDeConciliacao.Receita,
        TipoDeOperacao = TipoDeOperacao.Cancelamento,
        Operadora = this.ConciliacaoDeCartao.Operadora,

        NumeroFilial = comprovante.NumeroDoPv,
        Bandeira = string.Empty,
        NumeroRvRo = comprovante.SequenciaRegistro.To<int>(),
        DataRvRo = comprovante.DataDoCancelamento,
        NumeroDocNsu = comprovante.NumeroNsu,
        BancoCredito = string.Empty,
        AgenciaCredito = string.Empty,
        ContaCredito = string.Empty,
        DataVencimento = comprovante.DataDoCancelamento,
        DataDebitoCredito = comprovante.DataDoCancelamento,
        DataProcessamento = comprovante.DataDoCancelamento,
        DataTransacaoCv = comprovante.DataDaTransacao,
        NumeroDeParcelas = decimal.Zero.To<int>(),
        MotivoAjuste = string.Empty,
        TipoDeAjuste = string.Empty,
        Produto = string.Empty,
        ResumoId = string.Empty,
        NumeroDoPvAjustado = comprovante.NumeroDoPv,
        IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NSU,
        NumeroCv = comprovante.NumeroNsu,
        NumeroDaParacelaRv = comprovante.NumeroDaParcela,
        TipoDeCaptura = comprovante.MeioDeCaptura
      };

      return resultado;
    }

    private void ObterTransacoesDeAjustes(List<LinxPayAjAjustesV40> comprovantesAjustados)
    {
      foreach (var comprovante in comprovantesAjustados)
      {
        var transacao = this.ObterTransacaoAjustes(comprovante);
        this.ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
      }
    }

    private TransacaoDeCartao ObterTransacaoAjustes(LinxPayAjAjustesV40 comprovante)
    {
      // The fee percentage is the discount divided by the gross, times 100, rounded to two places
      // and made positive. For example, a discount of -2.50 on a gross of 100.00 gives 2.50. A
      // gross of zero or less leaves 0 and avoids dividing by zero.
      var valorTaxa = 0M;
      if (comprovante.ValorBruto > 0)
        valorTaxa = Math.Abs(decimal.Round((comprovante.ValorDoDesconto / (comprovante.ValorBruto) * 100), 2));

      // Only adjustment type "1" is a reversal. Every other value, empty included, becomes a debit
      // adjustment.
      TipoDeOperacao tipoDeOperacao = comprovante.TipoDeAjuste == "1" ? TipoDeOperacao.Estorno : TipoDeOperacao.AjusteDebito;

      // Wherever a converted date below equals DateTime.MinValue, DataLancamento is used instead,
      // so a blank or unparsed yyyyMMdd field still yields a date.
      var dataTransacaoCv = comprovante.DataDaTransacao.ConverteStringParaData("yyyyMMdd");
      var dataDoAjuste = comprovante.DataDoAjuste.ConverteStringParaData("yyyyMMdd");

      var valorLiquido = comprovante.ValorLiquido;

      // When neither the net value nor the advance net value is positive, the gross is used. For
      // example, net 0, advance 0 and gross 80.00 give 80.00. The same value is also stored as
      // ValorAjuste.
      if (comprovante.ValorLiquido <= 0 && comprovante.ValorLiquidoAntecipacao <= 0)
      {
        valorLiquido = comprovante.ValorBruto;
      }

      // DataRvRo and DataProcessamento take the adjustment date, and DataTransacaoCv takes the
      // transaction date, each falling back to DataLancamento. Due and credit dates are always
      // DataLancamento.
      var resultado = new TransacaoDeCartao
      {
        TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeLancamento),
        TipoDeOperacao = tipoDeOperacao,
        Operadora = this.ConciliacaoDeCartao.Operadora,
        NumeroFilial = comprovante.NumeroDoPv,
        Bandeira = comprovante.Bandeira,
        NumeroRvRo = comprovante.SequenciaRegistro.To<int>(),
        DataRvRo = (dataDoAjuste == DateTime.MinValue ? comprovante.DataLancamento : dataDoAjuste),
        NumeroDocNsu = comprovante.NumeroNsu,
        BancoCredito = comprovante.Banco,
        AgenciaCredito = comprovante.Agencia,
        ContaCredito = comprovante.Conta,
        DataVencimento = comprovante.DataLancamento,
        DataDebitoCredito = comprovante.DataLancamento,
        DataProcessamento = (dataDoAjuste == DateTime.MinValue ? comprovante.DataLancamento : dataDoAjuste),
        DataTransacaoCv = (dataTransacaoCv == DateTime.MinValue ? comprovante.DataLancamento : dataTransacaoCv),
        ValorVenda = comprovante.ValorBruto,
        ValorTaxaDeDesconto = comprovante.ValorDoDesconto,
        PercentualTaxaDeDesconto = valorTaxa,
        NumeroDeParcelas = decimal.Zero.To<int>(),
        ValorLiquido = valorLiquido,
        StatusTransacao = comprovante.TipoDeLancamento,
        MotivoAjuste = string.Empty,
        TipoDeAjuste = comprovante.TipoDeAjuste,
        ValorAjuste = valorLiquido,
        Produto = comprovante.Produto,
        ResumoId = string.Empty,
        NumeroDoPvAjustado = comprovante.NumeroDoPv,
        IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NSU,
        NumeroCv = comprovante.NumeroNsu,
        ValorTaxaDeAntecipacao = comprovante.ValorTaxaAntecipacao,
        NumeroDaParacelaRv = comprovante.NumeroDaParcela,
      };

      return resultado;
    }

    private void ObterTransacoesDeVendasEPagamentos(List<LinxPayCvComprovanteVendaV40> comprovantes)
    {
      foreach (var comprovante in comprovantes)
      {
        var transacao = this.ObterTransacao(comprovante);
        this.ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
      }
    }

    private TransacaoDeCartao ObterTransacao(LinxPayCvComprovanteVendaV40 comprovante)
    {
      // An installment number of 0 is treated as installment 1. This number later picks which
      // split net field is filled and which installment entry is built.
      var LinxPayNumeroDaParcelaRv = comprovante.NumeroDaParcela.To<int>() == 0 ? 1.To<int>() : comprovante.NumeroDaParcela.To<int>();

      // With one installment or none, the whole-sale gross and net are used; with more, the
      // per-installment fields are used. A count of 0 becomes 1, so the fee divisions below never
      // divide by zero.
      var valorLiquidoParcela = Convert.ToInt32(comprovante.NumeroParcelas) <= 1 ? comprovante.ValorLiquido : comprovante.ValorLiquidoParcela;
      var LinxPayvalorDaVenda = Convert.ToInt32(comprovante.NumeroParcelas) <= 1 ? comprovante.ValorBruto : comprovante.ValorBrutoParcela;
      var qtdeParcelas = Convert.ToInt32(comprovante.NumeroParcelas) == 0 ? 1.To<int>() : Convert.ToInt32(comprovante.NumeroParcelas);

      // The percentage is tried from three sources in turn, each only while it is still 0. First
      // comes the per-installment discount over the per-installment gross, then the administration
      // fee over the total gross, then the total discount over the total gross. Math.Abs keeps
      // each result non-negative, so 0 means there was no positive gross or the rate rounded to
      // 0.00.
      var LinxPayvalorTaxaDesconto = 0M;
      var LinxPayvalorTaxaPercentual = 0M;

      //Calculando a porcentagem do desconto
      if (LinxPayvalorTaxaPercentual <= 0)
        if (comprovante.ValorBrutoParcela > 0)
        {
          LinxPayvalorTaxaPercentual = Math.Abs(decimal.Round((comprovante.ValorDoDescontoParcela / (comprovante.ValorBrutoParcela) * 100), 2));
          LinxPayvalorTaxaDesconto = comprovante.ValorDoDescontoParcela;
        }

      if (LinxPayvalorTaxaPercentual <= 0)
        if (comprovante.ValorBruto > 0)
        {
          // For example, a per-installment gross of 0, a total gross of 300.00, a fee of 9.00 and
          // 3 installments give 3.00 percent and a fee of 3.00 per installment.
          LinxPayvalorTaxaPercentual = Math.Abs(decimal.Round((comprovante.ValorTaxaAdministracao / (comprovante.ValorBruto) * 100), 2));
          LinxPayvalorTaxaDesconto = comprovante.ValorTaxaAdministracao / qtdeParcelas;
        }

      if (LinxPayvalorTaxaPercentual <= 0)
        if (comprovante.ValorBruto > 0)
        {
          LinxPayvalorTaxaPercentual = Math.Abs(decimal.Round((comprovante.ValorDoDesconto / (comprovante.ValorBruto) * 100), 2));
          LinxPayvalorTaxaDesconto = comprovante.ValorDoDesconto / qtdeParcelas;
        }

      // The net value is split by installment: installment 1 fills ValorLiquidoParcela1, any later
      // one fills ValorLiquidoDemaisParcelas, and the other field stays zero. NumeroDaParacelaRv
      // is formatted with two digits, so 3 becomes "03".
      var resultado = new TransacaoDeCartao
      {
        TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeLancamento),
        TipoDeOperacao = ObterTipoDeOperacao(comprovante),
        Operadora = this.ConciliacaoDeCartao.Operadora,

        NumeroFilial = comprovante.NumeroDoPv,
        Bandeira = comprovante.Bandeira,
        NumeroRvRo = comprovante.SequenciaRegistro.To<int>(),
        DataRvRo = comprovante.DataDoLancamento,
        BancoCredito = comprovante.Banco,
        AgenciaCredito = comprovante.Agencia,
        ContaCredito = comprovante.Conta,
        DataDebitoCredito = comprovante.DataDoLancamento,
        DataTransacaoCv = comprovante.DataDaTransacao,
        NumeroCv = comprovante.NumeroNsu,
        NumeroDocNsu = comprovante.NumeroNsu,
        DataProcessamento = comprovante.DataDoLancamento,
        ValorVenda = LinxPayvalorDaVenda,
        ValorTaxaDeDesconto = LinxPayvalorTaxaDesconto,
        ValorLiquido = valorLiquidoParcela,
        PercentualTaxaDeDesconto = LinxPayvalorTaxaPercentual,
        DataVencimento = comprovante.DataDoLancamento,
        StatusTransacao = comprovante.TipoDeLancamento,
        NumeroAutorizacao = string.Empty,
        NumeroDoCartao = string.Empty,
        Produto = comprovante.Produto,
        TipoDeCaptura = comprovante.MeioDeCaptura,
        TipoDeTransacao = comprovante.TipoDeLancamento,
        NumeroDaParacelaRv = LinxPayNumeroDaParcelaRv.ToString("00"),
        HoraDaTransacaoCv = comprovante.HoraDaTransacao,
        NumeroDoTerminalCv = comprovante.NumeroTerminal,
        NumeroDoBilhete1 = string.Empty,
        NumeroDeParcelas = qtdeParcelas,
        ResumoId = comprovante.SequenciaRegistro,
        TransacaoId = comprovante.NumeroNsu,
        ValorLiquidoParcela1 = LinxPayNumeroDaParcelaRv == 1M ? valorLiquidoParcela : decimal.Zero,
        ValorLiquidoDemaisParcelas = LinxPayNumeroDaParcelaRv > 1M ? valorLiquidoParcela : decimal.Zero,
        NumeroPedido = string.Empty,
        Tid = string.Empty,
        IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.IdentificadorDatasNsu
      };

      // This call has to come after the object is built, because it reads NumeroDaParacelaRv and
      // the split net values back from it.
      FormatarParcelasDaTransacao(resultado);

      return resultado;
    }

    /// <summary>
    /// Replaces Parcelas with a one-entry list for the installment this record describes. For
    /// example, "03" parses to 3, takes the later-installment value and is written back as "03".
    /// </summary>
    private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
    {
      var numeroDaParcelaRv = transacao.NumeroDaParacelaRv.To<int>();
      // Installment 1 takes ValorLiquidoParcela1; any other number takes
      // ValorLiquidoDemaisParcelas.
      var valorLiquidoDaTransacaoParaSubtrair = numeroDaParcelaRv == 1 ? transacao.ValorLiquidoParcela1 : transacao.ValorLiquidoDemaisParcelas;
      var parcelas = new List<TransacaoDeCartaoParcela>();

      parcelas.Add(new TransacaoDeCartaoParcela
      {
        NumeroParcela = numeroDaParcelaRv == 0M ? decimal.One.ToString("00") : numeroDaParcelaRv.ToString("00"),
        NumeroCartao = transacao.NumeroDoCartao,
        DataVencimento = transacao.DataVencimento,
        NumeroAutorizacao = transacao.NumeroAutorizacao,
        StatusCredito = transacao.StatusTransacao,
        ValorParcela = valorLiquidoDaTransacaoParaSubtrair
      });

      transacao.Parcelas = parcelas;
    }



    /// <summary>
    /// Only launch type "0" counts as revenue, and only revenue is mapped by product code. Credit
    /// "C" with an installment count above one becomes VendaAPrazo. "D", "V", "Q" and "B" are
    /// treated as cash debit.
    /// </summary>
    private static TipoDeOperacao ObterTipoDeOperacao(LinxPayCvComprovanteVendaV40 comprovante)
    {
      var tipoDeVenda = ObterTipoDeConciliacao(comprovante.TipoDeLancamento);
      // A revenue record whose product code is not one of the five listed falls out of this switch
      // into the checks below. For example, launch "0" with product "X" ends as
      // VendaAPrazoCredito.
      if (tipoDeVenda == TipoDeConciliacao.Receita)
        switch (comprovante.TipoDeProduto)
        {
          case "D": return TipoDeOperacao.VendaAvistaDebito;
          case "C": if (comprovante.NumeroParcelas > decimal.One) return TipoDeOperacao.VendaAPrazo; else return TipoDeOperacao.VendaAvistaCredito;
          case "V": return TipoDeOperacao.VendaAvistaDebito;
          case "Q": return TipoDeOperacao.VendaAvistaDebito;
          case "B": return TipoDeOperacao.VendaAvistaDebito;
        }

      // Launch type "2" is a payment whatever its product code. Other non-revenue types are mapped
      // by product below, and unknown codes default to VendaAPrazoCredito.
      if (comprovante.TipoDeLancamento.Equals("2"))
        return TipoDeOperacao.Pagamento;

      switch (comprovante.TipoDeProduto)
      {
        case "D": return TipoDeOperacao.VendaAPrazoDebito;
        case "C": return TipoDeOperacao.VendaAPrazoCredito;
        case "V": return TipoDeOperacao.VendaAPrazoDebito;
        case "Q": return TipoDeOperacao.VendaAPrazoDebito;
        case "B": return TipoDeOperacao.VendaAPrazoDebito;
      }
      return TipoDeOperacao.VendaAPrazoCredito;
    }

    private static TipoDeConciliacao ObterTipoDeConciliacao(string tipoDeLancamento)
    {
      // Only an exact "0" counts as revenue. Any other value, including null, "00" or "0" with
      // spaces, is an expense.
      string[] receita = { "0" };

      return receita.Contains(tipoDeLancamento) ? TipoDeConciliacao.Receita : TipoDeConciliacao.Despesa;
    }

    /// <summary>
    /// The layout-derived fields are always set. The file date comes from the first A0 record, and
    /// if no A0 record was parsed, DataEHoraDoArquivo keeps whatever value it already had.
    /// </summary>
    private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
    {
      this.ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = this.LayoutDeConciliacaoDeCartao.CodigoDoLayout;
      this.ConciliacaoDeCartao.Operadora = this.LayoutDeConciliacaoDeCartao.OperadoraCodigo;
      this.ConciliacaoDeCartao.NomeDoArquivo = this.NomeDoArquivo;
      this.ConciliacaoDeCartao.TipoDeConciliacao = this.LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
      var retorno = (LinxPayA0HeaderArquivoV40)listaDeRegistrosDoArquivoDeRetorno
        .FirstOrDefault(x => x.GetType() == typeof(LinxPayA0HeaderArquivoV40));

      if (retorno != null)
        this.ConciliacaoDeCartao.DataEHoraDoArquivo = retorno.DataDoArquivo;

      this.ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.LoteComHora;
    }
  }
}
