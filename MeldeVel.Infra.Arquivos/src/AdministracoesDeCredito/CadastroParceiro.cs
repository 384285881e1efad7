/*
 * A partner registration record. All sixteen values are strings, so CpfCnpj, Cep and similar codes
 * keep any leading zeros and formatting as given, and Ddd is stored apart from Telefone.
 */
namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public class CadastroParceiro
    {
        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
        public string TipoDeInscricao { get; set; }
        public string CpfCnpj { get; set; }
        public string TipoDeEndereco { get; set; }
        public string Endereco { get; set; }
        public string NumeroDoEndereco { get; set; }
        public string ComplementoDoEndereco { get; set; }
        public string BairroDoFavorecido { get; set; }
        public string Cidade { get; set; }
        public string Cep { get; set; }
        public string Uf { get; set; }
        public string EnderecoDeEmail { get; set; }
        public string Telefone { get; set; }
        public string Ddd { get; set; }
        public string InscricaoEstadual { get; set; }
    }
}
