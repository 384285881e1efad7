/*
 * Document-type codes as int constants from 1 to 5, usable as case labels.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Enumeradores
{
    public static class TipoDeDocumentoBradesco
    {
        public const int NOTAFISCALFATURA = 1;
        public const int FATURA = 2;
        public const int NOTAFISCAL = 3;
        public const int DUPLICATA = 4;
        public const int OUTROS = 5;
    }
}
