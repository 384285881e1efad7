/*
 * Named integer codes for the bank's billing service classification. The values run from 0 to 9
 * and skip 1, 2, 6 and 8.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio
{
    public class TipoClassificacaoServicoBancoTornevio
    {
        public const int CobranClassificarPeloCep = 0;
        public const int CobranComCorrespondenteEspecíficoClassificarPeloCep = 3;
        public const int CobrancaComCorrespondenteEspecificoNaoClassificarPeloCep = 4;
        public const int CobranComBancoCedente = 5;
        public const int CobranComCorrespondenteEspecificoNaoClassificarPeloCepGerarNn = 7;
        public const int CobrancaParaDebitoEmContaCorrenteDoSacado = 9;
    }
}
