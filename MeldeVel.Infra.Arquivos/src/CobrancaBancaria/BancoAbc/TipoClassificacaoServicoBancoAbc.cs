/*
 * Named integer codes for service classification types; the values are sparse (0, 3, 4, 5, 7, 9),
 * and unlike the other code classes here they are int, not string.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc
{
    public class TipoClassificacaoServicoBancoAbc
    {
        public const int CobranClassificarPeloCep = 0;
        public const int CobranComCorrespondenteEspecíficoClassificarPeloCep = 3;
        public const int CobrancaComCorrespondenteEspecificoNaoClassificarPeloCep = 4;
        public const int CobranComBancoCedente = 5;
        public const int CobranComCorrespondenteEspecificoNaoClassificarPeloCepGerarNn = 7;
        public const int CobrancaParaDebitoEmContaCorrenteDoSacado = 9;
    }
}
