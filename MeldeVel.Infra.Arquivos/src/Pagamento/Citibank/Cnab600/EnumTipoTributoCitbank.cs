/*
 * Citibank CNAB600 tax types, numbered the same as the CNAB240 launch forms.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600;

public enum EnumTipoTributoCitbank
{
    TributosComCodigoDeBarras = 11,
    Darf = 16,
    Gps = 17,
    GareSpIcms = 22,
    GareSpDr = 23,
    GareSpItcmd = 24
}
