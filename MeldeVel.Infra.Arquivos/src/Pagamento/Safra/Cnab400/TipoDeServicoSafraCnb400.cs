/*
 * Service code and matching label text for Safra CNAB 400 supplier payments.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400
{
    public class TipoDeServicoSafraCnb400
    {
        public const string CodigoServicoFornecedor = "11";
        public const string IdentServicoFornecedor = "PAGTOS FORNECED";
    }
}
