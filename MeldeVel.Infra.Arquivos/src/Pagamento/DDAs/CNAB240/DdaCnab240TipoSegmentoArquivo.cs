/*
 * The same G, H and Y segment codes as the Santander class, for generic DDA files.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240;

public static class DdaCnab240TipoSegmentoArquivo
{
    public const string RegistroDetalheG = "G";
    public const string RegistroDetalheH = "H";
    public const string RegistroDetalheY = "Y";
}
