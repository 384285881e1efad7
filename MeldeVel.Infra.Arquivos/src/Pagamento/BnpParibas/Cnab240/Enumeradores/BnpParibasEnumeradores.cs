/*
 * Code values for BNP Paribas CNAB240 payment files: clearing-house codes and service types.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Enumeradores;
public enum EnumDeCodigoCamaraCompensacao
{
    Ted = 18,
    Doc = 700
}

public enum EnumTipoDeServicoBnp
{
    Boletos = 1,
    FolhaDePagamentoTedDoc = 30,
    PagamentosDiversos = 98
}
