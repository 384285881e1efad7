/*
 * Single-character file identification codes, held as strings rather than numbers, so compare them
 * as text.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBS2
{
    public class TipoIdentificacaoArquivoBs2
    {
        public const string ArquivoRemessa = "1";
        public const string ArquivoRetornoProcessamento = "2";
        public const string ArquivoRetornoPagamento = "3";
    }
}
