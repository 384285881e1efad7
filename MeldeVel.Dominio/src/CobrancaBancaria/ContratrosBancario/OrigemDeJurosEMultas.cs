/*
 * Wraps the enum that says where interest and fine values come from and adds extension predicates
 * to it. There is one equality test for each source, plus one predicate that groups two sources
 * and one that aliases another.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class OrigemDeJurosEMultas : BaseParaEnumerador<OrigemDeJurosEMultasEnum>
    {
    }

    public static class OrigemDeJurosEMultasExtensoes
    {
        public static bool EhNaoDefinido(this OrigemDeJurosEMultasEnum origemDoJurosEMulta)
        {
            return origemDoJurosEMulta == OrigemDeJurosEMultasEnum.NaoDefinido;
        }

        public static bool EhContrato(this OrigemDeJurosEMultasEnum origemDoJurosEMulta)
        {
            return origemDoJurosEMulta == OrigemDeJurosEMultasEnum.Contrato;
        }


        public static bool EhNoParceiro(this OrigemDeJurosEMultasEnum origemDoJurosEMulta)
        {
            return origemDoJurosEMulta == OrigemDeJurosEMultasEnum.ParceiroDeNegocio;
        }

        public static bool EhNaCondicaoDePagamento(this OrigemDeJurosEMultasEnum origemDoJurosEMulta)
        {
            return origemDoJurosEMulta == OrigemDeJurosEMultasEnum.CondicaoDePagamento;
        }

        public static bool EhCampoCabecalhoDoDocumento(this OrigemDeJurosEMultasEnum origemDoJurosEMulta)
        {
            return origemDoJurosEMulta == OrigemDeJurosEMultasEnum.CabecalhoDoDocumento;
        }

        /// <summary>
        /// EhPeloNomeDoCampo calls this method by its exact name EnCampoDaParcelaDoDocumento, so
        /// renaming it means updating that caller too.
        /// </summary>
        public static bool EnCampoDaParcelaDoDocumento(this OrigemDeJurosEMultasEnum origemDoJurosEMulta)
        {
            return origemDoJurosEMulta == OrigemDeJurosEMultasEnum.ParcelaDoDocumento;
        }
      
        /// <summary>
        /// True when the source is CabecalhoDoDocumento or ParcelaDoDocumento. Contrato,
        /// ParceiroDeNegocio and CondicaoDePagamento give false.
        /// </summary>
        public static bool EhPeloNomeDoCampo(this OrigemDeJurosEMultasEnum origemDoJurosEMulta)
        {
            return origemDoJurosEMulta.EhCampoCabecalhoDoDocumento()
                || origemDoJurosEMulta.EnCampoDaParcelaDoDocumento();
        }

        /// <summary>
        /// Gives the same result as EhContrato: true only for Contrato.
        /// </summary>
        public static bool EhPercentualDoContrato(this OrigemDeJurosEMultasEnum origemDoJurosEMulta)
        {
            return origemDoJurosEMulta.EhContrato();
        }

        /// <summary>
        /// This predicate has no Eh prefix, but it is still a single equality test against
        /// DecidirNaCriacaoDoBoleto.
        /// </summary>
        public static bool DecidirNaCriacaoDoBoleto(this OrigemDeJurosEMultasEnum origemDoJurosEMulta)
        {
            return origemDoJurosEMulta == OrigemDeJurosEMultasEnum.DecidirNaCriacaoDoBoleto;
        }

    }
}
