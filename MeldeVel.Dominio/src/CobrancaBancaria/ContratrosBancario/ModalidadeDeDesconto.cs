/*
 * Names the discount mode type through BaseParaEnumerador and adds extension predicates on
 * ModalidadeDeDescontoEnum. Callers then test a mode by calling a method instead of comparing
 * values. Most predicates compare against a single member, and two combine or alias others.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ModalidadeDeDesconto : BaseParaEnumerador<ModalidadeDeDescontoEnum>
    {
    }

    public static class ModalidadeDeDescontoExtensoes
    {
        public static bool EhNaoDefinido(this ModalidadeDeDescontoEnum modalidadeDeDesconto)
        {
            return modalidadeDeDesconto == ModalidadeDeDescontoEnum.NaoDefinido;
        }

        public static bool EhPercentualFixo(this ModalidadeDeDescontoEnum modalidadeDeDesconto)
        {
            return modalidadeDeDesconto == ModalidadeDeDescontoEnum.PercentualFixo;
        }

        public static bool EhPercentualNoParceiro(this ModalidadeDeDescontoEnum modalidadeDeDesconto)
        {
            return modalidadeDeDesconto == ModalidadeDeDescontoEnum.PercentualNoParceiro;
        }

        public static bool EhPercentualNaCondicaoDePagamento(this ModalidadeDeDescontoEnum modalidadeDeDesconto)
        {
            return modalidadeDeDesconto == ModalidadeDeDescontoEnum.PercentualNaCondicaoDePagamento;
        }

        public static bool EhPercentualCabecalhoDoDocumento(this ModalidadeDeDescontoEnum modalidadeDeDesconto)
        {
            return modalidadeDeDesconto == ModalidadeDeDescontoEnum.PercentualCabecalhoDoDocumento;
        }

        public static bool EhPercentualNaParcelaDoDocumento(this ModalidadeDeDescontoEnum modalidadeDeDesconto)
        {
            return modalidadeDeDesconto == ModalidadeDeDescontoEnum.PercentualNaParcelaDoDocumento;
        }

        /// <summary>
        /// True for exactly two modes, PercentualCabecalhoDoDocumento and
        /// PercentualNaParcelaDoDocumento. For example, PercentualNaParcelaDoDocumento gives true
        /// and PercentualNoParceiro gives false.
        /// </summary>
        public static bool EhPeloNomeDoCampo(this ModalidadeDeDescontoEnum modalidadeDeDesconto)
        {
            return modalidadeDeDesconto.EhPercentualCabecalhoDoDocumento()
                || modalidadeDeDesconto.EhPercentualNaParcelaDoDocumento();
        }
        /// <summary>
        /// True only for PercentualFixo. PercentualNoParceiro, PercentualNaCondicaoDePagamento and
        /// the two document modes return false here, even though their names contain Percentual.
        /// </summary>
        public static bool EhEmPercentual(this ModalidadeDeDescontoEnum modalidadeDeDesconto)
        {
            return modalidadeDeDesconto.EhPercentualFixo();
        }


        /// <summary>
        /// Every predicate here comes down to equality tests. A value cast from an integer that
        /// matches no named member therefore makes all of them return false.
        /// </summary>
        public static bool EhInformarPercentualNaGeracaoDoBoleto(this ModalidadeDeDescontoEnum modalidadeDeDesconto)
        {
            return modalidadeDeDesconto == ModalidadeDeDescontoEnum.InformarPercentualNaGeracaoDoBoleto;
        }

    }
}
