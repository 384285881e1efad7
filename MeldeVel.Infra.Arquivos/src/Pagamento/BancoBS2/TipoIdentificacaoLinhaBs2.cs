/*
 * One-letter line identifiers: header H, detail D, trailer T.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBS2
{
    public static class TipoIdentificacaoLinhaBs2
    {
        public const string LinhaHeader = "H";
        public const string LinhaDetalhe = "D";
        public const string LinhaTrailer = "T";
    }    
}
