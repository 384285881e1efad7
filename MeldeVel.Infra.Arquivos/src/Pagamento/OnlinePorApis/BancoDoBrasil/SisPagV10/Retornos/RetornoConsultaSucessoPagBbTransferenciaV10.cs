/*
 * Shapes the successful answer to a query for a transfer or Pix payment: the shared header, extra
 * debit, card, request and file fields, and a Pix occurrence count kept as a string. Items can be
 * stored in either of two lists, and listaPagamentos hides that by falling back to listaPix when
 * its own list is empty. The item type covers both account-based transfers and Pix keys such as
 * phone, e-mail or random identifier.
 */
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class RetornoConsultaSucessoPagBbTransferenciaV10
{
    /// <summary>
    /// The constructor goes through the listaPagamentos setter, so the backing field starts as an
    /// empty list while listaPix stays null; a fresh instance therefore reports null from
    /// listaPagamentos until one of the lists is filled.
    /// </summary>
    public RetornoConsultaSucessoPagBbTransferenciaV10()
    {
        listaPagamentos = new List<PagamentoTransferencia>();
        listaDevolucao = new List<DevolucaoSisPagV10>();
    }

    public string id { get; set; }
    public string estadoPagamento { get; set; }
    public string tipoCredito { get; set; }
    public string agenciaDebito { get; set; }
    public string contaCorrenteDebito { get; set; }
    public string digitoVerificadorContaCorrente { get; set; }
    public string inicioCartaoCredito { get; set; }
    public string fimCartaoCredito { get; set; }
    public string dataPagamento { get; set; }
    public decimal valorPagamento { get; set; }
    public string documentoDebito { get; set; }
    public string codigoAutenticacaoPagamento { get; set; }
    public string numeroDepositoJudicial { get; set; }
    public string codigoFinalidadeDOC { get; set; }
    public string codigoFinalidadeTED { get; set; }
    public string contaDebito { get; set; }
    public string digitoContaDebito { get; set; }
    public string numeroCartaoInicio { get; set; }
    public string numeroCartaoFim { get; set; }
    public string requisicaoPagamento { get; set; }
    public string arquivoPagamento { get; set; }
    public string numeroDocumentoDebito { get; set; }
    public string descricaoPagamento { get; set; }
    public string autenticacaoPagamento { get; set; }
    public string quantidadeOcorrenciaPix { get; set; }

    List<PagamentoTransferencia> _listPagamentos;

    public List<PagamentoTransferencia> listaPagamentos
    {
        // A non-empty own list always wins; otherwise listaPix is returned, even when it too is
        // empty or null. Example: own list empty and listaPix with two entries gives those two;
        // own list with one entry gives that one whatever listaPix holds.
        get => _listPagamentos != null && _listPagamentos.Any()
            ? _listPagamentos
            : listaPix;
        // Assigning only replaces the backing field and never touches listaPix.
        set => _listPagamentos = value;
    }

    public List<DevolucaoSisPagV10> listaDevolucao { get; set; }
    public List<PagamentoTransferencia> listaPix { get; set; }
    public string JsonRetorno { get; set; }
}

public class PagamentoTransferencia
{
    public string numeroCOMPE { get; set; }
    public string numeroISPB { get; set; }
    public string agenciaCredito { get; set; }
    public string contaCorrenteCredito { get; set; }
    public string digitoVerificadorContaCorrente { get; set; }
    public string numeroContaCredito { get; set; }
    public string tipoBeneficiario { get; set; }
    public string nomeBeneficiario { get; set; }
    public string documentoCredito { get; set; }
    public string texto { get; set; }
    public string numeroContaPagamentoCredito { get; set; }
    public string descricaoPagamentoInstantaneo { get; set; }
    public string tipoConta { get; set; }
    public string formaIdentificacao { get; set; }
    public string dddTelefone { get; set; }
    public string telefone { get; set; }
    public string email { get; set; }
    public string identificacaoAleatoria { get; set; }
    public string textoPix { get; set; }
}
