/*
 * Integer codes for the Banco da Amazônia service classification, ranging from classification by
 * CEP to debit of the payer's account, grouped under a region titled as return codes.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia
{
    public class TipoClassificacaoServicoBancoAmazonia
    {
        #region "TABELA COM OS CÓDIGOS PARA RETORNO:"
        public const int CobranClassificarPeloCep = 0;
        public const int CobranComCorrespondenteEspecíficoClassificarPeloCep = 3;
        public const int CobrancaComCorrespondenteEspecificoNaoClassificarPeloCep = 4;
        public const int CobranComBancoCedente = 5;
        public const int CobranComCorrespondenteEspecificoNaoClassificarPeloCepGerarNn = 7;
        public const int CobrancaParaDebitoEmContaCorrenteDoSacado = 9;
        #endregion
    }
}
