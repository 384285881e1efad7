/*
 * DOC/TED titularity flags: D same holder, C different holder.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Enumeradores
{
    public static class TipoDocTedBradesco
    {
        public const string MesmaTitularidade = "D";
        public const string TitularidadeDiferente = "C";

    }
}
