/*
 * Exposes two three-character string codes as public constants on an otherwise empty class.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240
{
    public class CameraCentralizadaBancoBrb
    {
        #region Campos
        public const string TED = "018";
        public const string CREDITOBRB = "452";
        #endregion
    }
}
