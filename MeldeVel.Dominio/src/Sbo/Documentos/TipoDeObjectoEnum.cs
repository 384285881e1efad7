/*
 * Assigns codes to document parts (0, 1, 5, 6 and 12). The alias names share those codes, so
 * `Cabecalho == Documento` is true.
 */
namespace MeldeVel.Dominio.Sbo.Documentos
{
    public enum TipoDeObjectoEnum
    {
        Documento=0,Linhas=1,Imposto=5,Parcelas=6,Endereco=12,
        Cabecalho = Documento, TabelaCabecalho = Documento, BoDocumento_NaoPossuiLinha = Documento,
        ParcelasDoDocumento = Parcelas, EnderecoDestinatario = Endereco
    }
}
