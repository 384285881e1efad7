/*
 * Declares the party data that remittance writers and return readers use, and it is the Cedente
 * type of IAdministracaoCredito: registration type and number, name, an address split into
 * separate fields, contact numbers and e-mail, and a foreign-party flag. Every member is a
 * read-write string except TipoDeInscricao, an enum, and EhEstrangeiro, a bool.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
    /// <summary>
    /// What the writers and readers read of a EntidadeBancaria; EntidadeBancaria is the implementation.
    /// </summary>
    public interface IEntidadeBancaria
    {
        EnumTipoDeInscricaoGenerico TipoDeInscricao { get; set; }
        string CnpjCpf { get; set; }
        string CodigoCei { get; set; }
        string TipoDeEndereco { get; set; }
        string Nome { get; set; }
        string Endereco { get; set; }
        string NumeroDoEndereco { get; set; }
        string ComplementoDoEndereco { get; set; }
        string BairroDoFavorecido { get; set; }
        string Cidade { get; set; }
        string Cep { get; set; }
        string Uf { get; set; }
        string Pais { get; set; }
        string EnderecoDeEmail { get; set; }
        string Telefone { get; set; }
        string Telefone2 { get; set; }
        string Celular { get; set; }
        bool EhEstrangeiro { get; set; }
        string InscricaoEstadual { get; set; }
        string IdCredenciamento { get; set; }
        string CodigoDeRoteamentoDoBeneficiario { get; set; }
    }
}
