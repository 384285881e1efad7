/*
 * Describes the receiving party of a SisPag payment: bank and ISPB codes, account type, branch,
 * account, person type, document, name and key identification, each kept as a string with no
 * parsing or validation.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class RecebedorSisPagBbV10
{
    public string banco { get; set; }
    public string ispb { get; set; }
    public string tipo_conta { get; set; }
    public string agencia { get; set; }
    public string conta { get; set; }
    public string tipo_pessoa { get; set; }
    public string documento { get; set; }
    public string nome { get; set; }
    public string identificacao_chave { get; set; }
}
