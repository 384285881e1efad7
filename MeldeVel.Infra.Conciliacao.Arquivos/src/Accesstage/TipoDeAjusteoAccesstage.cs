/*
 * Two-digit adjustment codes; Cancelado and Desagendado key the first rows of the Accesstage
 * adjustment tables.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage
{
    public static class TipoDeAjusteoAccesstage
    {
        public const string Cancelado = "01";
        public const string Desagendado = "02";
        public const string AjusteDebito = "03";
        public const string AjusteCredito = "04";
        public const string AjusteAluguel = "05";
    }
}
