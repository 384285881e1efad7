/*
 * Modality codes as int constants. The values skip 4, 6, 7 and 9 to 29, so they are not contiguous
 * and cannot be used as array indexes.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Enumeradores
{
    public static class TipoDeModalidadeBradesco
    {
        public const int CREDITOEMCONTACORRENTEOUPOUPANÇA = 1;
        public const int CHEQUEOP = 2;
        public const int DOCCOMPE = 3;
        public const int CREDITOEMCONTAREALTIME = 5;
        public const int TED = 8;
        public const int RASTREAMENTODETITULOS = 30;
        public const int TITULOSDETERCEIROS = 31;
    }
}
