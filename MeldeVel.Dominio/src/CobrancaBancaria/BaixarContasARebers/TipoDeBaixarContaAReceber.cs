/*
 * Wraps TipoDeBaixarContaAReceberEnum in the shared BaseParaEnumerador base, adding only an empty
 * public constructor.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers
{
    public class TipoDeBaixarContaAReceber : Comum.Enumeradores.BaseParaEnumerador<TipoDeBaixarContaAReceberEnum>
    {
        #region ..:: Construtor ::..
        public TipoDeBaixarContaAReceber()
        {
        } 
        #endregion
    }
}
