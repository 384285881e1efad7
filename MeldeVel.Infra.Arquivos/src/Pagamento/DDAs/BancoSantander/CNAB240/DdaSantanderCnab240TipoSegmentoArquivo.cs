/*
 * Single-letter segment codes G, H and Y for Santander DDA CNAB240 detail records.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240;


public static class DdaSantanderCnab240TipoSegmentoArquivo
{
    public const string RegistroDetalheG = "G";
    public const string RegistroDetalheH = "H";
    public const string RegistroDetalheY = "Y";
}
