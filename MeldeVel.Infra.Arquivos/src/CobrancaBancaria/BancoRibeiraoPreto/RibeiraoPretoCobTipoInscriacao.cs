/*
 * Single-character codes for the registration type of the cedente or the sacador, with "0" meaning
 * not informed.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto
{
    public class RibeiraoPretoCobTipoInscriacao
    {
        public    const string NaoInformado      = "0";
        public    const string CpfCedente        = "1";
        public    const string CnpjCedente       = "2";
        public    const string CpfSacador     = "3";
        public    const string CnpjSacador    = "4";
    }
}
