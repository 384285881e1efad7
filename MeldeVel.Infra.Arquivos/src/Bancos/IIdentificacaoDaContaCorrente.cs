/*
 * Declares the bank-account data a file writer or reader needs, and it is the ContaCedente of
 * IAdministracaoCredito: bank code, branch and account with their check digits as separate strings
 * plus a combined one, the account type, and a Pix key with its type.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
    /// <summary>
    /// What the writers and readers read of a IdentificacaoDaContaCorrente; IdentificacaoDaContaCorrente is the implementation.
    /// </summary>
    public interface IIdentificacaoDaContaCorrente
    {
        string CodigoDoBanco { get; set; }
        string NumeroDaAgencia { get; set; }
        string DigitoVerificadorDaAgencia { get; set; }
        string NumeroDaConta { get; set; }
        string DigitoVerificadorDaConta { get; set; }
        string DigitoVerificadorDaAgenciaEConta { get; set; }
        string ContaOperacao { get; set; }
        string IdentificacaoClienteEmpresa { get; set; }
        string IdentificacaoClienteBanco { get; set; }
        TipoContaBancariaEnum TipoConta { get; set; }
        TipoChavePixEnum TipoChavePix { get; set; }
        string ChavePix { get; set; }
        string Operacao { get; set; }
    }
}
