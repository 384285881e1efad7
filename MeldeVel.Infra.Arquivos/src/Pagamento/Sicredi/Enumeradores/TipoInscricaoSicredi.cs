/*
 * Single-digit codes, visible only inside this assembly, that name the kind of identifier used for
 * a Sicredi party, mostly tax registrations plus a title number; no constant takes the value 5.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Enumeradores
{
    internal class TipoInscricaoSicredi
    {
        public const int CnpjParaTributo = 1;
        public const int CpfParaTributo = 2;
        public const int NitPisPasepParaTributo = 3;
        public const int CeiParaTributo = 4;
        public const int NbParaTributo = 6;
        public const int NumeroDoTitulo = 7;
        public const int DebcadParaTributo = 8;
        public const int ReferenciaParaTributo = 9;
    }
}
