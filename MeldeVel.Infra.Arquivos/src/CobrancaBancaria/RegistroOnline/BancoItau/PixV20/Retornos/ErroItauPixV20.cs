/*
 * Plain data shapes for Itaú Pix V2.0 error replies: one error entry with code, version, message
 * and occurrence, and one property-level violation.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.PixV20.Retornos
{
    public class ErroItauPixV20
    {
        public string Codigo { get; set; }
        public string Versao { get; set; }
        public string Mensagem { get; set; }
        public string Ocorrencia { get; set; }
    }

    public class ErroItauPixViolacoesV20
    {
        public string propriedade { get; set; }
        public string razao { get; set; }
        public string valor { get; set; }
    }    
}
