/*
 * Stores and reads bank collection slips (boletos) through LINQ to DB, and every call passes the
 * addon's BancoDeDados as the database to use. Reads merge filter objects into one AND-ed
 * expression, then apply optional paging, plus ordering by generation date when an order filter is
 * present. Writes insert rows and run bulk updates keyed by a list of Codigo values, and those
 * updates set flags, bump counters or cancel. Another group of methods uses reflection to turn a
 * boleto, or a document/installment, plus the local company into name-to-value dictionaries. When
 * a grouped boleto has no installments loaded, they are fetched through the installment
 * repository. The sample builders return fixed in-memory objects and do not touch the database.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros;
using LinqToDB;
using LinqToDB.Mapping;
using StatusEnum = MeldeVel.Infra.Arquivos.CobrancaBancaria.StatusDeBoletoEnum;
using BoletoEnum = MeldeVel.Infra.Arquivos.CobrancaBancaria.StatusDeBoletoEnum;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca
{
  /// <summary>
  /// Repository of BoletoDeCobranca rows. Queries, inserts and updates all target the database
  /// named by the addon rather than a fixed one.
  /// </summary>
  public class TodosOsBoletosDeCobranca : Repositorio<BoletoDeCobranca>, ITodosOsBoletosDeCobranca
  {
    /// <summary>
    /// Supplies the BancoDeDados value passed to every Executar, ObterPor and insert/update helper
    /// below.
    /// </summary>
    private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
    /// <summary>
    /// Used only to load a grouped boleto's installments when its Parcelas collection is empty.
    /// </summary>
    private readonly ITodosOsBoletoDeCobrancaParcela _todosOsBoletoDeCobrancaParcela;
    /// <summary>
    /// Default for the row limit and the skip count when the matching filter is absent. A limit of
    /// 0 means no Take is applied.
    /// </summary>
    private const int NumeroZero = 0;

    public TodosOsBoletosDeCobranca(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon, ITodosOsBoletoDeCobrancaParcela todosOsBoletoDeCobrancaParcela) : base(controleDeTransacao)
    {
      _bancoDeDadosAddon = bancoDeDadosAddon;
      _todosOsBoletoDeCobrancaParcela = todosOsBoletoDeCobrancaParcela;
    }

    /// <summary>
    /// Adds no fluent mapping for this repository.
    /// </summary>
    protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
    {
    }

    /// <summary>
    /// Loads every boleto whose Codigo is in the list, so an empty list yields no rows.
    /// </summary>
    public List<BoletoDeCobranca> ObterPor(List<int> boletoIds)
    {
      return ObterPor(_bancoDeDadosAddon.BancoDeDados, b => boletoIds.Contains(b.Codigo));
    }

    /// <summary>
    /// Looks up the single boleto for one document type, document id and installment, and all three
    /// must match.
    /// </summary>
    public BoletoDeCobranca ObterPor(int documentoId, int documentoTipo, int parcelaId)
    {
      return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, b => b.TipoDeDocumento == documentoTipo && b.DocumentoId == documentoId && b.ParcelaId == parcelaId);
    }

    /// <summary>
    /// Combines all filter expressions with AND and skips RegistrosPaginados rows. It then takes
    /// LimiteRegistro rows when that is above zero, and sorts by DataGeracaoBoleto only when an
    /// order filter exists.
    /// </summary>
    public List<BoletoDeCobranca> ObterPor(IFiltraBoletoCobranca[] filtros)
    {
      var expressao = MontaExpressaoDeFiltro(filtros);
      // Filters are found by exact runtime type, so a subclass does not set the limit. Example:
      // RegistrosPaginados 20 with LimiteRegistro 10 returns rows 21 to 30, and with no limit
      // filter every row after the first 20 comes back.
      var filtroPorLimitarLinha = filtros.FirstOrDefault(f => f.GetType() == typeof(FiltraBoletoCobrancaPorLimitarLinha)) as IFiltraBoletoCobrancaPorLimitarLinha;
      var limiteDeLinhas = filtroPorLimitarLinha?.LimiteRegistro ?? NumeroZero;

      var filtroPorTotalPaginados = filtros.FirstOrDefault(f => f.GetType() == typeof(FiltraBoletoCobrancaPorTotalPaginados)) as IFiltraBoletoCobrancaPorTotalPaginados;
      var linhasPaginadas = filtroPorTotalPaginados?.RegistrosPaginados ?? NumeroZero;

      // Only TipoOrdenacaoEnum.Asc sorts ascending, and any other value falls to the descending
      // branch.
      var filtroPorOrdenacao = filtros.FirstOrDefault(f => f.GetType() == typeof(FiltraBoletoCobrancaPorOrder)) as IFiltraBoletoCobrancaPorOrder;

      return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
      {
        IQueryable<BoletoDeCobranca> query = ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
          .Select(boe => boe);

        // The branches differ only in whether Where is applied. Without an order filter the skip
        // runs with no ORDER BY, so which rows form a page depends on the database's own order.
        if (expressao != null)
        {
          if (filtroPorOrdenacao == null)
            return limiteDeLinhas > 0
              ? query.Where(expressao).Skip(linhasPaginadas).Take(limiteDeLinhas).ToList()
              : query.Where(expressao).Skip(linhasPaginadas).ToList();

          if (filtroPorOrdenacao.TipoOrdenacao == TipoOrdenacaoEnum.Asc)
          {
            return limiteDeLinhas > 0
              ? query.Where(expressao).OrderBy(x => x.DataGeracaoBoleto).Skip(linhasPaginadas).Take(limiteDeLinhas).ToList()
              : query.Where(expressao).OrderBy(x => x.DataGeracaoBoleto).Skip(linhasPaginadas).ToList();
          }

          return limiteDeLinhas > 0
            ? query.Where(expressao).OrderByDescending(x => x.DataGeracaoBoleto).Skip(linhasPaginadas).Take(limiteDeLinhas).ToList()
            : query.Where(expressao).OrderByDescending(x => x.DataGeracaoBoleto).Skip(linhasPaginadas).ToList();
        }

        if (filtroPorOrdenacao == null)
          return limiteDeLinhas > 0 ? query.Skip(linhasPaginadas).Take(limiteDeLinhas).ToList() : query.Skip(linhasPaginadas).ToList();

        if (filtroPorOrdenacao.TipoOrdenacao == TipoOrdenacaoEnum.Asc)
        {
          return limiteDeLinhas > 0
            ? query.OrderBy(x => x.DataGeracaoBoleto).Skip(linhasPaginadas).Take(limiteDeLinhas).ToList()
            : query.OrderBy(x => x.DataGeracaoBoleto).Skip(linhasPaginadas).ToList();
        }

        return limiteDeLinhas > 0
          ? query.OrderByDescending(x => x.DataGeracaoBoleto).Skip(linhasPaginadas).Take(limiteDeLinhas).ToList()
          : query.OrderByDescending(x => x.DataGeracaoBoleto).Skip(linhasPaginadas).ToList();
      });
    }

    /// <summary>
    /// Counts with the same combined filter as ObterPor but applies no Skip or Take, so it gives
    /// the total that paged calls are drawn from.
    /// </summary>
    public int ContarPor(IFiltraBoletoCobranca[] filtros)
    {
      var expressao = MontaExpressaoDeFiltro(filtros);

      return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
      {
        var query = ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
          .Select(boe => boe);

        if (expressao != null)
          return query.Where(expressao).Count();

        return query.Count();
      });
    }

    /// <summary>
    /// Folds each filter's expression in with CombinarComAClausulaAnd and skips filters that return
    /// null. For example, filters A, null and B give A AND B. If no filter contributes, it returns
    /// null and callers query the whole table.
    /// </summary>
    private Expression<Func<BoletoDeCobranca, bool>> MontaExpressaoDeFiltro(IFiltraBoletoCobranca[] filtros)
    {
      Expression<Func<BoletoDeCobranca, bool>> expressao = null;
      foreach (var filtro in filtros)
      {
        var expressaoDoFiltro = filtro.ObterExpressaoParaFiltro();
        if (expressaoDoFiltro != null)
          expressao = expressao != null ? expressao.CombinarComAClausulaAnd(expressaoDoFiltro) : expressaoDoFiltro;
      }

      return expressao;
    }

    /// <summary>
    /// True when at least one boleto references the contract. The matching rows are loaded and
    /// counted as a list.
    /// </summary>
    public bool ExisteBoletoComContrato(int contratoId)
    {
      var qtd = ObterPor(_bancoDeDadosAddon.BancoDeDados, b => b.ContratoId == contratoId).Count;

      return qtd > 0;
    }

    /// <summary>
    /// Same check as above, keyed by company id instead of contract.
    /// </summary>
    public bool ExisteBoletoComAEmpresa(int empresaId)
    {
      var qtd = ObterPor(_bancoDeDadosAddon.BancoDeDados, b => b.EmpresaId == empresaId).Count;

      return qtd > 0;
    }

    /// <summary>
    /// Inserts the boleto and reads the generated identity, then a second call sets
    /// NumeroDeControle to that id as text (id 57 gives "57"). Whatever NumeroDeControle the object
    /// carried is overwritten in the row.
    /// </summary>
    public int Incluir(BoletoDeCobranca boleto)
    {
      int boletoId = Convert.ToInt32(IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, boleto));

      AtualizaNumeroDeControle(boletoId);

      return Convert.ToInt32(boletoId);
    }

    /// <summary>
    /// Same insert without the follow-up update, so the row keeps the NumeroDeControle the caller
    /// supplied.
    /// </summary>
    public int IncluirSemAtualizarControle(BoletoDeCobranca boleto)
    {
      var boletoId = Convert.ToInt32(IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, boleto));

      return Convert.ToInt32(boletoId);
    }

    /// <summary>
    /// Inserts the whole list in one IncluirBook call. This method neither reads back ids nor sets
    /// NumeroDeControle.
    /// </summary>
    public void Incluir(List<BoletoDeCobranca> boletosDeCobrancas)
    {
      IncluirBook(_bancoDeDadosAddon.BancoDeDados, boletosDeCobrancas.ToArray());
    }

    /// <summary>
    /// Updates only the NumeroDeControle column of the row with that Codigo.
    /// </summary>
    private void AtualizaNumeroDeControle(int boletoId)
    {
      Executar(_bancoDeDadosAddon.BancoDeDados,
               db => ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
                 .Where(t => t.Codigo == boletoId)
                 .Update(t => new BoletoDeCobranca
                 {
                   NumeroDeControle = boletoId.ToString()
                 }));
    }

    /// <summary>
    /// Saves all given boletos in one helper call.
    /// </summary>
    public void Atualizar(List<BoletoDeCobranca> boletos)
    {
      Atualizar(_bancoDeDadosAddon.BancoDeDados, boletos.ToArray());
    }

    /// <summary>
    /// Deletes all given boletos in one helper call.
    /// </summary>
    public void Remover(List<BoletoDeCobranca> boletos)
    {
      Remover(_bancoDeDadosAddon.BancoDeDados, boletos.ToArray());
    }

    /// <summary>
    /// Returns an in-memory sample boleto with fixed values and saves nothing. Codigo comes from
    /// the company's Codigo, DataDocumento and DataGeracaoBoleto are today at midnight, and
    /// DataVencimento is one month ahead at the current time of day.
    /// </summary>
    public BoletoDeCobranca ObterBoletoParaTeste(IEmpresaLocal empresaLocal)
    {
      var now = DateTime.Now;
      var boletoTeste = new BoletoDeCobranca
      {
        Codigo = empresaLocal.Codigo,
        NossoNumero = "00000000012345678",
        Status = (int)StatusEnum.AguardandoRegistro,
        Situacao = (int)BoletoEnum.Aberto,
        DocumentoId = 989898,
        ParceiroCodigo = "C0001",
        ContratoId = 1,
        EmpresaId = 1,
        DataDocumento = new DateTime(now.Year, now.Month, now.Day),
        DataVencimento = now.AddMonths(1),
        ParcelaId = 1,
        ValorDaParcela = 0.00m,
        ValorDeCorrecao = 0.00m,
        JurosContratual = 2,
        JurosDeMoraDoContrato = 1,
        MultaContratual = 20,
        ValorDeAbatimento = 0.00m,
        Desconto = 100,
        MultaPorAtraso = 2,
        JurosPorAtraso = 1,
        OutrasTaxas = 1,
        ValorDocumento = 10000,
        LinhaDigitavel = "03399918129910000000100115501017974850000050000",
        SerialDaNf = "777777",
        NumeroDeControle = "1000009",
        TipoDeDocumentoEnum = TipoDeDocumentoDeBoletoEnum.PrestacaoDeServico,
        ModalidadeEnum = ModalidadeDeBoletoEnum.Simples,
        Observacoes = "Observações",
        CodigoDoContasReceber = 32,
        SituacaoManual = true,
        ParcelasAgrupadas = false,
        NrImpressao = 1,
        NrEmailEnviado = 1,
        MoedaDoBoleto = "Moeda do boleto",
        MoedaEstrangeira = false,
        ParceiroNomeFantasia = "Parceiro fantasia",
        ParceiroNome = "Parceiro Nome",
        TipoDeDocumento = 13,
        BoletoGeradoPor = 2,
        BoletoSalvoPeloServico = false,
        DataGeracaoBoleto = new DateTime(now.Year, now.Month, now.Day),
        GeradoPorEnum = BoletoGeradoPorEnum.GeradoPeloControladorDeProdutos,
        ImpostoRetinoNoPagamento = 10.00m,
        LinhaDigitavelRecalculada = false,
        MeioDePagamento = "C_ITAU",
        Uf = "EX",
        Projeto = string.Empty,
        StatusEnum = StatusDeBoletoEnum.AguardandoRegistro,
        ModalidadeId = 1,
        NrBoletoEnviado = 0,
        NrDanfeEnviado = 0,
        NrXmlEnviado = 0,
        NumeroNfse = "9999",
        DocumentoSap = new DocumentoDoSap { NumeroRefCliente = "IMPORTAÇÂO DE NFE - 22222" },
        ErroAoEnviarEmail = false,
        TipoCobrancaEnum = TipoCobrancaEnum.Registro,
        InformacoesParcelas = "Parcela 1 Valor R$ 10000,00",
        TxIdPix = "9999",
        LinkUrlPix = "www.linkpagamento.com.br",
        InscricaoParceiro = "00.000.000/0000-00",
        InformacaoCobranca = "Informação da Cobrança",
        ObservacaoAbertura = "Observação Abertura",
        ObservacaoEncerramento = "Observação Encerramento"
      };

      return boletoTeste;
    }

    /// <summary>
    /// Returns an in-memory sample document/installment tied to the company's database and branch.
    /// Its dates are built the same way as the sample boleto's.
    /// </summary>
    public DocumentoOuParcela ObterDocumentoOuParcelaParaTeste(IEmpresaLocal empresaLocal)
    {
      var now = DateTime.Now;
      var docParcTeste = new DocumentoOuParcela
      {
        BancoDeDados = empresaLocal.BancoDeDados,
        DocumentoId = 989898,
        ParceiroCodigo = "C0001",
        ParceiroNome = "Parceiro Nome",
        EmpresaId = 1,
        DataDocumento = new DateTime(now.Year, now.Month, now.Day),
        DataLancamento = new DateTime(now.Year, now.Month, now.Day),
        VencimentoDaParcela = now.AddMonths(1),
        ParcelaId = 1,
        ValorTotal = 1000,
        ValorTotalFc = 10m,
        EstadoUf = "GO",
        SerialDaNota = "777777",
        TipoDeDocumentoEnum = TipoDeDocumentoDeBoletoEnum.PrestacaoDeServico,
        ModeloDaNota = "NFS-e",
        Observacao = "Observações",
        FilialId = empresaLocal.CodigoDaFilial,
        MoedaCodigo = "Moeda da nota",
        BoletoSalvoPeloServico = false,
        FormaDePagamento = "C_ITAU",
        Projeto = "Projeto",
        NumeroNfse = "9999",
        SerieStr = "Serie da nota",
        QueryNfse = "Query Nfse",
        InscricaoParceiro = "00.000.000/0000-00",
        ObservacaoAbertura = "Observação Abertura",
        ObservacaoEncerramento = "Observação Encerramento"
      };

      return docParcTeste;
    }

    /// <summary>
    /// Lists the property names of the boleto's runtime type as pairs with the name on both sides,
    /// leaving out Parcelas, Historicos and DocumentoSap. Unless somenteBoleto is set, it appends
    /// NomeDaEmpresa and BancoDeDados for the company pass. A null boleto is replaced by a new
    /// instance only to read its properties.
    /// </summary>
    public List<KeyValuePair<string, string>> ObterCampos(BoletoDeCobranca boleto = null, bool somenteBoleto = false)
    {
      if (boleto == null)
        boleto = new BoletoDeCobranca();
      List<string> camposParaIgnorar = new List<string>()
      {
        "Parcelas",
        "Historicos",
        "DocumentoSap",
      };

      PropertyInfo[] propriedadesDoBoleto = boleto.GetType().GetProperties();

      // ToDictionary needs unique names. Converting back to a list lets the company entries be
      // appended.
      var campos = propriedadesDoBoleto
        .Where(p => !camposParaIgnorar.Contains(p.Name))
        .ToDictionary(c => c.Name, c => c.Name)
        .ToList();

      if (somenteBoleto) return campos;

      var adicionaItemAEmpresa = new KeyValuePair<string, string>("NomeDaEmpresa", "NomeDaEmpresa");
      var adicionaItemABDEmpresa = new KeyValuePair<string, string>("BancoDeDados", "BancoDeDados");

      campos.Add(adicionaItemAEmpresa);
      campos.Add(adicionaItemABDEmpresa);

      return campos;
    }

    /// <summary>
    /// Returns the Codigo of the first boleto with that contract and NossoNumero, or 0 when none
    /// exists, so 0 means "not found".
    /// </summary>
    public int ExisteBoletoComContratoENossoNumero(int contratoId, string nossoNumero)
    {
      return Executar(_bancoDeDadosAddon.BancoDeDados,
        db => db.GetTable<BoletoDeCobranca>().FirstOrDefault(f => f.ContratoId == contratoId && f.NossoNumero == nossoNumero)?.Codigo ?? 0);
    }

    /// <summary>
    /// Takes the boleto with the highest Codigo in the contract and returns its NossoNumero. A
    /// contract with no boletos, or a null or empty NossoNumero, gives an empty string.
    /// </summary>
    public string ObterMaiorNossoNumeroDoContrato(int contratoId, bool semDigito = true)
    {
      return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
      {
        // The int? cast lets Max yield null for a contract with no rows, and the next query then
        // simply finds nothing.
        var boletoIdMax = ObterTabela<BoletoDeCobranca>(db)
          .Where(m => m.ContratoId == contratoId)
          .Max(m => (int?)m.Codigo);

        var iBoletoDeCobrancas = ObterTabela<BoletoDeCobranca>(db)
          .Where(m => m.Codigo == boletoIdMax)
          .Select(x => x.NossoNumero);

        var nossoNumero = iBoletoDeCobrancas.FirstOrDefault();

        if (string.IsNullOrEmpty(nossoNumero))
          return string.Empty;

        // With semDigito the last character is dropped, so "123456" becomes "12345".
        return semDigito ?
          string.Join("", nossoNumero.Reverse().Skip(1).Reverse()) :
          nossoNumero;
      });
    }

    /// <summary>
    /// Adds 1 to NrImpressao of each listed boleto in one UPDATE, computed from the stored value
    /// rather than from loaded objects.
    /// </summary>
    public void AtualizarBoletoComoImpresso(List<int> boletoIds)
    {
      Executar(_bancoDeDadosAddon.BancoDeDados,
        db => ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
          .Where(t => boletoIds.Contains(t.Codigo))
          .Update(t => new BoletoDeCobranca
          {
            NrImpressao = t.NrImpressao + 1,
          }));
    }

    /// <summary>
    /// Sets BoletoSalvoPeloServico for the listed ids without touching any counter.
    /// </summary>
    public void AtualizarBoletoComoSalvoNoDisco(List<int> boletoIds)
    {
      Executar(_bancoDeDadosAddon.BancoDeDados,
        db => ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
          .Where(t => boletoIds.Contains(t.Codigo))
          .Update(t => new BoletoDeCobranca
          {
            BoletoSalvoPeloServico = true
          }));
    }

    /// <summary>
    /// Combines the two previous updates in one statement: the boleto is marked as saved and gets
    /// one more print.
    /// </summary>
    public void AtualizarBoletoComoExportadoEmLote(List<int> boletoIds)
    {
      Executar(_bancoDeDadosAddon.BancoDeDados,
        db => ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
          .Where(t => boletoIds.Contains(t.Codigo))
          .Update(t => new BoletoDeCobranca
          {
            BoletoSalvoPeloServico = true,
            NrImpressao = t.NrImpressao + 1
          }));
    }

    /// <summary>
    /// Adds one to both email counters and stamps DataDeEnvio with the current time.
    /// ErroAoEnviarEmail is left unchanged.
    /// </summary>
    public void AtualizarBoletoComoEnviadoPorEmail(List<int> boletoIds)
    {
      Executar(_bancoDeDadosAddon.BancoDeDados,
        db => ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
          .Where(t => boletoIds.Contains(t.Codigo))
          .Update(t => new BoletoDeCobranca
          {
            NrEmailEnviado = t.NrEmailEnviado + 1,
            NrBoletoEnviado = t.NrBoletoEnviado + 1,
            DataDeEnvio = DateTime.Now
          }));
    }

    /// <summary>
    /// Only sets the error flag, so counters and DataDeEnvio stay as they were.
    /// </summary>
    public void AtualizarBoletoComoErroNoEnvioDoEmail(List<int> boletoIds)
    {
      Executar(_bancoDeDadosAddon.BancoDeDados,
        db => ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
          .Where(t => boletoIds.Contains(t.Codigo))
          .Update(t => new BoletoDeCobranca
          {
            ErroAoEnviarEmail = true
          }));
    }

    /// <summary>
    /// Sets Status to Cancelado for the listed ids and marks Observacoes, writing "Cancelado" when
    /// it was null or empty.
    /// </summary>
    public void Cancelar(List<int> boletosIds, string motivoCancelamento)
    {
      Executar(_bancoDeDadosAddon.BancoDeDados,
        db => ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
          .Where(t => boletosIds.Contains(t.Codigo))
          .Update(t => new BoletoDeCobranca
          {
            Status = (int) StatusEnum.Cancelado,
            Observacoes = string.IsNullOrEmpty(t.Observacoes)
              ? "Cancelado"
              : t.Observacoes.Substring(0, 235) + " - Cancelado"
          }));
    }

    /// <summary>
    /// True when a boleto that is neither Cancelado nor Baixado covers the document type, document
    /// id and installment. It can match directly or through a grouped installment row, in any
    /// company that shares empresaLocal's BancoDeDados.
    /// </summary>
    public bool ExisteBoletoNaoCanceladoParaNota(EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento, int parcelaId)
    {
      return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
      {
        // Collects the codes of every company registered with the same BancoDeDados, so a boleto
        // issued by a sibling company also counts.
        var empresasIds = ObterTabela<EmpresaLocal>(db, null)
          .Where(e => e.BancoDeDados == empresaLocal.BancoDeDados)
          .Select(x => x.Codigo)
          .ToList();

        // Boletos with these statuses are ignored by the check.
        var listaStatusCancelado = new List<int> { (int) StatusEnum.Cancelado, (int) StatusEnum.Baixado};

        // Projects direct boletos into the installment shape so both sources can be unioned.
        var queryBoletos = ObterTabela<BoletoDeCobranca>(db, null)
          .Select(boe => new BoletoDeCobrancaParcela
          {
            EmpresaId = boe.EmpresaId,
            DocumentoId = boe.DocumentoId,
            TipoDocumento = boe.TipoDeDocumento,
            Parcela = boe.ParcelaId,
            Status = boe.Status,
          });

        // GroupJoin followed by SelectMany works as an inner join: each boleto yields one row per
        // linked installment and carries the boleto's Status. An installment with EmpresaId 0
        // takes the boleto's company.
        var queryParcelas = ObterTabela<BoletoDeCobranca>(db, null)
          .GroupJoin(ObterTabela<BoletoDeCobrancaParcela>(db, null), 
             boe => boe.Codigo,
             bolP => bolP.BoletoId,
             (boe, parc) => new
             {
               boe, parc
             })
          .SelectMany(parc => parc.parc, (boeParc, parcela) => new BoletoDeCobrancaParcela
        {
          EmpresaId = parcela.EmpresaId != 0 ? parcela.EmpresaId : boeParc.boe.EmpresaId,
          DocumentoId = parcela.DocumentoId,
          TipoDocumento = parcela.TipoDocumento,
          Parcela = parcela.Parcela,
          Status = boeParc.boe.Status,
        });

        var query = queryBoletos.Union(queryParcelas);

        // A single matching row from either source makes the count above zero.
        return query.Count(t => empresasIds.Contains(t.EmpresaId)
                                && t.DocumentoId == idDoDocumento.DocumentoId
                                && t.TipoDocumento == idDoDocumento.TipoDoDocumento
                                && !listaStatusCancelado.Contains(t.Status) 
                                && t.Parcela == parcelaId) > 0;
      });
    }

    /// <summary>
    /// Builds the installment text. Non-blank stored InformacoesParcelas wins. An ungrouped boleto
    /// gives one line from its own serial, installment and value. A grouped boleto gives one line
    /// per installment, ordered by DocumentoId, with values in pt-BR currency. Each line ends in
    /// &lt;br&gt;.
    /// </summary>
    private string ObterMensagemInformacoesParcelas(BoletoDeCobranca boletoTeste)
    {
      string mensagem;

      if (!string.IsNullOrEmpty(boletoTeste.InformacoesParcelas?.Trim()))
        mensagem = boletoTeste.InformacoesParcelas;
      else if (!boletoTeste.ParcelasAgrupadas)
      {
        mensagem = $"NF {boletoTeste.SerialDaNf} Parcela {boletoTeste.ParcelaId}, Valor: {boletoTeste.ValorDaParcela}<br>";
      }
      else
      {

        var mensagemAux = string.Empty;

        // Loads installments only when the collection is empty, and the loaded list stays on the
        // boleto. Parcelas must not be null here.
        if (!boletoTeste.Parcelas.Any())
          boletoTeste.Parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boletoTeste.Codigo);

        foreach (var parc in boletoTeste.Parcelas.OrderBy(c => c.DocumentoId))
        {
          var valor = parc.ValorDaParcela.ToString("C2", CultureInfo.CreateSpecificCulture("pt-BR"));
          mensagemAux += $"NF {parc.SerialNota} Parcela {parc.Parcela} Valor:{valor}<br>";
        }

        // Side effect: fills ValorBrutoParcelas when it is zero. For example, ValorDaParcela 900
        // with ImpostoRetinoNoPagamento 100 gives 1000.
        if (boletoTeste.ValorBrutoParcelas == 0)
          boletoTeste.ValorBrutoParcelas = boletoTeste.ValorDaParcela + boletoTeste.ImpostoRetinoNoPagamento;

        mensagem = mensagemAux;
      }

      return mensagem;
    }

    /// <summary>
    /// For a grouped boleto whose field map has SerialDaNf, replaces that entry with the
    /// installments' invoice serials joined by ", ", for example "101, 102". Installments are
    /// loaded lazily as above.
    /// </summary>
    private void PreencherSerialAgrupadoSeNescessario(BoletoDeCobranca boletoTeste, Dictionary<string, object> listaDeCampos)
    {
      if (!listaDeCampos.ContainsKey("SerialDaNf"))
        return;

      if (!boletoTeste.ParcelasAgrupadas)
        return;

      if (!boletoTeste.Parcelas.Any())
        boletoTeste.Parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boletoTeste.Codigo);

      var serialNotas =
        string.Join(", ", boletoTeste.Parcelas.Select(x => x.SerialNota));

      listaDeCampos["SerialDaNf"] = serialNotas;
    }

    /// <summary>
    /// Builds a name-to-value map. Boleto property values come first. Unless somenteBoleto is set,
    /// empresaLocal then fills only keys not yet present, so a name found on both keeps the
    /// boleto's value. boletoTeste must not be null.
    /// </summary>
    public Dictionary<string, object> ObterCamposDoBoletoEValor(BoletoDeCobranca boletoTeste, EmpresaLocal empresaLocal, bool somenteBoleto = false)
    {
      var campos = ObterCampos(boletoTeste, somenteBoleto);
      var camposParaODocumento = new Dictionary<string, object>();
      foreach (var campo in campos)
      {
        // Names with no matching property on the boleto are skipped here and may be filled by the
        // company loop.
        var propriedadeDoBoleto = boletoTeste.GetType().GetProperty(campo.Key);
        
        if (propriedadeDoBoleto != null && !camposParaODocumento.ContainsKey(propriedadeDoBoleto.Name))
          camposParaODocumento.Add(campo.Key, propriedadeDoBoleto.GetValue(boletoTeste));
      }

      // Both overrides run after the raw copy and before the early return, so they also apply when
      // somenteBoleto is true.
      PreencherSerialAgrupadoSeNescessario(boletoTeste, camposParaODocumento);

      if (camposParaODocumento.ContainsKey("InformacoesParcelas"))
        camposParaODocumento["InformacoesParcelas"] = ObterMensagemInformacoesParcelas(boletoTeste);

      if (somenteBoleto)
        return camposParaODocumento;

      foreach (var campo in campos)
      {
        // A null empresaLocal yields null, so every company field is skipped.
        var propriedade = empresaLocal?.GetType().GetProperty(campo.Key);

        if (propriedade != null && !camposParaODocumento.ContainsKey(propriedade.Name))
          camposParaODocumento.Add(campo.Key, propriedade.GetValue(empresaLocal));
      }

      return camposParaODocumento;
    }

    /// <summary>
    /// Same two-pass merge for a document or installment, but without the serial or
    /// installment-text overrides.
    /// </summary>
    public Dictionary<string, object> ObterCamposDoDocumentoOuParcelaEValor(DocumentoOuParcela documentoOuParcela, EmpresaLocal empresaLocal, bool somenteDocumentoOuParcela = false)
    {
      // The static type DocumentoOuParcela selects the ObterCampos overload below.
      var campos = ObterCampos(documentoOuParcela, somenteDocumentoOuParcela);
      var camposParaODocumento = new Dictionary<string, object>();
      foreach (var campo in campos)
      {
        var propriedadeDoBoleto = documentoOuParcela.GetType().GetProperty(campo.Key);

        if (propriedadeDoBoleto != null && !camposParaODocumento.ContainsKey(propriedadeDoBoleto.Name))
          camposParaODocumento.Add(campo.Key, propriedadeDoBoleto.GetValue(documentoOuParcela));
      }

      if (somenteDocumentoOuParcela)
        return camposParaODocumento;

      foreach (var campo in campos)
      {
        var propriedade = empresaLocal?.GetType().GetProperty(campo.Key);

        if (propriedade != null && !camposParaODocumento.ContainsKey(propriedade.Name))
          camposParaODocumento.Add(campo.Key, propriedade.GetValue(empresaLocal));
      }

      return camposParaODocumento;
    }

    /// <summary>
    /// Same name listing as the boleto overload, with its own exclusion list for document
    /// properties.
    /// </summary>
    public List<KeyValuePair<string, string>> ObterCampos(DocumentoOuParcela documentoOuParcela = null,
      bool somenteDocumentoOuParcela = false)
    {
      if (documentoOuParcela == null)
        documentoOuParcela = new DocumentoOuParcela();

      List<string> camposParaIgnorar = new List<string>()
      {
        "ContratoBancario",
        "TipoDeItemServicoId",
        "TipoDeItemServicoEnum",
        "StatusBoletoEnum",
        "StatusDanfeEnum",
        "StatusXmlEnum",
      };

      PropertyInfo[] propriedadesDaNota = documentoOuParcela.GetType().GetProperties();

      var campos = propriedadesDaNota
        .Where(c => !camposParaIgnorar.Contains(c.Name))
        .ToDictionary(c => c.Name, c => c.Name)
        .ToList();

      if (somenteDocumentoOuParcela) return campos;

      var adicionaItemAEmpresa = new KeyValuePair<string, string>("NomeDaEmpresa", "NomeDaEmpresa");
      var adicionaItemABDEmpresa = new KeyValuePair<string, string>("BancoDeDados", "BancoDeDados");

      campos.Add(adicionaItemAEmpresa);
      campos.Add(adicionaItemABDEmpresa);

      return campos;
    }

    /// <summary>
    /// Returns boletos with no qualifying history row for the template, optionally filtered and
    /// limited. There is no paging or ordering here.
    /// </summary>
    public List<BoletoDeCobranca> ObterPorTemplate(IFiltraBoletoCobranca[] filtros, int templateId, bool chamadoPeloServico = false)
    {
      var expressao = MontaExpressaoDeFiltro(filtros);
      var filtroPorLimitarLinha = filtros.FirstOrDefault(f => f.GetType() == typeof(FiltraBoletoCobrancaPorLimitarLinha)) as IFiltraBoletoCobrancaPorLimitarLinha;
      var limiteDeLinhas = filtroPorLimitarLinha?.LimiteRegistro ?? NumeroZero;

      return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
      {
        var query = ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
          .Select(boe => boe);
        var validaErroTemplate = chamadoPeloServico;

        var queryBolHist = ObterTabela<BoletoDeCobrancaHistorico>(db, _bancoDeDadosAddon.BancoDeDados)
          .Where(hist => hist.TemplateId == templateId)
          .Select(hist => new
          {
            BoletoId = hist.BoletoId,
            ErroEnvioEmailTemplate = hist.ErroEnvioEmailTemplate
          });

        // Outside the service, validaErroTemplate is false, so only history rows without an email
        // error exclude a boleto, and boletos whose template email failed come back again. When
        // called by the service, any history row for the template excludes the boleto.
        if (!chamadoPeloServico)
          queryBolHist = queryBolHist.Where(c => c.ErroEnvioEmailTemplate == validaErroTemplate);

        // A boleto is dropped when any remaining history row points to its Codigo.
        var bolEnvioEmail = query.Where(c => !queryBolHist.Any(x => c.Codigo == (int)x.BoletoId));

        if (expressao != null)
          return limiteDeLinhas > 0 ? bolEnvioEmail.Where(expressao).Take(limiteDeLinhas).ToList() 
            : bolEnvioEmail.Where(expressao).ToList();

        return limiteDeLinhas > 0 ? bolEnvioEmail.Take(limiteDeLinhas).ToList()
          : bolEnvioEmail.ToList();
      });
    }

    /// <summary>
    /// Loads the boletos belonging to any of the listed contracts.
    /// </summary>
    public List<BoletoDeCobranca> ObterPorContratos(List<int> contratoIds)
    {
      return ObterPor(_bancoDeDadosAddon.BancoDeDados, b => contratoIds.Contains(b.ContratoId));
    }

    /// <summary>
    /// Stamps only DataEnvioRecorrente, leaving the regular email counters unchanged.
    /// </summary>
    public void AtualizarBoletoComoEnviadoPorEmailRecorrente(List<int> boletoIds)
    {
      Executar(_bancoDeDadosAddon.BancoDeDados,
        db => ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
          .Where(t => boletoIds.Contains(t.Codigo))
          .Update(t => new BoletoDeCobranca
          {
            DataEnvioRecorrente = DateTime.Now
          }));
    }
  }
}
