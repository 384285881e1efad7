/*
 * Payer and recipient blocks as they appear in an Itaú SisPag payment response. The fields are
 * snake_case to match the JSON, and the payer fields mirror the payer object that the request
 * builder sends.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoItau.SisPagV10.Retornos
{
    public class PagadorSisPagItauV10
    {
        public string tipo_conta { get; set; }
        public string agencia { get; set; }
        public string conta { get; set; }
        public string tipo_pessoa { get; set; }
        public string documento { get; set; }
        public string modulo_sispag { get; set; }
    }

    public class RecebedorSisPagItauV10
    {
        public string banco { get; set; }
        public string ispb { get; set; }
        public string tipo_conta { get; set; }
        public string agencia { get; set; }
        public string conta { get; set; }
        public string tipo_pessoa { get; set; }
        public string documento { get; set; }
        public string nome { get; set; }
        public string identificacao_chave { get; set; }
    }
}
