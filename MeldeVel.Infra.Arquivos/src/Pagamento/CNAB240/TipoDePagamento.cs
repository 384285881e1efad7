/*
 * Integer payment-type codes for CNAB240 batches, from dividends to a catch-all for payments
 * fitting no other type; internal, so only this assembly can use them, and as constants their
 * values are compiled into each caller.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.CNAB240
{
    internal class TipoDePagamento
    {
        public const int DIVIDENDOS = 10;
        public const int DEBENTURES = 15;
        public const int FORNECEDORES = 20;
        public const int TRIBUTOS = 22; // Concessionárias
        public const int SALARIOS = 30;
        public const int FUNDOS_DE_INVESTIMENTO = 40;
        public const int SINISTROS_DE_SEGUROS = 50;               //  Resgate de capitalização
        public const int DESPESAS_VIAJANTE_EM_TRANSITO = 60;
        public const int REPRESENTES_AUTORIZADOS = 80;
        public const int BENEFICIOS = 90;
        public const int DIVERSOS = 98; // -  Quanto não se enquadrar nos pagamentos serviços
    }
}
