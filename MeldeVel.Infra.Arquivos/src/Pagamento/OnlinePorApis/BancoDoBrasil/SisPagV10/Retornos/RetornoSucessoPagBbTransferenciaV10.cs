/*
 * Shapes the successful answer to a transfer request: integer counts and decimal totals for all
 * and valid transfers, and the transfers themselves. The transferencias property returns its own
 * list when it has items and otherwise falls back to listaTransferencias, so one read works
 * whichever list was filled. Each Transferencia mixes account-based fields, a second identifier,
 * date, amount and description group, and Pix key fields, with amounts as double.
 */
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

class RetornoSucessoPagBbTransferenciaV10
{
    public int estadoRequisicao { get; set; }
    public int quantidadeTransferencias { get; set; }
    public decimal valorTransferencias { get; set; }
    public int quantidadeTransferenciasValidas { get; set; }
    public decimal valorTransferenciasValidas { get; set; }

    List<Transferencia> _listTransf;
    
    public List<Transferencia> transferencias
    {
        // Example: own list empty and listaTransferencias holding three transfers yields those
        // three; if both are empty or null, the result is listaTransferencias, which may be null
        // since nothing here initialises it.
        get => _listTransf != null && _listTransf.Any()
            ? _listTransf
            : listaTransferencias;
        // Setting writes only the backing field; listaTransferencias is left as it was.
        set => _listTransf = value;
    }
    public List<Transferencia> listaTransferencias { get; set; }
}

class Transferencia
{
    public string identificadorTransferencia { get; set; }
    public string numeroCOMPE { get; set; }
    public string numeroISPB { get; set; }
    public string agenciaCredito { get; set; }
    public string contaCorrenteCredito { get; set; }
    public string digitoVerificadorContaCorrente { get; set; }
    public string contaPagamentoCredito { get; set; }
    public string cnpjBeneficiario { get; set; }
    public string dataTransferencia { get; set; }
    public double valorTransferencia { get; set; }
    public string documentoDebito { get; set; }
    public string documentoCredito { get; set; }
    public string tipoCredito { get; set; }
    public string codigoFinalidadeDOC { get; set; }
    public string codigoFinalidadeTED { get; set; }
    public string numeroDepositoJudicial { get; set; }
    public string descricaoTransferencia { get; set; }
    public string indicadorAceite { get; set; }

    /// <summary>
    /// A second identifier, date, amount and description set; nothing in the class links these to
    /// the fields above, so check which set a given payload filled.
    /// </summary>
    public string identificadorPagamento { get; set; }
    public string data { get; set; }
    public double valor { get; set; }
    public string descricaoPagamento { get; set; }
    
    public string descricaoPagamentoInstantaneo { get; set; }
    public string formaIdentificacao { get; set; }
    public string dddTelefone { get; set; }
    public string telefone { get; set; }
    public string email { get; set; }
    public string cpf { get; set; }
    public string cnpj { get; set; }
    public string identificacaoAleatoria { get; set; }
    public string tipoConta { get; set; }
    public string agencia { get; set; }
    public string conta { get; set; }
    public string digitoVerificadorConta { get; set; }
    public string contaPagamento { get; set; }
    public string indicadorMovimentoAceito { get; set; }

    public List<string> erros { get; set; }
}
