/*
 * Turns boletos into payment-approval documents for one approving user, and builds the boleto
 * search filter from an approval filter. ObterDocumentosAprovacaoDosBoletos loads the user's
 * existing signatures in batches and drops boletos the user already signed or that exceed a value
 * limit. It then fills in address and fiscal data, loads the linked parcels and converts each
 * boleto with ConverteBoletoEmDocumentoAprovacao. That conversion maps fields through lookup
 * collections held on the service, then lets AtribuirValoresDeJurosEMultaPelaParcela overwrite
 * interest and fine. The shared branch-contract filter field is modified here before each query.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Arquivos.Bancos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
  public partial class ServicoAprovacaoPagamento : IServicoAprovacaoPagamento
  {
    private List<DocumentoAprovacaoPagamento> ObterDocumentosAprovacaoDosBoletos(List<Boleto> boletos, AdministracaoAprovacaoLinha aprovacaoUsuario)
    {
      var documentosAprovacao = new List<DocumentoAprovacaoPagamento>();
      // Keys are compared as strings because signature records expose CodigoDocumento, which is
      // matched against BoeKey.ToString() throughout.
      var totalBoletosPagamentoIds = boletos.Select(x => x.BoeKey.ToString()).ToList();

      var contador = 0;
      // Signatures are queried in slices of at most this many keys; for 2500 boletos the loop
      // queries 1000, 1000 and 500, with contador going 0, 1000, 2000, 2500.
      var qtdPesquisa = 1000;
      var listaAssinaturasAprovacao = new List<AssinaturasAprovacao>();
      while(contador < totalBoletosPagamentoIds.Count)
      {
        var parametrosDeBusca = totalBoletosPagamentoIds.Skip(contador).Take(qtdPesquisa).ToList();
        var registros = _todasAsAssinaturasAprovacao.ObterPor(parametrosDeBusca, aprovacaoUsuario.Usuario); 
        listaAssinaturasAprovacao.AddRange(registros);

        // Advancing by the slice's real size ends the loop on the short last slice; an empty
        // boleto list runs no query at all.
        contador += parametrosDeBusca.Count;
      }

      // Default selection: boletos at or under the user's overall limit that this user has not
      // signed yet.
      var boletosPagamentosFiliaisPermitidas = boletos
        .Where(b => b.BoeSum <= aprovacaoUsuario.ValorLimitePrevisao && !listaAssinaturasAprovacao.Select(x => x.CodigoDocumento).ToList().Contains(b.BoeKey.ToString()))
        .ToList();

      // Branch-level limits take over only when at least one branch of the user has a positive
      // limit.
      if(aprovacaoUsuario.Filiais.Exists(c => c.ValorLimitePrevisao > 0))
      {
        var documentosEmLote = new List<Boleto>();

        // The injected filter instance is reused, so its branch list is overwritten on every call
        // before the contract query.
        _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = aprovacaoUsuario.Filiais.Select(c => c.FilialCodigo).ToList();
        var filtrosDeBusca = new List<IFiltraContratoBancarioDePagamento> { _filtraContratoBancarioDePagamentoPorFilial };
        
        var grupoContratosPorFilial = _servicoDoContrato.ObterPor(filtrosDeBusca.ToArray(), false).GroupBy(c => c.CodigoDaFilial);

        foreach(var filial in aprovacaoUsuario.Filiais)
        {
          // Branches with no contracts add nothing and are skipped.
          var contratosDeUmaFilial = grupoContratosPorFilial.FirstOrDefault(c => c.Key == filial.FilialCodigo);
          if(contratosDeUmaFilial == null)
            continue;

          var contratosIdsDeUmaFilial = contratosDeUmaFilial.Select(c => c.Codigo).ToList();

          // A branch limit of zero or less falls back to the user's limit. With a branch limit of
          // 500 and a user limit of 2000, an 800 boleto on that branch's contract is excluded;
          // with a branch limit of 0 it is kept.
          documentosEmLote.AddRange(
            boletos.Where(
              b =>
                contratosIdsDeUmaFilial.Contains(b.CodigoDoContrato)
                && b.BoeSum <= (filial.ValorLimitePrevisao > 0 ? filial.ValorLimitePrevisao : aprovacaoUsuario.ValorLimitePrevisao)
                && !listaAssinaturasAprovacao.Select(x => x.CodigoDocumento).Contains(b.BoeKey.ToString())
                )
            );
        }

        // If the branch pass found anything, its list replaces the default one, so boletos whose
        // contracts belong to none of the user's branches drop out; if it found nothing, the
        // default list stays.
        if(documentosEmLote.Any())
          boletosPagamentosFiliaisPermitidas = documentosEmLote;

        //OBSERVACAO: obtem dados complementares (endereco e dados fiscais)
      }

      // Runs on the selected boletos before conversion so the documents see the filled-in data.
      _servicoDeOrdemDePagamento.PreencherEnderecoEDadosFiscaisBoletos(boletosPagamentosFiliaisPermitidas);

      var boletosDosPagamentosDasFiliaisPermitidas = boletosPagamentosFiliaisPermitidas.Select(boleto => boleto.BoeNum).ToList();
      // Parcels for all selected boletos are loaded in one call and matched below by
      // CodigoDoPagamento against BoeNum.
      var parcelaDosBoletos = _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(boletosDosPagamentosDasFiliaisPermitidas);
      boletosPagamentosFiliaisPermitidas.ForEach(boletoAserConvertidoEmDocumentoAprovacao =>
      {
        var parcelas = parcelaDosBoletos.Where(parcela => parcela.CodigoDoPagamento == boletoAserConvertidoEmDocumentoAprovacao.BoeNum);
        var documento = ConverteBoletoEmDocumentoAprovacao(boletoAserConvertidoEmDocumentoAprovacao, parcelas.ToList());

        documentosAprovacao.Add(documento);
      });

      return documentosAprovacao;
    }

    /// <summary>
    /// Builds one approval document; a contract or branch missing from the cached lists yields
    /// empty text rather than an error.
    /// </summary>
    private DocumentoAprovacaoPagamento ConverteBoletoEmDocumentoAprovacao(Boleto boleto, List<Parcela> parcelas)
    {
      var contrato = _todosContratos.FirstOrDefault(x => x.Codigo == boleto.CodigoDoContrato);
      var filial = _filiais.FirstOrDefault(f => f.Codigo == boleto.CodigoDaFilial);
      // These lookups are read without null checks. An unmatched key gives a default entry whose
      // null Value becomes an empty string through ??.
      var situacaoBoleto = _situacoesDosBoletos.FirstOrDefault(s => s.Key == boleto.SituacaoDoBoleto);
      var boletoStatus = _boletoStatusString.FirstOrDefault(s => s.Key == boleto.BoeStatus);

      // Generation and posting dates both take CreateDate. Due and payment dates both take
      // DueDate.
      var documentoAprovacao = new DocumentoAprovacaoPagamento
      {
        CodigoChave = boleto.BoeKey,
        Numero = boleto.BoeNum.ToString(),
        Assinaturas = boleto.QuantidadeAssinaturas,
        ContratoOrigem = contrato?.DescricaoComContaEBanco ?? "",
        ChavePix = boleto.ChavePix,
        CodigoBarras = boleto.CodigoBarras,
        DataGeracao = boleto.CreateDate,
        DataLancamento = boleto.CreateDate,
        DataVencimento = boleto.DueDate,
        DataPagamento = boleto.DueDate,
        Filial = filial != null ? $"{filial.Codigo} - {filial.NomeDaEmpresa}" : "",
        LinhaDigitavel = boleto.LinhaDigitavel,
        Situacao = situacaoBoleto.Value ?? "",
        Status = boletoStatus.Value ?? "",
      };

      var segmento = _segmentosDosBoletos.FirstOrDefault(x => x.Key == boleto.SegmentoDoBoleto);
      documentoAprovacao.SegmentoBoleto = segmento.Value ?? "";


      // Agency "1234" with digit "5" gives "1234-5"; without a digit it gives "1234", and without
      // a contract "".
      documentoAprovacao.AgenciaOrigem = string.IsNullOrEmpty(contrato?.AgenciaDigito) ? contrato?.Agencia ?? "" : contrato.Agencia + "-" + contrato.AgenciaDigito;
      documentoAprovacao.BancoOrigem = contrato?.CodigoDoBanco;
      // Unlike the agency, a missing contract leaves the account null instead of "".
      documentoAprovacao.ContaOrigem = string.IsNullOrEmpty(contrato?.ContaDigito) ? contrato?.ContaCorrente : contrato?.ContaCorrente + "-" + contrato?.ContaDigito;
      documentoAprovacao.CodigoReceita = boleto.CodigoDaReceita;
      documentoAprovacao.IdentificadorFgts = boleto.IdentificadorFgts;
      documentoAprovacao.InscricaoTerceiro = boleto.InscricaoTerceiro;
      documentoAprovacao.NomeTerceiro = boleto.NomeDoTerceiro;
      documentoAprovacao.ParceiroCodigo = boleto.CardCode;
      documentoAprovacao.ParceiroNome = boleto.CardName;
      // Every document built from a boleto is marked with origin "PRE".
      documentoAprovacao.OrigemPag = "PRE";
      documentoAprovacao.TotalPagamento = boleto.BoeSum;
      documentoAprovacao.ValorExtenso = boleto.TotalWords;
      // These are provisional and are replaced by the parcel sums for most payment types.
      documentoAprovacao.ValorJuros = boleto.ValorDeJuros;
      documentoAprovacao.ValorMulta = boleto.ValorDeMulta;
      
      // The segmento variable is reused here for the bank payment-form lookup.
      segmento = _formaDePagamentoBanco.FirstOrDefault(x => x.Key == boleto.FormaDePagamentoBanco);
      documentoAprovacao.FormaPagamentoBanco = segmento.Value ?? "";
      
      documentoAprovacao.BancoCodigo = boleto.CodigoBanco;
      documentoAprovacao.NumeroDaConta = boleto.FavorecidoConta;
      documentoAprovacao.NumeroAgencia = boleto.FavorecidoAgencia;
      var documentoAprovacaoTipoTransferencia = _tiposDeTransferencia.FirstOrDefault(t => t.Codigo == boleto.TipoTransf);
      documentoAprovacao.TipoTransferencia = documentoAprovacaoTipoTransferencia?.Descricao;
      documentoAprovacao.ValorPrincipal = boleto.ValorPrincipal;
      var tipoMeioPagamento = _tiposMeiosPagamento.FirstOrDefault(m => m.Codigo == boleto.TipoMeioPagamento);
      documentoAprovacao.MeioDePagamento = tipoMeioPagamento?.Descricao;

      documentoAprovacao.QrCodePix = boleto.QrCodePix;
      // Stays null when the Pix key type is not in the list.
      documentoAprovacao.TipoChavePix = _tipoChavePix.FirstOrDefault(t => t.ID == boleto.TipoChavePix)?.Description;
      documentoAprovacao.TxIdPix = boleto.TxIdPix;
      documentoAprovacao.ContasPagar = boleto.PmntNum;
      documentoAprovacao.CodigoBeneficiario = boleto.BeneficiarioDePagamento;
      documentoAprovacao.SituacaoEnum = boleto.BoletoSituacaoEnum;
      documentoAprovacao.Observacao = boleto.Observacao;
      documentoAprovacao.CentrosDeCusto = boleto.CentrosDeCusto;
      documentoAprovacao.DonoTitularNome = boleto.DonoTitularNome;
      documentoAprovacao.Usuario = boleto.Usuario;

      // Must run after the field mapping, since it overwrites ValorJuros and ValorMulta.
      AtribuirValoresDeJurosEMultaPelaParcela(documentoAprovacao, boleto, parcelas);

      return documentoAprovacao;
    }

    private void AtribuirValoresDeJurosEMultaPelaParcela(DocumentoAprovacaoPagamento documentoAprovacao, Boleto boleto, List<Parcela> parcelas)
    {
      // Taxes without a barcode keep the boleto's own interest and fine.
      if (boleto.TipoMeioPagamentoEnum == TiposDeMeioPagamento.TributoSemCodigoDeBarras)
        return;

      // Other types take the summed parcel values; with no linked parcels both become 0.
      documentoAprovacao.ValorJuros = parcelas.Sum(parcela => parcela.ValorDoJurosMora);
      documentoAprovacao.ValorMulta = parcelas.Sum(parcela => parcela.ValorMulta);
    }

    private Administracoes.Boletos.Filtros.FiltroBoletoPagamento ObterFiltrosBoleto(FiltroAprovacaoPagamento filtro, AdministracaoAprovacaoLinha aprovacaoUsuario)
    {
      // Branch, contract and partner are added only when given, so an absent value leaves that
      // criterion unset.
      var filiaisPermitidas = ObterFiliais(filtro, aprovacaoUsuario);
      var filtrosDeBusca = new Administracoes.Boletos.Filtros.FiltroBoletoPagamento();
      if (filiaisPermitidas.Any())
      {
        filtrosDeBusca.FilialIds = filiaisPermitidas;
      }
      if (filtro.ContratoCodigo > 0)
      {
        filtrosDeBusca.ContratoCodigo = filtro.ContratoCodigo;
      }

      if (!string.IsNullOrEmpty(filtro.ParceiroCodigo))
      {
        filtrosDeBusca.ParceiroCodigo = filtro.ParceiroCodigo;
      }

      // When no situation is requested, a single -1 entry is sent in place of an empty list.
      filtrosDeBusca.SituacaoIds = filtro.SituacaoIds.Any() ? filtro.SituacaoIds : new List<int> { -1 };

      filtrosDeBusca.VencimentoInicio = filtro.DataDeInicio;
      filtrosDeBusca.VencimentoTermino = filtro.DataDeTermino;
      // The search is always limited to boletos with status Gerado.
      filtrosDeBusca.StatusIds = new List<int> { (int)BoletoStatus.Gerado };

      return filtrosDeBusca;
    }
  }
}
